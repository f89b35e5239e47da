/*
 * Drives the add, edit and duplicate user dialog on top of the generic AddOrEditViewModel base,
 * which supplies Model and the initialize and save flow. Permissions is a child view model kept in
 * step with the edited user: it is loaded by user Id after each model is set, and saved after the
 * base save once the model has a non-empty Id. InitializeAsync adds a username-uniqueness rule to
 * the validator that the base has prepared by then. Two commands read a picture file into the
 * model and switch every permission flag to the IsAll value.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Validators;
using Obmerio.Wpf.ViewModels;
using System.IO;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;

/// <summary>
/// ViewModel for adding or editing a user.
/// </summary>
public class AddOrEditUserViewModel : AddOrEditViewModel<UserEntity, Guid, AddOrEditUserDto, IUserDataService>
{
    /// <summary>
    /// Gets the set-all async command.
    /// </summary>
    public IAsyncCommand SetAll { get; }

    /// <summary>
    /// Gets the load image async command.
    /// </summary>
    public IAsyncCommand LoadImage { get; }

    /// <summary>
    /// Gets the user permissions view model.
    /// </summary>
    public UserPermissionsViewModel Permissions { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddOrEditUserViewModel"/> class.
    /// </summary>
    /// <param name="dataService">The user data service.</param>
    public AddOrEditUserViewModel(IUserDataService dataService) : base(dataService)
    {
        SetAll = new AsyncCommand(OnSetAll);
        LoadImage = new AsyncCommand(OnLoadImage);
        AddNewTitleResourceKey = "User_AddNewTitle";
        EditTitleResourceKey = "User_EditTitle";
        DuplicateTitleResourceKey = "User_DublicateTitle";
        // Edit and create dialogs use identical options: maximized, with 760 by 520 given as width
        // and height.
        EditDialogOptions = new()
        {
            Size = DialogSize.Maximized,
            Height = 520,
            Width = 760
        };
        CreateDialogOptions = new()
        {
            Size = DialogSize.Maximized,
            Height = 520,
            Width = 760
        };
        // Built once in the constructor and reused for every model set into this view model, so
        // each load replaces its flags.
        Permissions = new UserPermissionsViewModel();
    }

    /// <summary>
    /// Expression-bodied property, so every access creates a new UserValidator and each uniqueness
    /// check gets a fresh instance.
    /// </summary>
    private UserValidator userValidator => new UserValidator();

    /// <inheritdoc />
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The `as` cast yields null if ValidatorService is not a
        // ValidatorService<AddOrEditUserDto>, and reading Validator then throws
        // NullReferenceException. The rule targets the whole DTO so the async check can read both
        // UserName and Id, and its failure message comes from a localized resource key.
        FluentValidation.DefaultValidatorOptions
            .WithMessage(((Model.ValidatorService as Obmerio.Core.Dtos.ValidatorService<AddOrEditUserDto>)!).Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) =>
            {
                return await userValidator.IsUserNameUniqueCached(m.UserName, m.Id);
            }), L["User_UserName_UniqueValidation"]);
    }

    /// <inheritdoc />
    public override async Task OnAfterSetModel(UserEntity entity)
    {
        await base.OnAfterSetModel(entity);

        // A null entity loads permissions for Guid.Empty.
        await Permissions.LoadAsync(entity?.Id ?? Guid.Empty);
    }

    /// <inheritdoc />
    public override async Task OnSave(string parameter)
    {
        await base.OnSave(parameter);

        // Runs after the base save. A model still holding Guid.Empty writes no permissions.
        if (Model != null && Model.Id != Guid.Empty)
        {
            await Permissions.SaveAsync(Model.Id);
        }
    }

    /// <summary>
    /// Loads the user picture from disk.
    /// </summary>
    public async Task OnLoadImage()
    {
        OpenFileDialog dialog = new OpenFileDialog
        {
            RestoreDirectory = true
        };
        // ShowDialog returns bool?, so cancel and null both leave UserPicture unchanged.
        if (dialog.ShowDialog() == true)
        {
            FileInfo file = new FileInfo(dialog.FileName);
            string filePath = file.FullName;
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fileStream);
            // The stream length is cast to int and the whole file is read into one array that
            // replaces the previous picture.
            byte[] bytesRead = br.ReadBytes((int)fileStream.Length);
            br.Close();
            fileStream.Close();
            Model.UserPicture = bytesRead;
        }

        // Nothing here is awaited. The completed task only satisfies the Task signature that
        // AsyncCommand needs.
        await Task.CompletedTask;
    }

    /// <summary>
    /// Toggles all permission flags based on the "All" switch.
    /// </summary>
    public async Task OnSetAll()
    {
        // A null Model counts as IsAll false, so every flag is cleared.
        var value = Model?.IsAll ?? false;
        Permissions.Adjustments = value;
        Permissions.Products = value;
        Permissions.ProductBrands = value;
        Permissions.ProductGroups = value;
        Permissions.CustomerGroups = value;
        Permissions.Customers = value;
        Permissions.CustomerTransactions = value;
        Permissions.Users = value;
        Permissions.CaseDefinitions = value;
        Permissions.CaseTransactions = value;
        Permissions.RetailSales = value;
        Permissions.Invoices = value;
        Permissions.StockStatus = value;
        Permissions.SalesReports = value;
        Permissions.Reminders = value;
        Permissions.Notes = value;
        Permissions.Contacts = value;
        Permissions.Upgrade = value;
        Permissions.AddInvoice = value;
        Permissions.EditInvoice = value;
        Permissions.DeleteInvoice = value;
        Permissions.PrintInvoice = value;
        Permissions.DeleteRow = value;
        Permissions.ModifyPrice = value;
        Permissions.ApplyDiscount = value;
        Permissions.Price1Price2 = value;
        Permissions.Layouts = value;
        Permissions.LayoutManagement = value;
        Permissions.Migrations = value;
        Permissions.CaseTransactionGroups = value;
        Permissions.Files = value;
        Permissions.FileGroups = value;
        Permissions.Translations = value;
        Permissions.ZReports = value;
        Permissions.Analyzes = value;

        await Task.CompletedTask;
    }
}
