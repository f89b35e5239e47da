#pragma warning disable 1591

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views {
    
    
    /// <summary>
    /// BulkShortMessageResultReport
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
    public partial class BulkShortMessageResultReport : global::Obmerio.Wpf.Abstractions.Controls.SimpleView, global::System.Windows.Markup.IComponentConnector {
        
        
        #line 12 "..\..\..\Views\BulkShortMessageResultReport.xaml"
        internal DevExpress.Xpf.Grid.GridControl resultGrid;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf;component/views/bulkshortmessageresultrepor" +
                    "t.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\BulkShortMessageResultReport.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.resultGrid = ((DevExpress.Xpf.Grid.GridControl)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
