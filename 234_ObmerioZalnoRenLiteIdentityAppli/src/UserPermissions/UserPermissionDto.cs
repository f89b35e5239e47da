namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;

/// <summary>
/// Permission data returned by the service; it adds no validation rules.
/// </summary>
public class UserPermissionDto : ValidatableDto<Guid>
{
    private Guid userId;
    private string name;
    private bool isAllowed;

    /// <summary>
    /// Gets or sets internal ıd
    /// </summary>
    public int InternalId { get; set; }

    /// <summary>
    /// Only base initialization runs here, so nothing is checked beyond the base class.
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
