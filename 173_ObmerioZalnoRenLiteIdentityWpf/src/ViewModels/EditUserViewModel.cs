/*
 * Backs the edit-user dialog by extending the generic EditViewModel for UpdateUserInput, and
 * mirrors the add-user view model step for step. The model's validator gains an async rule that
 * checks the user name is unique. Setting a model fills a blank status with "Active" and loads
 * that user's permissions by Id. After the base update, the permission grid is written back for
 * the same Id. Commands let the user pick an image file into UserPicture and push the IsAll flag
 * onto every permission.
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

public class EditUserViewModel : EditViewModel<Guid, CreateUserInput, UpdateUserInput, UserDto, IUserAppService>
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

    public EditUserViewModel(IUserAppService appService) : base(appService)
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
    /// Each read builds a new UserValidator, so every run of the uniqueness rule gets its own
    /// instance.
    /// </summary>
    private UserValidator userValidator => new();

    public override async Task InitializeAsync()
    {
        // Base initialization runs before the rule is attached to Model.ValidatorService. The rule
        // checks the whole UpdateUserInput and passes UserName and Id to the uniqueness check.
        await base.InitializeAsync();
        (Model.ValidatorService as ValidatorService<UpdateUserInput>).Validator.RuleFor(x => x)
            .MustAsync((m, cancellation) => userValidator.IsUserNameUniqueCached(m.UserName, m.Id))
            .WithMessage(L["User_UserName_UniqueValidation"]);
    }

    public override async Task OnAfterSetModel(UpdateUserInput model)
    {
        await base.OnAfterSetModel(model);
        if (string.IsNullOrWhiteSpace(Model?.UserStatu)) Model.UserStatu = "Active";
        // Falls back to Guid.Empty when the model is null.
        await Permissions.LoadAsync(model?.Id ?? Guid.Empty);
    }

    protected override async Task OnAfterUpdate(UpdateUserInput model)
    {
        await base.OnAfterUpdate(model);
        // Runs only after the base update, and saves permissions only for a non-empty Id.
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
            // The file's full length sets how many bytes are read into UserPicture.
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
