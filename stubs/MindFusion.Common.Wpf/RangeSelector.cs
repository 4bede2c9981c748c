// Plain stand-in for the vendor assembly MindFusion.Common.Wpf that the samples reference.
namespace MindFusion.UI.Wpf
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	/// <summary>
	/// Selects a range between Minimum and Maximum; the host draws its background.
	/// </summary>
	public class RangeSelector : Control
	{
		private double selectionStart;
		private double selectionEnd;

		/// <summary>
		/// Raised when the selection changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Raised when the control renders, so that the host can draw the background.
		/// </summary>
		public event EventHandler<DrawEventArgs> DrawBackground;

		public double Minimum { get; set; }

		public double Maximum { get; set; }

		public double MinimumSelectionLength { get; set; }

		public double Step { get; set; }

		public double SelectionStart
		{
			get { return selectionStart; }
			set { selectionStart = value; ValueChanged?.Invoke(this, EventArgs.Empty); }
		}

		public double SelectionEnd
		{
			get { return selectionEnd; }
			set { selectionEnd = value; ValueChanged?.Invoke(this, EventArgs.Empty); }
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			DrawBackground?.Invoke(this, new DrawEventArgs(this, drawingContext));
		}
	}

	/// <summary>
	/// The control being drawn and the context to draw with.
	/// </summary>
	public class DrawEventArgs : EventArgs
	{
		public DrawEventArgs(FrameworkElement control, DrawingContext context)
		{
			Control = control;
			Context = context;
		}

		public FrameworkElement Control { get; }

		public DrawingContext Context { get; }
	}
}
