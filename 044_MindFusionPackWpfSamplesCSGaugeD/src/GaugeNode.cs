using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Xml;
using MindFusion.Diagramming.Wpf;
using MindFusion.Diagramming.Wpf.Behaviors;

namespace MindFusion.Pack.Wpf.Samples.CS.GaugeDiagramNodes
{
    /// <summary>
    /// A templated node holding a numeric value.
    /// </summary>
    public class GaugeNode : TemplatedNode
    {
        /// <summary>
        /// Register makes ThisType the owner of ValueProperty, so ThisType must be set first; with
        /// the default metadata an unset Value reads 0.0.
        /// </summary>
        static GaugeNode()
        {
            ThisType = typeof(GaugeNode);

            // Register the Value dependency property for the node class.
            ValueProperty = DependencyProperty.Register(
              "Value",
              typeof(double),
              ThisType,
              new PropertyMetadata(0.0));

            // Use the default style defined for this type.
            DefaultStyleKeyProperty.OverrideMetadata(ThisType, new FrameworkPropertyMetadata(ThisType));
        }

        /// <summary>
        /// Initializes a new instance of the <b>GaugeNode</b> class.
        /// </summary>
        public GaugeNode()
        { }

        /// <summary>
        /// Creates a copy of the specified node.
        /// </summary>
        /// <param name="prototype">The node to copy.</param>
        public GaugeNode(GaugeNode prototype)
          : base(prototype)
        {
            // The copy constructor copies Value explicitly; without this line a copied node would
            // show 0.
            this.Value = prototype.Value;
        }

        /// <summary>
        /// Draws nothing; the node's visuals are provided by its template.
        /// </summary>
        /// <param name="graphics">A drawing context.</param>
        /// <param name="options">The render options.</param>
        public override void Draw(System.Windows.Media.DrawingContext graphics, MindFusion.Diagramming.Wpf.RenderOptions options)
        {
            // A template is assigned and provides the visuals for the node.
        }

        /// <summary>
        /// Serializes data specific for the node object.
        /// </summary>
        /// <remarks>
        /// The Value property is written to the node's XML element
        /// through the persist context.
        /// </remarks>
        protected override void SaveToXml(XmlElement xmlElement, XmlPersistContext context)
        {
            base.SaveToXml(xmlElement, context);
            // The element name "Value" must match the one LoadFromXml reads, or loading fails to
            // find it.
            context.WriteDouble(Value, "Value", xmlElement);
        }

        /// <summary>
        /// Loads node properties from xml element.
        /// </summary>
        protected override void LoadFromXml(XmlElement xmlElement, XmlPersistContext context)
        {
            base.LoadFromXml(xmlElement, context);
            // Base data is read first, mirroring SaveToXml, so both methods keep the same order.
            Value = context.ReadDouble("Value", xmlElement);
        }

        /// <summary>
        /// Creates new instance of state information for the node.
        /// We use node state information to implement undo and redo service.
        /// </summary>
        /// <returns>New state information.</returns>
        protected override DiagramItemState CreateState()
        {
            // Undo and redo pass this object to SaveState and RestoreState, which cast it to
            // GaugeNodeState; returning the base state type would make those casts yield null.
            return new GaugeNodeState();
        }

        /// <summary>
        /// Records Value along with the base node state, so undo brings back the number as well as
        /// position and size.
        /// </summary>
        protected override void SaveState(DiagramItemState state)
        {
            base.SaveState(state);
            GaugeNodeState nodeState = state as GaugeNodeState;

            nodeState.Value = this.Value;
        }

        /// <summary>
        /// Restores the base state first, then the number saved by SaveState.
        /// </summary>
        protected override void RestoreState(DiagramItemState itemState)
        {
            base.RestoreState(itemState);
            GaugeNodeState nodeState = itemState as GaugeNodeState;

            this.Value = nodeState.Value;
        }

        /// <summary>
        /// Gets or sets the number displayed.
        /// </summary>
        public double Value
        {
            get
            {
                // The value is stored in the dependency property so template bindings see every
                // change.
                return (double)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        // Fields

        /// <summary>
        /// The type of the node class.
        /// It is initialized in the static constructor.
        /// </summary>
        private static readonly Type ThisType;

        /// <summary>
        /// Identifies the Value dependency property.
        /// It is initialized in the static constructor.
        /// </summary>
        public static readonly DependencyProperty ValueProperty;

    }

    /// <summary>
    /// Draws GaugeNode instances, but only on empty spots of the canvas.
    /// </summary>
    public class GaugeNodeBehavior : DrawNodesBehavior<GaugeNode>
    {
        /// <summary>
        /// Inits the behavior.
        /// </summary>
        /// <param name="view">The view the behavior is attached to.</param>
        public GaugeNodeBehavior(DiagramView view)
          : base(view, (diagram) => new GaugeNode())
        { }
        
        /// <summary>
        /// Starts drawing a new node if there is no node under the
        /// cursor.
        /// </summary>
        /// <param name="point">Position of the cursor.</param>
        /// <returns>New interaction state that handles the drawing.</returns>
        public override InteractionState StartDraw(Point point)
        {
            // Only create new instance if there is no node at the cursor.
            if (this.Diagram.GetNodeAt(point) != null)
                return null;
            // Returning null above means no interaction starts, so pressing on an existing node
            // draws nothing.
            return base.StartDraw(point);
        }
    }

    /// <summary>
    /// State class for the custom node type.
    /// </summary>
    public class GaugeNodeState : DiagramNodeState
    {
        /// <summary>
        /// Holds the node's Value for one undo or redo step.
        /// </summary>
        public double Value;
    }

}
