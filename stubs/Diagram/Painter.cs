// Stand-in for the diagram engine's painting (Nevron.Diagram), not the real one.
// Only what the views, the print manager and the image exporter need: a document is painted as
// its background, then each shape back to front as an outline (turned by its angle, with its
// shadow when shadows are shown) with its text, and each connector as a line with arrowheads.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region NDocumentPainter
	public class NDocumentPainter
	{
		public bool ShowShadows { get; set; } = true;
		public bool ShowArrowheads { get; set; } = true;

		/// <summary>
		/// Paints the document in page coordinates; the caller sets the graphics' transform.
		/// </summary>
		public void Paint(Graphics g, NDocument document)
		{
			NDrawingDocument drawing = document as NDrawingDocument;
			if (drawing != null)
			{
				using (Brush brush = new SolidBrush(drawing.BackgroundStyle.Color))
					g.FillRectangle(brush, 0, 0, drawing.Width, drawing.Height);
			}
			foreach (NLayer layer in document.Layers)
			{
				foreach (INNode node in layer.Children(null))
					PaintShape(g, node as NShape);
			}
		}
		/// <summary>
		/// Paints a shape and, for a group, its shapes.
		/// </summary>
		public void PaintShape(Graphics g, NShape shape)
		{
			if (shape == null)
				return;
			NGroup group = shape as NGroup;
			if (group != null)
			{
				foreach (INNode child in group.Shapes)
					PaintShape(g, child as NShape);
				if (group is NCompositeShape)
					PaintOutline(g, shape, true);
				return;
			}
			NConnector connector = shape as NConnector;
			if (connector != null)
			{
				PaintConnector(g, connector);
				return;
			}
			PaintOutline(g, shape, false);
		}
		private void PaintOutline(Graphics g, NShape shape, bool outlineOnly)
		{
			NRectangleF b = shape.Bounds;
			RectangleF rect = new RectangleF(b.X, b.Y, b.Width, b.Height);
			GraphicsState state = g.Save();
			g.TranslateTransform(b.Center.X, b.Center.Y);
			g.RotateTransform(shape.Angle);
			g.TranslateTransform(-b.Center.X, -b.Center.Y);
			if (ShowShadows && !outlineOnly)
			{
				NShadowStyle shadow = shape.ComposeShadowStyle();
				using (Brush brush = new SolidBrush(Color.FromArgb(96, shadow.Color)))
					g.FillRectangle(brush, rect.X + shadow.Offset, rect.Y + shadow.Offset, rect.Width, rect.Height);
			}
			if (!outlineOnly)
			{
				using (Brush brush = new SolidBrush(shape.ComposeFillStyle().Color))
					g.FillRectangle(brush, rect);
			}
			NStrokeStyle stroke = shape.ComposeStrokeStyle();
			using (Pen pen = new Pen(stroke.Color, stroke.Width))
				g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
			PaintText(g, shape, rect);
			g.Restore(state);
		}
		private void PaintConnector(Graphics g, NConnector connector)
		{
			NPointF a = connector.StartPoint;
			NPointF b = connector.EndPoint;
			NStrokeStyle stroke = connector.ComposeStrokeStyle();
			using (Pen pen = new Pen(stroke.Color, stroke.Width))
			{
				if (ShowArrowheads)
					pen.CustomEndCap = new AdjustableArrowCap(connector.ComposeEndArrowheadStyle().Size / 2, connector.ComposeEndArrowheadStyle().Size / 2);
				g.DrawLine(pen, a.X, a.Y, b.X, b.Y);
			}
			NRectangleF r = connector.Bounds;
			PaintText(g, connector, new RectangleF(r.X, r.Y, Math.Max(r.Width, 1), Math.Max(r.Height, 1)));
		}
		private static void PaintText(Graphics g, NShape shape, RectangleF rect)
		{
			if (string.IsNullOrEmpty(shape.Text))
				return;
			NTextStyle style = shape.ComposeTextStyle();
			using (Font font = new Font(style.FontStyle.Name, style.FontStyle.Size, style.FontStyle.Style))
			using (Brush brush = new SolidBrush(style.Color))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = (StringAlignment)(int)style.StringFormatStyle.HorzAlign;
				format.LineAlignment = (StringAlignment)(int)style.StringFormatStyle.VertAlign;
				g.DrawString(shape.Text, font, brush, rect, format);
			}
		}
	}
	#endregion
}
