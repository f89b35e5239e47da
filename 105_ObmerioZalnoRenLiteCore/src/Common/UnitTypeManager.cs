using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

/// <summary>
/// Unit types a product is sold in (piece, kilogram, gram, metre), with localized names rebuilt
/// when the culture changes. Codes are the stored ProductEntity.UnitType values.
/// </summary>
public class UnitTypeManager : IManagerLoader
{
    private static readonly Dictionary<string, string> resourceKeys = new()
    {
        ["P"] = "UnitType_Piece",
        ["kg"] = "UnitType_Kilogram",
        ["g"] = "UnitType_Gram",
        ["m"] = "UnitType_Metre"
    };

    private List<CodeDisplayName<string>>? unitTypes;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    public List<CodeDisplayName<string>> UnitTypes
    {
        get
        {
            if (unitTypes == null)
            {
                Load();
            }

            return unitTypes!;
        }
    }

    public UnitTypeManager()
    {
        HostManager.GetRequiredService<ICultureManager>().Changed += (_, _) => Load();
    }

    /// <summary>
    /// Translation key of a unit code; an unknown or empty code gives "UnitType_Invalid".
    /// </summary>
    public string ResourceKey(string? unitType)
    {
        return unitType != null && resourceKeys.TryGetValue(unitType, out var key) ? key : "UnitType_Invalid";
    }

    public void Load()
    {
        unitTypes ??= [];
        unitTypes.Clear();
        foreach (var item in resourceKeys)
        {
            unitTypes.Add(new CodeDisplayName<string>(item.Key, L[item.Value], true));
        }

        VariablesCache.Instance.Set("UnitTypes", unitTypes);
    }
}
