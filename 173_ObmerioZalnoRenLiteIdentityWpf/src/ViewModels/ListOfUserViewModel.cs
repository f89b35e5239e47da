/*
 * Backs the user list screen on top of a generic list base, so the base class does most of the
 * work. The constructor sets the resource key, view names, dialog size and quick-filter fields the
 * base uses. When items arrive, their dirty tracking is reset. If the saved layout settings turn
 * on inline-edit validation, each item also gets an asynchronous user-name uniqueness rule and is
 * validated at once. Before the base runs its filtering, a status filter is added to the request
 * when a status is set.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Validators;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.ViewModels;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Views;
using Obmerio.Wpf.Abstractions.Services;
using Telerik.DataSource;


namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;

public class ListOfUserViewModel : ListOfViewModel<Guid, CreateUserInput, UpdateUserInput, UserDto, IUserAppService>
{
    /// <summary>
    /// Both lists are looked up from the host's services on every read and are not cached here.
    /// </summary>
    public List<CodeDisplayName<string>> UserStatuItems => HostManager.GetRequiredService<UserStatuManager>().UserStatu;
    public List<CodeDisplayName<string>> UserStatuFilters => HostManager.GetRequiredService<UserStatuManager>().UserStatuFilters;

    private string? userStatu;
    public string? UserStatu => userStatu;

    public ListOfUserViewModel(IUserAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "User_ListTitle";
        EditViewName = "EditUser";
        AddViewName = "AddUser";
        DuplicateViewName = "AddUser";
        ListDialogOptions = new DialogOptions() { Size = DialogSize.Medium, Height = 470, Width = 600 };
        EntityQuickFilterFields = ["FullName", "UserName"];
    }

    /// <summary>
    /// Expression-bodied, so each read creates a new validator instance.
    /// </summary>
    UserValidator userValidator => new();

    protected override async Task InitializeItemsAsync(IEnumerable<UserDto> items)
    {
        var settings = base.userSettingsManager.GetObject("LayoutSettings", new LayoutSettingsModel());

        // The comparison with true also treats missing settings as off.
        if (settings?.ValidateListInlineEditing == true)
        {
            foreach (var item in items)
            {
                // Clearing the flag first and then activating tracking makes each loaded item
                // start out clean.
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);

                await item.InitializeAsync();
                (item.ValidatorService as ValidatorService<UserDto>)!.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) => await userValidator.IsUserNameUniqueCached(m.UserName,m.Id)).WithMessage(L["User_UserName_UniqueValidation"]);
                // Validating right after the rule is added shows uniqueness errors as soon as the
                // list loads.
                await item.ValidateAsync();
            }
        }
        else
        {
            foreach (var item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
            }
        }
    }

    protected override async Task OnEntityFilter()
    {
        // A blank status such as "  " adds no filter.
        if (!string.IsNullOrWhiteSpace(UserStatu))
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("UserStatu", FilterOperator.IsEqualTo, UserStatu));
        }
        // The status filter must already be in the request when the base runs.
        await base.OnEntityFilter();
    }
}
