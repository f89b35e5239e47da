/*
 * Wires the identity screens into the host application. Autofac creates each user view model and
 * the quick-login window as a new instance on every resolve. DataTemplateHelper pairs four view
 * model types with the views that render them. HostManager maps string keys to view model types so
 * that menu entries can open them by name. Load runs when this module is added to an Autofac
 * container builder.
 */
using System;
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Windows;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Wpf.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf;

public class IdentityWpfModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AddUserViewModel>().InstancePerDependency();
        builder.RegisterType<EditUserViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfUserViewModel>().InstancePerDependency();
        builder.RegisterType<UserPermissionsViewModel>().InstancePerDependency();
        // Registered behind ILoginViewModel and ILoginWindow, so callers resolve the login pieces
        // by interface instead of by concrete type.
        builder.RegisterType<QuickLoginViewModel>().As<ILoginViewModel>().InstancePerDependency();
        builder.RegisterType<QuickLoginWindow>().As<ILoginWindow>().InstancePerDependency();
        // Page Map
        DataTemplateHelper.RegisterDataTemplatesInCode([
            new Tuple<Type, Type>(typeof(ListOfUserViewModel), typeof(ListOfUser)),
            new Tuple<Type, Type>(typeof(AddUserViewModel), typeof(AddUser)),
            new Tuple<Type, Type>(typeof(EditUserViewModel), typeof(EditUser)),
            new Tuple<Type, Type>(typeof(QuickLoginViewModel), typeof(QuickLoginView))
        ]);
        // Menu Map
        HostManager.RegisterViewModel("AddUser", typeof(AddUserViewModel));
        HostManager.RegisterViewModel("EditUser", typeof(EditUserViewModel));
        HostManager.RegisterViewModel("ListOfUser", typeof(ListOfUserViewModel));
        HostManager.RegisterViewModel("UserPermissions", typeof(UserPermissionsViewModel));
        HostManager.RegisterViewModel("QuickLogin", typeof(QuickLoginViewModel));
    }
}
