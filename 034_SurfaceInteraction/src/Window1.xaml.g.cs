#pragma warning disable 1591

namespace SurfaceInteraction {
    using MindFusion.Charting.Wpf;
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
    /// Window1
    /// </summary>
    public partial class Window1 : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 15 "..\..\Window1.xaml"
        internal System.Windows.Controls.ComboBox behavior;
        
        #line default
        #line hidden
        
        #line 16 "..\..\Window1.xaml"
        internal System.Windows.Controls.ComboBox textureType;
        
        #line default
        #line hidden
        
        #line 17 "..\..\Window1.xaml"
        internal System.Windows.Controls.ComboBox effect3D;
        
        #line default
        #line hidden
        
        #line 18 "..\..\Window1.xaml"
        internal System.Windows.Controls.Slider meshClipHeight;
        
        #line default
        #line hidden
        
        #line 19 "..\..\Window1.xaml"
        internal System.Windows.Controls.TextBlock textBlock1;
        
        #line default
        #line hidden
        
        #line 24 "..\..\Window1.xaml"
        internal System.Windows.Controls.CheckBox enableMeshSelection;
        
        #line default
        #line hidden
        
        #line 25 "..\..\Window1.xaml"
        internal System.Windows.Controls.CheckBox hitCheck;
        
        #line default
        #line hidden
        
        #line 26 "..\..\Window1.xaml"
        internal System.Windows.Controls.ListView listView1;
        
        #line default
        #line hidden
        
        #line 31 "..\..\Window1.xaml"
        internal MindFusion.Charting.Wpf.SurfaceChart surfaceChart;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/SurfaceInteraction;component/window1.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Window1.xaml"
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
            this.behavior = ((System.Windows.Controls.ComboBox)(target));
            
            #line 15 "..\..\Window1.xaml"
            this.behavior.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.behavior_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 2:
            this.textureType = ((System.Windows.Controls.ComboBox)(target));
            
            #line 16 "..\..\Window1.xaml"
            this.textureType.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.behavior_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 3:
            this.effect3D = ((System.Windows.Controls.ComboBox)(target));
            
            #line 17 "..\..\Window1.xaml"
            this.effect3D.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.behavior_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 4:
            this.meshClipHeight = ((System.Windows.Controls.Slider)(target));
            
            #line 18 "..\..\Window1.xaml"
            this.meshClipHeight.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.meshClipHeight_ValueChanged);
            
            #line default
            #line hidden
            return;
            case 5:
            this.textBlock1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 6:
            
            #line 22 "..\..\Window1.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_1);
            
            #line default
            #line hidden
            return;
            case 7:
            
            #line 23 "..\..\Window1.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click_2);
            
            #line default
            #line hidden
            return;
            case 8:
            this.enableMeshSelection = ((System.Windows.Controls.CheckBox)(target));
            
            #line 24 "..\..\Window1.xaml"
            this.enableMeshSelection.Checked += new System.Windows.RoutedEventHandler(this.enableMeshSelection_Checked);
            
            #line default
            #line hidden
            
            #line 24 "..\..\Window1.xaml"
            this.enableMeshSelection.Unchecked += new System.Windows.RoutedEventHandler(this.enableMeshSelection_Checked);
            
            #line default
            #line hidden
            return;
            case 9:
            this.hitCheck = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 10:
            
            #line 27 "..\..\Window1.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Button_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.listView1 = ((System.Windows.Controls.ListView)(target));
            return;
            case 12:
            this.surfaceChart = ((MindFusion.Charting.Wpf.SurfaceChart)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
