namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;

/// <summary>
/// Input for creating a user; user name, password and status must be non-empty before it passes
/// validation.
/// </summary>
public class CreateUserInput : ValidatableDto<Guid>
{
    private string userName;
    private string fullName;
    private string password;
    /// <summary>
    /// New inputs start as Active, so the status rule passes unless a caller clears it.
    /// </summary>
    private string userStatu = UserStatuManager.Active;
    private DateTime? lastLoginDate;
    private byte[] userPicture;

    public override async Task InitializeAsync()
    {
        // Base initialization runs first because the messages below read from L.
        await base.InitializeAsync();


        // The messages are formatted once here, so a later culture change does not re-translate
        // them.
        var validator = new InlineValidator<CreateUserInput>();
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
        ValidatorService = new ValidatorService<CreateUserInput>(validator, this);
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
