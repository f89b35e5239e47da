/*
 * Builds a list of code and display-name pairs for every code in BusinessTypeCodes.All,
 * translating each through the key "BusinessType_" plus the code, and stores the list in
 * VariablesCache under "BusinessTypes". The list is rebuilt whenever the culture changes.
 */
using System;
using System.Collections.Generic;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Common;

public class BusinessTypeManager : IManagerLoader
{
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
    public List<CodeDisplayName<string>> BusinessTypes { get; private set; } = new();

    public BusinessTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e) => Load();

    public void Load()
    {
        // A new list is assigned rather than the old one being cleared, so callers holding the
        // previous list keep its entries in the old culture.
        BusinessTypes = new List<CodeDisplayName<string>>();
        foreach (string type in BusinessTypeCodes.All)
        {
            BusinessTypes.Add(new CodeDisplayName<string>(type, L["BusinessType_" + type], true));
        }
        VariablesCache.Instance.Set("BusinessTypes", BusinessTypes);
    }
}
