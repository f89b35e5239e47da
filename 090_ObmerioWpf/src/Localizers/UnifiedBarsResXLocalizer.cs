/*
 * ResX-based bars localizer that wraps a stock BarsLocalizer and reads strings through a resource
 * manager created by XtraLocalizer for the Strings base name and this type.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Resources;

namespace Obmerio.Wpf.Localizers;

public class UnifiedBarsResXLocalizer : DXResXLocalizer<BarsStringId>
{
    public UnifiedBarsResXLocalizer() : base(new BarsLocalizer())
    {
    }

    protected override ResourceManager CreateResourceManagerCore()
    {
        return XtraLocalizer.CreateResourceManager(this, "Obmerio.Wpf.Primitives.DevExpress.Strings", typeof(UnifiedBarsResXLocalizer));
    }
}
