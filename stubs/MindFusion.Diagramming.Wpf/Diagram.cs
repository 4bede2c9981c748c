// Plain stand-in for the vendor assembly MindFusion.Diagramming.Wpf that the samples reference.
namespace MindFusion.Diagramming.Wpf.Layout
{
	/// <summary>
	/// Holds the namespace that the samples import.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace MindFusion.Diagramming.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using MindFusion.Diagramming.Wpf.Behaviors;

	/// <summary>
	/// Shows a diagram; with a custom behavior set, a left click starts drawing through it.
	/// </summary>
	public class DiagramView : ContentControl
	{
		public Diagram Diagram
		{
			get { return Content as Diagram; }
			set { Content = value; }
		}

		public BehaviorBase CustomBehavior { get; set; }

		public bool LightweightPresenters { get; set; }

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if (CustomBehavior != null && Diagram != null)
				CustomBehavior.StartDraw(e.GetPosition(Diagram));
		}
	}

	/// <summary>
	/// A diagram: its nodes, placed on it by their bounds, and its links.
	/// </summary>
	public class Diagram : Canvas
	{
		private static readonly Dictionary<string, Type> ItemClasses = new Dictionary<string, Type>();
		private Rect bounds;

		public Diagram()
		{
			// A transparent background makes a click on an empty part of the diagram reach the view.
			Background = System.Windows.Media.Brushes.Transparent;
			Factory = new Factory(this);
		}

		public Factory Factory { get; }

		public Collection<DiagramNode> Nodes { get; } = new Collection<DiagramNode>();

		public Collection<DiagramLink> Links { get; } = new Collection<DiagramLink>();

		/// <summary>
		/// The diagram's area; the diagram takes its size.
		/// </summary>
		public Rect Bounds
		{
			get { return bounds; }
			set
			{
				bounds = value;
				Width = value.Right;
				Height = value.Bottom;
			}
		}

		public Shape DefaultShape { get; set; } = Shapes.Rectangle;

		public double AdjustmentHandlesSize { get; set; }

		public bool AlignToGrid { get; set; }

		public bool ValidityChecks { get; set; }

		public AutoResize AutoResize { get; set; }

		public bool SelectionOnTop { get; set; }

		public bool SelectAfterCreate { get; set; }

		public bool EnableSpatialIndex { get; set; }

		/// <summary>
		/// Registers a node class under the name its nodes are saved with.
		/// </summary>
		public static void RegisterItemClass(Type itemClass, string name, int version)
		{
			ItemClasses[name] = itemClass;
		}

		/// <summary>
		/// Gets the topmost node whose bounds hold the point, or null.
		/// </summary>
		public DiagramNode GetNodeAt(Point point)
		{
			return Nodes.LastOrDefault(node => node.Bounds.Contains(point));
		}

		internal void Add(DiagramNode node, Rect nodeBounds)
		{
			node.Bounds = nodeBounds;
			Nodes.Add(node);
			Children.Add(node);
		}
	}

	/// <summary>
	/// Creates items and adds them to its diagram.
	/// </summary>
	public class Factory
	{
		private readonly Diagram diagram;

		internal Factory(Diagram diagram)
		{
			this.diagram = diagram;
		}

		public ShapeNode CreateShapeNode(double x, double y, double width, double height)
		{
			ShapeNode node = new ShapeNode { Shape = diagram.DefaultShape };
			diagram.Add(node, new Rect(x, y, width, height));
			return node;
		}

		public DiagramLink CreateDiagramLink(DiagramNode origin, DiagramNode destination)
		{
			DiagramLink link = new DiagramLink { Origin = origin, Destination = destination };
			diagram.Links.Add(link);
			return link;
		}
	}

	/// <summary>
	/// The base of diagram items: their text, saved state and XML.
	/// </summary>
	public abstract class DiagramItem : Control
	{
		public string Text { get; set; }

		public virtual void Draw(System.Windows.Media.DrawingContext graphics, RenderOptions options)
		{
		}

		protected virtual void SaveToXml(System.Xml.XmlElement xmlElement, XmlPersistContext context)
		{
		}

		protected virtual void LoadFromXml(System.Xml.XmlElement xmlElement, XmlPersistContext context)
		{
		}

		protected virtual DiagramItemState CreateState()
		{
			return new DiagramItemState();
		}

		protected virtual void SaveState(DiagramItemState state)
		{
		}

		protected virtual void RestoreState(DiagramItemState state)
		{
		}
	}

	/// <summary>
	/// A node: an item placed on the diagram by its bounds.
	/// </summary>
	public abstract class DiagramNode : DiagramItem
	{
		public Rect Bounds
		{
			get { return new Rect(Canvas.GetLeft(this), Canvas.GetTop(this), Width, Height); }
			set
			{
				Canvas.SetLeft(this, value.X);
				Canvas.SetTop(this, value.Y);
				Width = value.Width;
				Height = value.Height;
			}
		}

		protected override DiagramItemState CreateState()
		{
			return new DiagramNodeState();
		}

		protected override void SaveState(DiagramItemState state)
		{
			((DiagramNodeState)state).Bounds = Bounds;
		}

		protected override void RestoreState(DiagramItemState state)
		{
			Bounds = ((DiagramNodeState)state).Bounds;
		}
	}

	public class ShapeNode : DiagramNode
	{
		public Shape Shape { get; set; }
	}

	/// <summary>
	/// A node whose visuals come from its template.
	/// </summary>
	public class TemplatedNode : DiagramNode
	{
		public TemplatedNode()
		{
		}

		public TemplatedNode(TemplatedNode prototype)
		{
			Bounds = prototype.Bounds;
			Text = prototype.Text;
		}
	}

	public class DiagramLink : DiagramItem
	{
		public DiagramNode Origin { get; set; }

		public DiagramNode Destination { get; set; }
	}

	public class DiagramItemState
	{
	}

	public class DiagramNodeState : DiagramItemState
	{
		public Rect Bounds;
	}

	public class RenderOptions
	{
	}

	/// <summary>
	/// Writes and reads item values as child elements of an item's XML element.
	/// </summary>
	public class XmlPersistContext
	{
		public void WriteDouble(double value, string name, System.Xml.XmlElement parent)
		{
			System.Xml.XmlElement element = parent.OwnerDocument.CreateElement(name);
			element.InnerText = System.Xml.XmlConvert.ToString(value);
			parent.AppendChild(element);
		}

		public double ReadDouble(string name, System.Xml.XmlElement parent)
		{
			return System.Xml.XmlConvert.ToDouble(parent[name].InnerText);
		}
	}

	/// <summary>
	/// An interaction that a behavior started, such as the drawing of a node.
	/// </summary>
	public class InteractionState
	{
		internal InteractionState(DiagramItem item)
		{
			Item = item;
		}

		public DiagramItem Item { get; }
	}

	public class Shape
	{
		internal Shape(string id)
		{
			Id = id;
		}

		public string Id { get; }
	}

	public static class Shapes
	{
		public static Shape Rectangle { get; } = new Shape("Rectangle");
	}

	public enum AutoResize
	{
		None
	}
}

namespace MindFusion.Diagramming.Wpf.Behaviors
{
	using System;
	using System.Windows;

	/// <summary>
	/// Handles the mouse for a diagram view.
	/// </summary>
	public abstract class BehaviorBase
	{
		protected BehaviorBase(DiagramView view)
		{
			View = view;
		}

		public DiagramView View { get; }

		public Diagram Diagram
		{
			get { return View.Diagram; }
		}

		public abstract InteractionState StartDraw(Point point);
	}

	/// <summary>
	/// Draws nodes that its function creates; the stand-in has no dragging, so a node is placed
	/// at the point with a default size.
	/// </summary>
	public class DrawNodesBehavior<T> : BehaviorBase where T : DiagramNode
	{
		private static readonly Size DefaultSize = new Size(100, 100);
		private readonly Func<Diagram, T> createNode;

		public DrawNodesBehavior(DiagramView view, Func<Diagram, T> createNode)
			: base(view)
		{
			this.createNode = createNode;
		}

		public override InteractionState StartDraw(Point point)
		{
			T node = createNode(Diagram);
			Diagram.Add(node, new Rect(point, DefaultSize));
			return new InteractionState(node);
		}
	}
}
