/*
 * Registers the EF-backed note repository in Autofac under three contracts: the Guid-keyed generic
 * repository, the note repository and a named list repository.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Repositories;
using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore
{
    public class NoteEntityFrameworkCoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<EfNoteRepository>()
                .As<IRepository<NoteEntity, Guid>>()
                .As<INoteRepository>()
                .Named<IListBaseRepository>("EfNoteRepository")
                .InstancePerDependency();
        }
    }
}
