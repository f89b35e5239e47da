namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;

/// <summary>
/// User data returned by the service, carrying the same required-field rules as the inputs.
/// </summary>
public class UserDto : ValidatableDto<Guid>
{
    private string userName;
    private string fullName;
    /// <summary>
    /// The password travels in this object, so it reaches every consumer of the DTO.
    /// </summary>
    private string password;
    private string userStatu = UserStatuManager.Active;
    private DateTime? lastLoginDate;
    private byte[] userPicture;

    /// <summary>
    /// Gets or sets internal ıd
    /// </summary>
    public int InternalId { get; set; }

    /// <summary>
    /// Base initialization runs first because the messages below read from L.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();


        // The messages are formatted once here, so a later culture change does not re-translate
        // them.
        var validator = new InlineValidator<UserDto>();
        validator.RuleFor(x => x.UserName)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UserName"]));

        validator.RuleFor(x => x.Password)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Password"]));

        validator.RuleFor(x => x.UserStatu)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["UserStatu"]));


        // Without this assignment the rules above are never attached to the instance.
        ValidatorService = new ValidatorService<UserDto>(validator, this);
    }

    /// <summary>
    /// Gets or sets user name
    /// </summary>
    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
    }

    /// <summary>
    /// Gets or sets password
    /// </summary>
    public string Password
    {
        get => password;
        set => SetProperty(ref password, value);
    }

    /// <summary>
    /// Gets or sets full name
    /// </summary>
    public string FullName
    {
        get => fullName;
        set => SetProperty(ref fullName, value);
    }

    /// <summary>
    /// Gets or sets user statu
    /// </summary>
    public string UserStatu
    {
        get => userStatu;
        set => SetProperty(ref userStatu, value);
    }

    /// <summary>
    /// Gets or sets user picture
    /// </summary>
    public byte[] UserPicture
    {
        get => userPicture;
        set => SetProperty(ref userPicture, value);
    }

    /// <summary>
    /// Gets or sets last login date
    /// </summary>
    public DateTime? LastLoginDate
    {
        get => lastLoginDate;
        set => SetProperty(ref lastLoginDate, value);
    }
}
