/*
 * Wires contact persistence into Autofac and the EF Core model. The module exposes
 * EfContactRepository under three service keys. The model-builder extension applies the shared
 * Defaults setup to ContactEntity, keyed by Guid.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Repositories;
using Obmerio.Core;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Autofac;
using System;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;

public class ContactEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Each resolve builds a new repository, whose constructor asks the factory for its
        // context. The name key lets callers pick this one among IListBaseRepository
        // registrations.
        builder.RegisterType<EfContactRepository>()
            .As<IRepository<ContactEntity, Guid>>()
            .As<IContactRepository>()
            .Named<IListBaseRepository>(nameof(EfContactRepository))
            .InstancePerDependency();
        
    }
}
public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureContact(this ModelBuilder builder)
    {
        builder.Entity<ContactEntity>(b =>
        {
            b.Defaults<ContactEntity, Guid>();
        });
    }
}
