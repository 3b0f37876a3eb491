// Stand-in for the diagram engine's WinForms view library (Nevron.Diagram.WinForm), not the real one.
// Only the members the diagram components call: the drawing view with its document, grid, rulers,
// guidelines (dragged from a ruler), visibility and snap settings, zoom and view layout, tools and
// status bar information; the pan and zoom control, a plain control the commander shows and hides.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.WinForm
{
	#region Settings of the drawing view
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NGrid
	{
		public bool Visible { get; set; } = true;
		public GridStyle GridStyle { get; set; }
		public NPointF Origin { get; set; }
		public NSizeF CellSize { get; set; } = new NSizeF(20, 20);
		/// <summary>
		/// The cell size the grid is drawn and snapped with.
		/// </summary>
		public NSizeF GetUsedCellSize()
		{
			return CellSize;
		}
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NRuler
	{
		public bool Visible { get; set; } = true;
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NGlobalVisibility
	{
		public bool ShowArrowheads { get; set; } = true;
		public bool ShowGuidelines { get; set; } = true;
		public bool ShowPorts { get; set; } = true;
		public bool ShowShadows { get; set; } = true;
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NSnapTo
	{
		public bool Grid { get; set; } = true;
		public bool Rulers { get; set; }
		public bool Guidelines { get; set; } = true;
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NSnapManager
	{
		public bool SnapRotation { get; set; } = true;
		public NSnapTo SnapTo { get; } = new NSnapTo();
	}
	public class NStatusBarInfo
	{
		public string Primary { get; set; } = "";
		public string Secondary { get; set; } = "";
		public string MousePosition { get; set; } = "";
		public string MeasurementUnit { get; set; } = "";
	}
	/// <summary>
	/// The events of a drawing view: the document it shows is about to change, or has changed.
	/// </summary>
	public class NDrawingViewEventSinkService
	{
		public event DocumentCancelEventHandler DisplayedDocumentChanging;
		public event DocumentEventHandler DisplayedDocumentChanged;

		internal bool OnChanging()
		{
			NDocumentCancelEventArgs args = new NDocumentCancelEventArgs();
			if (DisplayedDocumentChanging != null)
				DisplayedDocumentChanging(args);
			return !args.Cancel;
		}
		internal void OnChanged()
		{
			if (DisplayedDocumentChanged != null)
				DisplayedDocumentChanged(new NDocumentEventArgs());
		}
	}
	public class NDiagramWinFormLoadAssemblyType
	{
	}
	#endregion

	#region NDrawingView
	/// <summary>
	/// Shows a drawing's page, lets the user select, move and create shapes.
	/// </summary>
	public class NDrawingView : NView, INNode
	{
		public NDrawingView()
		{
			BackColor = Color.Gray;
		}

		#region Properties
		[Browsable(false)]
		public NDrawingDocument Document
		{
			get { return (NDrawingDocument)m_Document; }
			set
			{
				if (!m_EventSinkService.OnChanging())
					return;
				SetDocument(value);
				m_EventSinkService.OnChanged();
			}
		}
		[Browsable(false)]
		public NDrawingViewEventSinkService EventSinkService
		{
			get { return m_EventSinkService; }
		}
		[Browsable(false)]
		public NController Controller
		{
			get { return m_Controller; }
		}
		public NGrid Grid
		{
			get { return m_Grid; }
		}
		public NGlobalVisibility GlobalVisibility
		{
			get { return m_GlobalVisibility; }
		}
		public NRuler HorizontalRuler
		{
			get { return m_HorizontalRuler; }
		}
		public NRuler VerticalRuler
		{
			get { return m_VerticalRuler; }
		}
		public NSnapManager SnapManager
		{
			get { return m_SnapManager; }
		}
		public ViewLayout ViewLayout
		{
			get { return m_ViewLayout; }
			set
			{
				m_ViewLayout = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The horizontal zoom: set by Zoom in the Normal layout, computed from the page size in the others.
		/// </summary>
		[Browsable(false)]
		public float ScaleX
		{
			get
			{
				SizeF fit = FitScale();
				switch (m_ViewLayout)
				{
					case ViewLayout.Fit:
						return Math.Min(fit.Width, fit.Height);
					case ViewLayout.Stretch:
					case ViewLayout.StretchToWidth:
						return fit.Width;
					case ViewLayout.StretchToHeight:
						return fit.Height;
				}
				return m_Scale;
			}
		}
		[Browsable(false)]
		public float ScaleY
		{
			get
			{
				SizeF fit = FitScale();
				switch (m_ViewLayout)
				{
					case ViewLayout.Stretch:
					case ViewLayout.StretchToHeight:
						return fit.Height;
					case ViewLayout.StretchToWidth:
						return fit.Width;
				}
				return ScaleX;
			}
		}
		[Browsable(false)]
		public float SceneScaleToDeviceX
		{
			get { return ScaleX; }
		}
		[Browsable(false)]
		public float SceneScaleToDeviceY
		{
			get { return ScaleY; }
		}
		#endregion

		#region Zoom
		/// <summary>
		/// Shows the page at the scale (1 is 100%) in the Normal layout.
		/// </summary>
		public void Zoom(float scale)
		{
			if (scale <= 0 || float.IsNaN(scale) || float.IsInfinity(scale))
				return;
			m_Scale = scale;
			ViewLayout = ViewLayout.Normal;
		}
		public void ZoomIn()
		{
			Zoom(ScaleX * 1.25f);
		}
		public void ZoomOut()
		{
			Zoom(ScaleX / 1.25f);
		}
		public void Fit()
		{
			ViewLayout = ViewLayout.Fit;
		}
		public void Stretch()
		{
			ViewLayout = ViewLayout.Stretch;
		}
		public void StretchToWidth()
		{
			ViewLayout = ViewLayout.StretchToWidth;
		}
		public void StretchToHeight()
		{
			ViewLayout = ViewLayout.StretchToHeight;
		}
		private SizeF FitScale()
		{
			NDrawingDocument document = Document;
			Rectangle area = PageArea();
			if (document == null || document.Width <= 0 || document.Height <= 0)
				return new SizeF(1, 1);
			return new SizeF(Math.Max(0.01f, area.Width / document.Width), Math.Max(0.01f, area.Height / document.Height));
		}
		/// <summary>
		/// The part of the control the page is shown in: inside the rulers, with a margin.
		/// </summary>
		private Rectangle PageArea()
		{
			int left = (m_VerticalRuler.Visible ? RulerSize : 0) + Margin;
			int top = (m_HorizontalRuler.Visible ? RulerSize : 0) + Margin;
			return new Rectangle(left, top, Math.Max(1, ClientSize.Width - left - Margin), Math.Max(1, ClientSize.Height - top - Margin));
		}
		#endregion

		#region Coordinates
		/// <summary>
		/// The page point under a point of the control.
		/// </summary>
		public NPointF DeviceToScene(Point point)
		{
			Rectangle area = PageArea();
			return new NPointF((point.X - area.X + m_Pan.X) / ScaleX, (point.Y - area.Y + m_Pan.Y) / ScaleY);
		}
		private void ApplyTransform(Graphics g)
		{
			Rectangle area = PageArea();
			g.TranslateTransform(area.X - m_Pan.X, area.Y - m_Pan.Y);
			g.ScaleTransform(ScaleX, ScaleY);
		}
		#endregion

		#region Status
		/// <summary>
		/// Fills the status bar information: the selection, the active tool, the mouse and the unit.
		/// </summary>
		public void UpdateStatusBarInfo(NStatusBarInfo info)
		{
			int count = m_Selection.Nodes.Count;
			info.Primary = count == 0 ? "Ready" : count + " selected";
			string tool = m_Controller.Tools.ActiveCreateTool();
			info.Secondary = tool == null ? "Pointer tool" : tool + " tool";
			info.MousePosition = string.Format("X: {0:0.##} Y: {1:0.##}", m_MousePosition.X, m_MousePosition.Y);
			info.MeasurementUnit = Document == null ? "" : Document.MeasurementUnit.ToString();
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			NDrawingDocument document = Document;
			if (document == null)
				return;
			Graphics g = e.Graphics;
			ApplyTransform(g);
			NDocumentPainter painter = new NDocumentPainter();
			painter.ShowShadows = m_GlobalVisibility.ShowShadows;
			painter.ShowArrowheads = m_GlobalVisibility.ShowArrowheads;
			using (Brush brush = new SolidBrush(document.BackgroundStyle.Color))
				g.FillRectangle(brush, 0, 0, document.Width, document.Height);
			if (m_Grid.Visible)
				PaintGrid(g, document);
			foreach (NLayer layer in document.Layers)
			{
				foreach (INNode node in layer.Children(null))
					painter.PaintShape(g, node as NShape);
			}
			if (m_GlobalVisibility.ShowGuidelines)
				PaintGuidelines(g, document);
			foreach (INNode node in document.ActiveLayer.Children(null))
			{
				NShape shape = node as NShape;
				if (shape != null && m_GlobalVisibility.ShowPorts && !(shape is NConnector))
					g.DrawString("x", Font, Brushes.Blue, shape.PinPoint.X - 4, shape.PinPoint.Y - 7);
			}
			foreach (INNode node in m_Selection.Nodes)
			{
				NRectangleF b = ((INBoundable)node).Bounds;
				using (Pen pen = new Pen(node == m_Selection.AnchorNode ? Color.Red : Color.Blue, 2 / ScaleX))
					g.DrawRectangle(pen, b.X - 2, b.Y - 2, b.Width + 4, b.Height + 4);
			}
			g.ResetTransform();
			PaintRulers(g);
		}
		/// <summary>
		/// Draws the grid on the page, under the shapes, in its style: lines, dots, major and minor lines, or bands.
		/// </summary>
		private void PaintGrid(Graphics g, NDrawingDocument document)
		{
			NSizeF cell = m_Grid.GetUsedCellSize();
			if (cell.Width <= 0 || cell.Height <= 0)
				return;
			GridStyle style = m_Grid.GridStyle;
			using (Pen minor = new Pen(Color.FromArgb(60, Color.Gray), 0))
			using (Pen major = new Pen(Color.FromArgb(120, Color.Gray), 0))
			using (Brush band = new SolidBrush(Color.FromArgb(40, Color.SteelBlue)))
			{
				int columns = (int)(document.Width / cell.Width), rows = (int)(document.Height / cell.Height);
				for (int i = 0; i <= columns; i++)
				{
					float x = m_Grid.Origin.X + i * cell.Width;
					if (style == GridStyle.MajorLines || style == GridStyle.MajorMinorLines)
						g.DrawLine(style == GridStyle.MajorMinorLines && i % 5 != 0 ? minor : major, x, 0, x, document.Height);
					for (int j = 0; j <= rows; j++)
					{
						float y = m_Grid.Origin.Y + j * cell.Height;
						if (i == 0 && (style == GridStyle.MajorLines || style == GridStyle.MajorMinorLines))
							g.DrawLine(style == GridStyle.MajorMinorLines && j % 5 != 0 ? minor : major, 0, y, document.Width, y);
						if (style == GridStyle.MajorDots)
							g.FillRectangle(Brushes.DimGray, x, y, 1.5f / ScaleX, 1.5f / ScaleY);
						bool banded = style == GridStyle.Interlaced ? (i + j) % 2 == 0 : style == GridStyle.InterlacedHorizontally ? j % 2 == 0 : style == GridStyle.InterlacedVertically && i % 2 == 0;
						if (banded && i < columns && j < rows)
							g.FillRectangle(band, x, y, cell.Width, cell.Height);
					}
				}
			}
		}
		private void PaintGuidelines(Graphics g, NDrawingDocument document)
		{
			using (Pen pen = new Pen(Color.RoyalBlue, 0))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				foreach (NGuideline guideline in document.m_Guidelines)
				{
					if (guideline.m_Horizontal)
						g.DrawLine(pen, 0, guideline.m_Offset, document.Width, guideline.m_Offset);
					else
						g.DrawLine(pen, guideline.m_Offset, 0, guideline.m_Offset, document.Height);
				}
			}
		}
		/// <summary>
		/// Draws the rulers along the top and left edges with a tick every 50 page units.
		/// </summary>
		private void PaintRulers(Graphics g)
		{
			Rectangle area = PageArea();
			if (m_HorizontalRuler.Visible)
			{
				g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, RulerSize);
				for (int unit = 0; area.X + unit * ScaleX - m_Pan.X < ClientSize.Width; unit += RulerStep)
				{
					float x = area.X + unit * ScaleX - m_Pan.X;
					g.DrawLine(Pens.Black, x, RulerSize / 2, x, RulerSize);
					g.DrawString(unit.ToString(), Font, Brushes.Black, x + 1, 0);
				}
			}
			if (m_VerticalRuler.Visible)
			{
				g.FillRectangle(SystemBrushes.Control, 0, 0, RulerSize, ClientSize.Height);
				for (int unit = 0; area.Y + unit * ScaleY - m_Pan.Y < ClientSize.Height; unit += RulerStep)
				{
					float y = area.Y + unit * ScaleY - m_Pan.Y;
					g.DrawLine(Pens.Black, RulerSize / 2, y, RulerSize, y);
				}
			}
		}
		#endregion

		#region Mouse
		/// <summary>
		/// The topmost shape of the active layer under the point.
		/// </summary>
		protected override INNode HitTest(Point point)
		{
			if (Document == null || m_Controller.Tools.ActiveCreateTool() != null)
				return null;
			NPointF p = DeviceToScene(point);
			NNodeList children = Document.ActiveLayer.Children(Filters.NFilters.PermissionSelect);
			for (int i = children.Count - 1; i >= 0; i--)
			{
				NConnector connector = children[i] as NConnector;
				NRectangleF b = ((INBoundable)children[i]).Bounds;
				b.Inflate(3, 3);
				if (b.Contains(p) && (connector == null || Distance(p, connector.StartPoint, connector.EndPoint) <= 4 / ScaleX))
					return children[i];
			}
			return null;
		}
		/// <summary>
		/// The distance from a point to the line through a and b.
		/// </summary>
		private static float Distance(NPointF p, NPointF a, NPointF b)
		{
			float dx = b.X - a.X, dy = b.Y - a.Y;
			float length = (float)Math.Sqrt(dx * dx + dy * dy);
			return length == 0 ? 0 : Math.Abs(dy * (p.X - a.X) - dx * (p.Y - a.Y)) / length;
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			m_DragStart = e.Location;
			m_Dragging = e.Button == MouseButtons.Left && Document != null && (m_Selection.Nodes.Count > 0 || m_Controller.Tools.ActiveCreateTool() != null);
			m_Moving = false;
			bool onRuler = (m_HorizontalRuler.Visible && e.Y < RulerSize) || (m_VerticalRuler.Visible && e.X < RulerSize);
			m_Guideline = e.Button == MouseButtons.Left && Document != null && onRuler && m_Controller.Tools.IsToolEnabled(NDWFR.ToolCreateGuideline);
			if (m_Guideline)
				m_Dragging = false;
		}
		/// <summary>
		/// Pans with the pan tool or moves the selection (snapped to the grid) as one undoable step.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			m_MousePosition = DeviceToScene(e.Location);
			string tool = m_Controller.Tools.ActiveCreateTool();
			if (!m_Dragging || (tool != null && tool != NDWFR.ToolPan))
				return;
			if (tool == NDWFR.ToolPan)
			{
				m_Pan.Offset(m_DragStart.X - e.X, m_DragStart.Y - e.Y);
				m_DragStart = e.Location;
				Invalidate();
				return;
			}
			NPointF from = DeviceToScene(m_DragStart);
			float dx = m_MousePosition.X - from.X, dy = m_MousePosition.Y - from.Y;
			if (m_SnapManager.SnapTo.Grid)
			{
				NSizeF cell = m_Grid.GetUsedCellSize();
				dx = (float)Math.Round(dx / cell.Width) * cell.Width;
				dy = (float)Math.Round(dy / cell.Height) * cell.Height;
			}
			if (m_SnapManager.SnapTo.Guidelines && m_Selection.AnchorNode is NShape)
				SnapToGuidelines(((NShape)m_Selection.AnchorNode).Bounds, ref dx, ref dy);
			if (m_SnapManager.SnapTo.Rulers && m_Selection.AnchorNode is NShape)
				SnapToRulers(((NShape)m_Selection.AnchorNode).Bounds, ref dx, ref dy);
			if (dx == 0 && dy == 0)
				return;
			if (!m_Moving)
				Document.StartTransaction("Move");
			m_Moving = true;
			foreach (INNode node in m_Selection.Nodes)
			{
				NShape shape = node as NShape;
				if (shape == null || ((shape.Protection & NAbilities.MoveX) != 0 && dx != 0) || ((shape.Protection & NAbilities.MoveY) != 0 && dy != 0))
					continue;
				NRectangleF b = shape.Bounds;
				b.Translate(dx, dy);
				shape.Bounds = b;
			}
			m_DragStart = new Point(m_DragStart.X + (int)Math.Round(dx * ScaleX), m_DragStart.Y + (int)Math.Round(dy * ScaleY));
			Invalidate();
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			string tool = m_Controller.Tools.ActiveCreateTool();
			if (m_Guideline && e.X >= RulerSize && e.Y >= RulerSize)
			{
				NPointF p = DeviceToScene(e.Location);
				bool horizontal = m_DragStart.Y < RulerSize && m_HorizontalRuler.Visible;
				Document.m_Guidelines.Add(new NGuideline(horizontal, horizontal ? p.Y : p.X));
			}
			m_Guideline = false;
			if (m_Moving)
				Document.Commit();
			else if (m_Dragging && tool != null && tool != NDWFR.ToolPan)
				Create(tool, DeviceToScene(m_DragStart), DeviceToScene(e.Location));
			m_Dragging = false;
			m_Moving = false;
			Invalidate();
		}
		/// <summary>
		/// Changes a move so that an edge of the bounds that comes near a guideline lies on it.
		/// </summary>
		private void SnapToGuidelines(NRectangleF bounds, ref float dx, ref float dy)
		{
			float tolerance = 6 / ScaleX;
			foreach (NGuideline guideline in Document.m_Guidelines)
			{
				float start = guideline.m_Horizontal ? bounds.Y + dy : bounds.X + dx;
				float size = guideline.m_Horizontal ? bounds.Height : bounds.Width;
				float snap = Math.Abs(guideline.m_Offset - start) < tolerance ? guideline.m_Offset - start : Math.Abs(guideline.m_Offset - start - size) < tolerance ? guideline.m_Offset - start - size : 0;
				if (guideline.m_Horizontal)
					dy += snap;
				else
					dx += snap;
			}
		}
		/// <summary>
		/// Changes a move so that the left or top edge of the bounds that comes near a ruler mark lies on it.
		/// </summary>
		private void SnapToRulers(NRectangleF bounds, ref float dx, ref float dy)
		{
			dx += ToRulerMark(bounds.X + dx);
			dy += ToRulerMark(bounds.Y + dy);
		}
		private float ToRulerMark(float value)
		{
			float snap = (float)Math.Round(value / RulerStep) * RulerStep - value;
			return Math.Abs(snap) < 6 / ScaleX ? snap : 0;
		}
		/// <summary>
		/// Adds what a create tool draws from one point to another (a box at least 20 wide and high):
		/// a line, polyline or curve is a free 1D shape, a connector joins the shapes at its ends.
		/// </summary>
		private void Create(string tool, NPointF a, NPointF b)
		{
			NShape shape;
			string kind = tool.Substring("Create ".Length);
			if (tool == NDWFR.ToolCreateConnector)
			{
				NShape from = ShapeAt(a), to = ShapeAt(b);
				shape = from != null && to != null && from != to ? new NConnector(from, to) : new NConnector(a, b);
				kind = ((NCreateConnectorTool)m_Controller.Tools.GetToolByName(tool)).ConnectorType.ToString();
			}
			else if (tool == NDWFR.ToolCreateLine || tool == NDWFR.ToolCreatePolyline || tool == NDWFR.ToolCreateCurve || tool == NDWFR.ToolCreateBezierCurve)
				shape = new NConnector(a, b);
			else
				shape = new NShape(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(20, Math.Abs(a.X - b.X)), Math.Max(20, Math.Abs(a.Y - b.Y)));
			shape.Name = kind;
			if (tool == NDWFR.ToolCreateText)
				shape.Text = "Text";
			Document.StartTransaction("Create " + kind);
			Document.ActiveLayer.AddChild(shape);
			Document.Commit();
			m_Selection.SingleSelect(shape);
		}
		private NShape ShapeAt(NPointF p)
		{
			foreach (INNode node in Document.ActiveLayer.Children(Filters.NFilters.Shape2D))
			{
				if (((NShape)node).Bounds.Contains(p))
					return (NShape)node;
			}
			return null;
		}
		#endregion

		#region Fields
		internal NDrawingViewEventSinkService m_EventSinkService = new NDrawingViewEventSinkService();
		internal NController m_Controller = new NController();
		internal NGrid m_Grid = new NGrid();
		internal NGlobalVisibility m_GlobalVisibility = new NGlobalVisibility();
		internal NRuler m_HorizontalRuler = new NRuler();
		internal NRuler m_VerticalRuler = new NRuler();
		internal NSnapManager m_SnapManager = new NSnapManager();
		internal ViewLayout m_ViewLayout;
		internal float m_Scale = 1;
		internal Point m_Pan;
		internal NPointF m_MousePosition;
		internal Point m_DragStart;
		internal bool m_Dragging;
		internal bool m_Moving;
		/// <summary>
		/// A drag from a ruler, which adds a guideline where it ends.
		/// </summary>
		internal bool m_Guideline;
		private const int RulerSize = 20;
		/// <summary>
		/// The page units between two ruler marks.
		/// </summary>
		private const int RulerStep = 50;
		private new const int Margin = 10;
		#endregion
	}
	#endregion

	#region NPanAndZoomControl
	/// <summary>
	/// The pan and zoom window that the commander shows and hides (nothing here gives it a view to draw).
	/// </summary>
	public class NPanAndZoomControl : Control
	{
	}
	#endregion
}
