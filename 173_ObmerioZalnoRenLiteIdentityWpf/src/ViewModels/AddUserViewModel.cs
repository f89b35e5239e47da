/*
 * Backs the add-user dialog by extending the generic AddViewModel for CreateUserInput. It adds an
 * async user-name uniqueness rule to the model's validator and keeps a UserPermissionsViewModel in
 * step with the model. When a model is set, a blank status becomes "Active" and permissions load
 * for its Id. After the base save, permissions are saved for that Id. Two commands let the user
 * read an image file into UserPicture and apply the IsAll flag to every permission at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using FluentValidation;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Validators;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;

public class AddUserViewModel : AddViewModel<Guid, CreateUserInput, UpdateUserInput, UserDto, IUserAppService>
{
    private bool isAll;

    public List<CodeDisplayName<string>> UserStatu =>
        HostManager.GetRequiredService<Application.Contracts.Common.UserStatuManager>().UserStatu;

    public IAsyncCommand SetAll { get; }
    public IAsyncCommand LoadImage { get; }

    public UserPermissionsViewModel Permissions { get; }

    public bool IsAll
    {
        get => isAll;
        set => SetProperty(ref isAll, value);
    }

    public AddUserViewModel(IUserAppService appService) : base(appService)
    {
        SetAll = new AsyncCommand(OnSetAll);
        LoadImage = new AsyncCommand(OnLoadImage);
        AddNewTitleResourceKey = "User_AddNewTitle";
        EditTitleResourceKey = "User_EditTitle";
        DuplicateTitleResourceKey = "User_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 520, Width = 760 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.ExtraLarge, Height = 520, Width = 760 };
        Permissions = new UserPermissionsViewModel();
    }

    /// <summary>
    /// A new UserValidator is created on every read of this property, including each run of the
    /// uniqueness rule below.
    /// </summary>
    private UserValidator userValidator => new();

    public override async Task InitializeAsync()
    {
        // The base initialization runs first. The rule below reads Model.ValidatorService and
        // attaches to the whole CreateUserInput, passing its UserName and Id to the uniqueness
        // check.
        await base.InitializeAsync();
        (Model.ValidatorService as ValidatorService<CreateUserInput>).Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => userValidator.IsUserNameUniqueCached(m.UserName, m.Id))
            .WithMessage(L["User_UserName_UniqueValidation"]);
    }

    public override async Task OnAfterSetModel(CreateUserInput model)
    {
        await base.OnAfterSetModel(model);
        if (string.IsNullOrWhiteSpace(Model?.UserStatu)) Model.UserStatu = "Active";
        // A null model loads permissions for Guid.Empty.
        await Permissions.LoadAsync(model?.Id ?? Guid.Empty);
    }

    protected override async Task OnAfterSave(CreateUserInput model)
    {
        await base.OnAfterSave(model);
        // Runs after the base save and skips saving permissions while Id is still Guid.Empty.
        if (Model != null && Model.Id != Guid.Empty)
            await Permissions.SaveAsync(Model.Id);
    }

    public async Task OnLoadImage()
    {
        var openFileDialog = new OpenFileDialog { RestoreDirectory = true };
        if (openFileDialog.ShowDialog() == true)
        {
            var fi = new FileInfo(openFileDialog.FileName);
            var fileName = fi.FullName;
            var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            var fileReader = new BinaryReader(fileStream);
            // Reads the whole file in one call, using the stream length as the byte count.
            var photo = fileReader.ReadBytes((int)fileStream.Length);
            fileReader.Close();
            fileStream.Close();
            Model.UserPicture = photo;
        }

        await Task.CompletedTask;
    }

    public async Task OnSetAll()
    {
        Permissions.SetAll(IsAll);
        await Task.CompletedTask;
    }
}
