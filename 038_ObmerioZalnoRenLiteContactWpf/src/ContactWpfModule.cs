/*
 * Wires the contact screens into the application. The three contact view models go into the
 * Autofac container. Each is paired with its view type for display, and each is registered with
 * the host under a string name.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Contact.Wpf;

/// <summary>
/// Minimal WPF UI module for the Contact business module
/// </summary>
public class ContactWpfModule : Module
{
    #region Protected Overrides Methods

    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency builds a fresh view model on every resolve, so each opened screen
        // gets its own instance rather than a shared one.
        builder.RegisterType<AddContactViewModel>().InstancePerDependency();
        builder.RegisterType<EditContactViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfContactViewModel>().InstancePerDependency();

        List<Tuple<Type, Type>> typeMappings =
        [
            new(typeof(ListOfContactViewModel), typeof(ListOfContact)),
            new(typeof(AddContactViewModel), typeof(AddContact)),
            new(typeof(EditContactViewModel), typeof(EditContact))
        ];
        DataTemplateHelper.RegisterDataTemplatesInCode(typeMappings);

        // ListOfContactViewModel refers to these screens by the same strings, so renaming a key
        // here means renaming it there too.
        HostManager.RegisterViewModel("AddContact", typeof(AddContactViewModel));
        HostManager.RegisterViewModel("EditContact", typeof(EditContactViewModel));
        HostManager.RegisterViewModel("ListOfContact", typeof(ListOfContactViewModel));
    }

    #endregion Protected Overrides Methods
}
