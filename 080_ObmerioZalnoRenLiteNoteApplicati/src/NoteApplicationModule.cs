/*
 * Registers the note application layer with an Autofac container: it loads the contracts module,
 * then binds INoteAppService to NoteAppService, creating a new instance on each resolution.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Note.Application.Contracts.Notes;
using Obmerio.ZalnoRen.Lite.Note.Application.Notes;
using Obmerio.ZalnoRen.Lite.Note.Domain;
using Obmerio.ZalnoRen.Lite.Note.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Note.Application;

public class NoteApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterModule<NoteApplicationContractsModule>();
        builder.RegisterType<NoteAppService>().As<INoteAppService>().InstancePerDependency();
    }
}
