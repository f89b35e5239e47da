/*
 * Wires the bank screens into the application. Fifteen view models, covering banks, branches,
 * accounts, transactions and transfers, are registered with the Autofac container. Each one is
 * also paired with its view for data templating and given a string key with the host manager. The
 * three lists run in parallel, so adding a screen means adding an entry to all three. A view model
 * missing from any one list would break a different step of creating or showing it.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Bank.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf;

public class BankWpfModule : Module
{
    /// <summary>
    /// Autofac calls Load when the module is added to a ContainerBuilder. Besides the container
    /// registrations, it makes two static registrations that do not go through the builder, so they
    /// happen as a side effect of loading the module.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency makes every resolution produce a fresh view model. For example,
        // two open add-bank screens never share edited fields or state.
        builder.RegisterType<AddBankViewModel>().InstancePerDependency();
        builder.RegisterType<EditBankViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfBankViewModel>().InstancePerDependency();
        builder.RegisterType<AddBankBranchViewModel>().InstancePerDependency();
        builder.RegisterType<EditBankBranchViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfBankBranchViewModel>().InstancePerDependency();
        builder.RegisterType<AddBankAccountViewModel>().InstancePerDependency();
        builder.RegisterType<EditBankAccountViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfBankAccountViewModel>().InstancePerDependency();
        builder.RegisterType<AddBankTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<EditBankTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfBankTransactionViewModel>().InstancePerDependency();
        builder.RegisterType<AddBankTransferViewModel>().InstancePerDependency();
        builder.RegisterType<EditBankTransferViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfBankTransferViewModel>().InstancePerDependency();

        // Each entry maps a view model type to the view that renders it. The views' code-behind
        // shown here only calls InitializeComponent, so their layout and bindings live in XAML.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(ListOfBankViewModel), typeof(ListOfBank)),
            new(typeof(AddBankViewModel), typeof(AddBank)),
            new(typeof(EditBankViewModel), typeof(EditBank)),
            new(typeof(ListOfBankBranchViewModel), typeof(ListOfBankBranch)),
            new(typeof(AddBankBranchViewModel), typeof(AddBankBranch)),
            new(typeof(EditBankBranchViewModel), typeof(EditBankBranch)),
            new(typeof(ListOfBankAccountViewModel), typeof(ListOfBankAccount)),
            new(typeof(AddBankAccountViewModel), typeof(AddBankAccount)),
            new(typeof(EditBankAccountViewModel), typeof(EditBankAccount)),
            new(typeof(ListOfBankTransactionViewModel), typeof(ListOfBankTransaction)),
            new(typeof(AddBankTransactionViewModel), typeof(AddBankTransaction)),
            new(typeof(EditBankTransactionViewModel), typeof(EditBankTransaction)),
            new(typeof(ListOfBankTransferViewModel), typeof(ListOfBankTransfer)),
            new(typeof(AddBankTransferViewModel), typeof(AddBankTransfer)),
            new(typeof(EditBankTransferViewModel), typeof(EditBankTransfer))
        ]);

        // The string keys match the view names rather than the view model names. For example,
        // "AddBank" maps to AddBankViewModel, and "ListOfBankTransfer" maps to
        // ListOfBankTransferViewModel.
        HostManager.RegisterViewModel("AddBank", typeof(AddBankViewModel));
        HostManager.RegisterViewModel("EditBank", typeof(EditBankViewModel));
        HostManager.RegisterViewModel("ListOfBank", typeof(ListOfBankViewModel));
        HostManager.RegisterViewModel("AddBankBranch", typeof(AddBankBranchViewModel));
        HostManager.RegisterViewModel("EditBankBranch", typeof(EditBankBranchViewModel));
        HostManager.RegisterViewModel("ListOfBankBranch", typeof(ListOfBankBranchViewModel));
        HostManager.RegisterViewModel("AddBankAccount", typeof(AddBankAccountViewModel));
        HostManager.RegisterViewModel("EditBankAccount", typeof(EditBankAccountViewModel));
        HostManager.RegisterViewModel("ListOfBankAccount", typeof(ListOfBankAccountViewModel));
        HostManager.RegisterViewModel("AddBankTransaction", typeof(AddBankTransactionViewModel));
        HostManager.RegisterViewModel("EditBankTransaction", typeof(EditBankTransactionViewModel));
        HostManager.RegisterViewModel("ListOfBankTransaction", typeof(ListOfBankTransactionViewModel));
        HostManager.RegisterViewModel("AddBankTransfer", typeof(AddBankTransferViewModel));
        HostManager.RegisterViewModel("EditBankTransfer", typeof(EditBankTransferViewModel));
        HostManager.RegisterViewModel("ListOfBankTransfer", typeof(ListOfBankTransferViewModel));
    }
}
