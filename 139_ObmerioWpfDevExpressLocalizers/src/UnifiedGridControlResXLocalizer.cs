/*
 * Resource-file localizer for GridControlStringId that reads the
 * Obmerio.Wpf.Primitives.DevExpress.Strings resources. It passes a stock GridControlLocalizer to
 * the base as the embedded localizer.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Utils.Localization.Internal;
using Obmerio.Wpf.Primitives.DevExpress;
using System.Resources;
using DevExpress.Xpf.Grid;

namespace Obmerio.Wpf.DevExpress.Localizers;

public class UnifiedGridControlResXLocalizer : DXResXLocalizer<GridControlStringId>
{
    public UnifiedGridControlResXLocalizer() : base(new GridControlLocalizer())
    {
    }

    protected override ResourceManager CreateResourceManagerCore()
    {
        // XtraLocalizer creates the resource manager from the base name and from this type.
        return XtraLocalizer.CreateResourceManager(this,
            "Obmerio.Wpf.Primitives.DevExpress.Strings",
            typeof(UnifiedGridControlResXLocalizer));
    }
}
