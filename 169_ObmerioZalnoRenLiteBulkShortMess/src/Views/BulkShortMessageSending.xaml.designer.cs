#pragma warning disable 1591

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views {
    
    
    /// <summary>
    /// BulkShortMessageSending
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
    public partial class BulkShortMessageSending : global::Obmerio.Wpf.Abstractions.Controls.ListOfView, global::System.Windows.Markup.IComponentConnector {
        
        
        #line 10 "..\..\..\Views\BulkShortMessageSending.xaml"
        internal System.Windows.Controls.Grid LayoutRoot;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\Views\BulkShortMessageSending.xaml"
        internal System.Windows.Controls.StackPanel thePanel;
        
        #line default
        #line hidden
        
        
        #line 40 "..\..\..\Views\BulkShortMessageSending.xaml"
        internal DevExpress.Xpf.Grid.GridControl bulkShortMessageGrid;
        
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
            System.Uri resourceLocater = new System.Uri("/Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf;component/views/bulkshortmessagesending.x" +
                    "aml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\BulkShortMessageSending.xaml"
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
            this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.thePanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 3:
            this.bulkShortMessageGrid = ((DevExpress.Xpf.Grid.GridControl)(target));
            
            #line 40 "..\..\..\Views\BulkShortMessageSending.xaml"
            this.bulkShortMessageGrid.CustomColumnDisplayText += new DevExpress.Xpf.Grid.CustomColumnDisplayTextEventHandler(this.BulkShortMessageGrid_CustomColumnDisplayText);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
