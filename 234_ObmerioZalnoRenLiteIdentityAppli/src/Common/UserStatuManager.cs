/*
 * Builds localized pick lists of user statuses: one with the Active and Passive codes, and a
 * filter list that puts an "All" entry before them. Both lists are filled lazily on first read and
 * refilled whenever the culture manager raises Changed. Each fill also stores both lists in
 * VariablesCache under their property names. IsValid checks a code against the status list.
 */
namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Common;

public class UserStatuManager : IManagerLoader
{
    public const string Active = "Active";
    public const string Passive = "Passive";


    private List<CodeDisplayName<string>> userStatu;
    private List<CodeDisplayName<string>> userStatuFilters;



    /// <summary>
    /// Resolved from HostManager on every access rather than held in a field.
    /// </summary>
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();


    /// <summary>
    /// Userstatu
    /// </summary>

    public List<CodeDisplayName<string>> UserStatu
    {
        get
        {
            if (userStatu is null)
            {
                Load();
            }

            return userStatu;
        }
        set => userStatu = value;
    }

    /// <summary>
    /// Gets userstatu filters
    /// </summary>

    public List<CodeDisplayName<string>> UserStatuFilters
    {
        get
        {
            if (userStatuFilters is null)
            {
                Load();
            }

            return userStatuFilters;
        }
        set => userStatuFilters = value;
    }

    public UserStatuManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (userStatu is null)
        {
            userStatu = new List<CodeDisplayName<string>>();
        }

        // Clearing instead of replacing keeps the same list object, so holders of an earlier
        // reference see the retranslated entries.
        userStatu.Clear();
        userStatu.Add(new CodeDisplayName<string>(Active, L["UserStatu_Active"]));
        userStatu.Add(new CodeDisplayName<string>(Passive, L["UserStatu_Passive"]));
        if (userStatuFilters is null)
        {
            userStatuFilters = new List<CodeDisplayName<string>>();
        }

        userStatuFilters.Clear();
        userStatuFilters.Add(new CodeDisplayName<string>("", L["All"]));
        // Reading UserStatu here cannot recurse into Load, because userStatu was filled just
        // above.
        userStatuFilters.AddRange(UserStatu);
        VariablesCache.Instance.Set(nameof(UserStatu), userStatu);
        VariablesCache.Instance.Set(nameof(UserStatuFilters), userStatuFilters);
    }

    public bool IsValid(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return false;

        }

        // Case is ignored, so "passive" is valid; reading UserStatu loads the lists first if
        // needed.
        return UserStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));

    }
}
