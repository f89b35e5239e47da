namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;

/// <summary>
/// Input updating one named permission of a user; it adds no validation rules.
/// </summary>
public class UpdateUserPermissionInput : ValidatableDto<Guid>
{
    private Guid userId;
    private string name;
    private bool isAllowed;

    /// <summary>
    /// Only base initialization runs here, so any UserId and Name pass, including empty values.
    /// </summary>
    public override Task InitializeAsync()
    {
        return base.InitializeAsync();
    }


    /// <summary>
    /// Gets or sets user ıd
    /// </summary>
    public Guid UserId
    {
        get => userId;
        set => SetProperty(ref userId, value);
    }

    /// <summary>
    /// Gets or sets name
    /// </summary>
    public string Name
    {
        get => name;
        set => SetProperty(ref name, value);
    }

    /// <summary>
    /// Gets or sets is allowed
    /// </summary>
    public bool IsAllowed
    {
        get => isAllowed;
        set => SetProperty(ref isAllowed, value);
    }
}
