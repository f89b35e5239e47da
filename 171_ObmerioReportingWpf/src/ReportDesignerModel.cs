/*
 * Bindable holder for the report that the designer view model's NewReport hands to the designer.
 */
using DevExpress.XtraReports.UI;
using Obmerio.Core.ViewModels;

namespace Obmerio.Reporting.Wpf
{
    public class ReportDesignerModel : BindableBase
    {

        private XtraReport defaultReport;
        public XtraReport DefaultReport
        {
            get { return defaultReport; }
            set { SetProperty(ref defaultReport, value); }
        }
    }
}
