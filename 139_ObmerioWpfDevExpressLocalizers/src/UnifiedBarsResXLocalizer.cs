/*
 * Resource-file localizer for BarsStringId that reads the
 * Obmerio.Wpf.Primitives.DevExpress.Strings resources. A stock BarsLocalizer is handed to the base
 * constructor as the embedded localizer.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedBarsResXLocalizer : DXResXLocalizer<BarsStringId>
{
    public UnifiedBarsResXLocalizer() : base(new BarsLocalizer())
    {
    }

    protected override System.Resources.ResourceManager CreateResourceManagerCore()
    {
        // XtraLocalizer builds the manager from this base name and this type.
        return XtraLocalizer.CreateResourceManager(this,
            "Obmerio.Wpf.Primitives.DevExpress.Strings",
            typeof(UnifiedBarsResXLocalizer));
    }
}
