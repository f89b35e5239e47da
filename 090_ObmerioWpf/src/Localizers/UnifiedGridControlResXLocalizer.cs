/*
 * ResX-based grid localizer that wraps a stock GridControlLocalizer and reads strings through a
 * resource manager that XtraLocalizer creates for the Strings base name together with this type.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedGridControlResXLocalizer : DXResXLocalizer<GridControlStringId>
{
    public UnifiedGridControlResXLocalizer() : base(new GridControlLocalizer())
    {
    }

    protected override ResourceManager CreateResourceManagerCore()
    {
        return XtraLocalizer.CreateResourceManager(this, "Obmerio.Wpf.Primitives.DevExpress.Strings", typeof(UnifiedGridControlResXLocalizer));
    }
}
