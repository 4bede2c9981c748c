#pragma warning disable 1591

namespace MindFusion.Scheduling.Wpf.Samples.CS.ListView {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 9 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Menu _mainMenu;
        
        #line default
        #line hidden
        
        
        #line 29 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemTools;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemToggleFreeDrag;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemSnapToCell;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemSnapToSecond;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemSnapToHour;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem _menuItemSnapToDay;
        
        #line default
        #line hidden
        
        
        #line 42 "..\..\..\MainWindow.xaml"
        internal MindFusion.Scheduling.Wpf.Calendar calendar1;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/ListView;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this._mainMenu = ((System.Windows.Controls.Menu)(target));
            return;
            case 2:
            this._menuItemTools = ((System.Windows.Controls.MenuItem)(target));
            
            #line 29 "..\..\..\MainWindow.xaml"
            this._menuItemTools.SubmenuOpened += new System.Windows.RoutedEventHandler(this._menuItemTools_SubmenuOpened);
            
            #line default
            #line hidden
            return;
            case 3:
            this._menuItemToggleFreeDrag = ((System.Windows.Controls.MenuItem)(target));
            
            #line 31 "..\..\..\MainWindow.xaml"
            this._menuItemToggleFreeDrag.Click += new System.Windows.RoutedEventHandler(this._menuItemToggleFreeDrag_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            this._menuItemSnapToCell = ((System.Windows.Controls.MenuItem)(target));
            
            #line 35 "..\..\..\MainWindow.xaml"
            this._menuItemSnapToCell.Click += new System.Windows.RoutedEventHandler(this._menuItemSnapToCell_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            this._menuItemSnapToSecond = ((System.Windows.Controls.MenuItem)(target));
            
            #line 36 "..\..\..\MainWindow.xaml"
            this._menuItemSnapToSecond.Click += new System.Windows.RoutedEventHandler(this._menuItemSnapToSecond_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            this._menuItemSnapToHour = ((System.Windows.Controls.MenuItem)(target));
            
            #line 37 "..\..\..\MainWindow.xaml"
            this._menuItemSnapToHour.Click += new System.Windows.RoutedEventHandler(this._menuItemSnapToHour_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            this._menuItemSnapToDay = ((System.Windows.Controls.MenuItem)(target));
            
            #line 38 "..\..\..\MainWindow.xaml"
            this._menuItemSnapToDay.Click += new System.Windows.RoutedEventHandler(this._menuItemSnapToDay_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            this.calendar1 = ((MindFusion.Scheduling.Wpf.Calendar)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
