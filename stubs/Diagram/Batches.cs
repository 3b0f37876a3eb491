// Stand-in for the diagram engine's batches (Nevron.Diagram.Batches), not the real one.
// Only the members the diagram components call. A batch works on the nodes it was built with
// (a view's selection): each operation runs as one transaction of the document, so it is one
// undoable step, and returns whether it succeeded. The operations do the plain work their names
// say on the shapes' bounds, angles, z-order, grouping, text and styles; a CanX method tells
// whether X would change anything and is allowed by the shapes' protection.
using System;
using System.Collections;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.GraphicsCore
{
	#region CompassDirection
	public enum CompassDirection
	{
		N,
		S,
		E,
		W
	}
	#endregion
}

namespace Nevron.Diagram.Batches
{
	#region NBatch
	/// <summary>
	/// The root of the batches: the document and the nodes to work on.
	/// </summary>
	public abstract class NBatch
	{
		public NBatch(NDocument document)
		{
			m_Document = document;
		}

		/// <summary>
		/// Sets the nodes the batch works on.
		/// </summary>
		public void Build(NNodeList nodes)
		{
			m_Nodes = nodes;
		}

		#region Implementation
		/// <summary>
		/// The shapes among the nodes whose protection allows the action.
		/// </summary>
		internal ArrayList Shapes(NAbilities action)
		{
			ArrayList shapes = new ArrayList();
			foreach (INNode node in m_Nodes)
			{
				NShape shape = node as NShape;
				if (shape != null && ((shape.Protection | shape.InheritedProtection) & action) == 0)
					shapes.Add(shape);
			}
			return shapes;
		}
		/// <summary>
		/// The shapes the action may change except the anchor, or null without a shape anchor.
		/// </summary>
		internal ArrayList Others(INNode anchor, NAbilities action)
		{
			if (!(anchor is NShape))
				return null;
			ArrayList shapes = Shapes(action);
			shapes.Remove(anchor);
			return shapes;
		}
		/// <summary>
		/// Whether the action may change a shape besides the shape anchor.
		/// </summary>
		internal bool HasOthers(INNode anchor, NAbilities action)
		{
			ArrayList others = Others(anchor, action);
			return others != null && others.Count > 0;
		}
		/// <summary>
		/// Runs the work as one transaction; it fails, changing nothing, when it can't run or throws.
		/// </summary>
		internal NTransactionResult Run(string description, bool canRun, Action work)
		{
			if (!canRun)
				return new NTransactionResult(false, description + ": nothing to do");
			m_Document.StartTransaction(description);
			try
			{
				work();
			}
			catch (Exception ex)
			{
				m_Document.Rollback();
				return new NTransactionResult(false, ex.Message);
			}
			m_Document.Commit();
			return new NTransactionResult(true, null);
		}
		/// <summary>
		/// The union of the shapes' bounds.
		/// </summary>
		internal static NRectangleF Union(ArrayList shapes)
		{
			NRectangleF bounds = ((NShape)shapes[0]).Bounds;
			foreach (NShape shape in shapes)
				bounds = NRectangleF.Union(bounds, shape.Bounds);
			return bounds;
		}
		/// <summary>
		/// The layer that holds the node, or null.
		/// </summary>
		internal NLayer LayerOf(INNode node)
		{
			foreach (NLayer layer in m_Document.Layers)
			{
				if (layer.m_Children.Contains(node))
					return layer;
			}
			return null;
		}
		internal static float Pos(NRectangleF r, bool horizontal)
		{
			return horizontal ? r.X : r.Y;
		}
		internal static float Size(NRectangleF r, bool horizontal)
		{
			return horizontal ? r.Width : r.Height;
		}
		/// <summary>
		/// The rectangle with another position and size along one axis.
		/// </summary>
		internal static NRectangleF With(NRectangleF r, bool horizontal, float pos, float size)
		{
			return horizontal ? new NRectangleF(pos, r.Y, size, r.Height) : new NRectangleF(r.X, pos, r.Width, size);
		}
		internal static NAbilities Move(bool horizontal)
		{
			return horizontal ? NAbilities.MoveX : NAbilities.MoveY;
		}
		#endregion

		internal NDocument m_Document;
		internal NNodeList m_Nodes = new NNodeList();
	}
	#endregion

	#region NBatchFormat
	/// <summary>
	/// Changes the text and styles of the nodes that have a style.
	/// </summary>
	public class NBatchFormat : NBatch
	{
		public NBatchFormat(NDocument document) : base(document)
		{
		}

		public NTransactionResult AlignTextHorizontally(HorzAlign align, bool single)
		{
			return ChangeText("Align text", delegate(NTextStyle style) { style.StringFormatStyle.HorzAlign = align; });
		}
		public NTransactionResult AlignTextVertically(VertAlign align, bool single)
		{
			return ChangeText("Align text", delegate(NTextStyle style) { style.StringFormatStyle.VertAlign = align; });
		}
		public NTransactionResult MakeBoldText(bool on, bool single)
		{
			return ChangeFontStyle("Bold", System.Drawing.FontStyle.Bold, on);
		}
		public NTransactionResult MakeItalicText(bool on, bool single)
		{
			return ChangeFontStyle("Italic", System.Drawing.FontStyle.Italic, on);
		}
		public NTransactionResult MakeUnderlinedText(bool on, bool single)
		{
			return ChangeFontStyle("Underline", System.Drawing.FontStyle.Underline, on);
		}
		public NTransactionResult ChangeFillStyle(NFillStyle style, bool single)
		{
			return ChangeStyle("Fill style", 0, style);
		}
		public NTransactionResult ChangeStrokeStyle(NStrokeStyle style, bool single)
		{
			return ChangeStyle("Stroke style", 1, style);
		}
		public NTransactionResult ChangeShadowStyle(NShadowStyle style, bool single)
		{
			return ChangeStyle("Shadow style", 2, style);
		}
		public NTransactionResult ChangeTextStyle(NTextStyle style, bool single)
		{
			return ChangeStyle("Text style", 3, style);
		}
		public NTransactionResult ChangeStartArrowheadStyle(NArrowheadStyle style, bool single)
		{
			return ChangeStyle("Start arrowhead style", 4, style);
		}
		public NTransactionResult ChangeEndArrowheadStyle(NArrowheadStyle style, bool single)
		{
			return ChangeStyle("End arrowhead style", 5, style);
		}
		public NTransactionResult ChangeBridgeStyle(NBridgeStyle style, bool single)
		{
			return ChangeStyle("Bridge style", 6, style);
		}
		public NTransactionResult ChangeInteractivityStyle(NInteractivityStyle style, bool single)
		{
			return ChangeStyle("Interactivity style", 7, style);
		}

		#region Implementation
		private NTransactionResult ChangeStyle(string description, int slot, object style)
		{
			return Run(description, true, delegate
			{
				foreach (INNode node in m_Nodes)
				{
					if (node is INStyleable)
						NStyle.Set((INStyleable)node, slot, style);
				}
			});
		}
		/// <summary>
		/// Gives each node a changed copy of the text style it shows.
		/// </summary>
		private NTransactionResult ChangeText(string description, Action<NTextStyle> change)
		{
			return Run(description, true, delegate
			{
				foreach (INNode node in m_Nodes)
				{
					INStyleable styleable = node as INStyleable;
					if (styleable == null)
						continue;
					NTextStyle style = (NTextStyle)styleable.ComposeTextStyle().Clone();
					change(style);
					NStyle.Set(styleable, 3, style);
				}
			});
		}
		private NTransactionResult ChangeFontStyle(string description, System.Drawing.FontStyle flag, bool on)
		{
			return ChangeText(description, delegate(NTextStyle style) { style.FontStyle.Style = on ? style.FontStyle.Style | flag : style.FontStyle.Style & ~flag; });
		}
		#endregion
	}
	#endregion

	#region NBatchAction
	/// <summary>
	/// Actions on connectors, and the interaction style and protection of shapes.
	/// </summary>
	public class NBatchAction : NBatch
	{
		public NBatchAction(NDocument document) : base(document)
		{
		}

		public bool CanReverse()
		{
			return Connectors().Count > 0;
		}
		/// <summary>
		/// Makes each connector run the other way.
		/// </summary>
		public NTransactionResult Reverse(bool single)
		{
			return Run("Reverse", CanReverse(), delegate
			{
				foreach (NConnector connector in Connectors())
					connector.Reverse();
			});
		}
		public bool CanReflex()
		{
			foreach (NConnector connector in Connectors())
			{
				if (connector.FromShape != null && connector.ToShape != connector.FromShape)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Makes each connector that starts at a shape loop back to it.
		/// </summary>
		public NTransactionResult Reflex(bool single)
		{
			return Run("Reflex", CanReflex(), delegate
			{
				foreach (NConnector connector in Connectors())
				{
					if (connector.FromShape != null)
						connector.m_ToShape = connector.FromShape;
				}
			});
		}
		public bool CanReroute()
		{
			return Connectors().Count > 0;
		}
		/// <summary>
		/// Routes each connector again: a free end that lies on a 2D shape is glued to it.
		/// </summary>
		public NTransactionResult Reroute(bool single)
		{
			return Run("Reroute", CanReroute(), delegate
			{
				foreach (NConnector connector in Connectors())
				{
					if (connector.m_FromShape == null)
						connector.m_FromShape = ShapeAt(connector.m_Start, connector);
					if (connector.m_ToShape == null)
						connector.m_ToShape = ShapeAt(connector.m_End, connector);
				}
			});
		}
		private NShape ShapeAt(NPointF point, NConnector connector)
		{
			NLayer layer = LayerOf(connector);
			foreach (INNode node in layer == null ? new NNodeList() : layer.m_Children)
			{
				NShape shape = node as NShape;
				NRectangleF b = shape == null || shape is NConnector ? NRectangleF.Empty : shape.Bounds;
				if (!b.IsEmpty && b.Contains(point))
					return shape;
			}
			return null;
		}
		public bool CanUpdateModelBounds()
		{
			return Shapes(NAbilities.None).Count > 0;
		}
		/// <summary>
		/// Makes each shape fit its bounds to its contents again from now on.
		/// </summary>
		public NTransactionResult UpdateModelBounds(bool single)
		{
			return Run("Update model bounds", CanUpdateModelBounds(), delegate
			{
				foreach (NShape shape in Shapes(NAbilities.None))
					shape.AutoUpdateModelBounds = true;
			});
		}
		public NTransactionResult ChangeInteractionStyle(InteractionStyleMask mask, bool single)
		{
			return Run("Interaction style", true, delegate
			{
				foreach (NShape shape in Shapes(NAbilities.None))
					shape.m_InteractionMask = mask;
			});
		}
		public NTransactionResult ChangeProtection(NAbilities protection, bool single)
		{
			return Run("Protection", true, delegate
			{
				foreach (NShape shape in Shapes(NAbilities.None))
					shape.Protection = protection;
			});
		}

		private ArrayList Connectors()
		{
			ArrayList connectors = new ArrayList();
			foreach (INNode node in m_Nodes)
			{
				if (node is NConnector)
					connectors.Add(node);
			}
			return connectors;
		}
	}
	#endregion

	#region NBatchLayout
	/// <summary>
	/// Aligns, sizes and spaces shapes, most of them relative to the anchor, which stays.
	/// </summary>
	public class NBatchLayout : NBatch
	{
		public NBatchLayout(NDocument document) : base(document)
		{
		}

		#region Align
		public bool CanAlignHorizontally(INNode anchor, bool single)
		{
			return HasOthers(anchor, NAbilities.MoveX);
		}
		public bool CanAlignVertically(INNode anchor, bool single)
		{
			return HasOthers(anchor, NAbilities.MoveY);
		}
		/// <summary>
		/// Moves the other shapes so that their left sides, centers or right sides line up with the anchor's.
		/// </summary>
		public NTransactionResult AlignHorizontally(INNode anchor, HorzAlign align, bool single)
		{
			return Align(anchor, true, (int)align, CanAlignHorizontally(anchor, single));
		}
		public NTransactionResult AlignVertically(INNode anchor, VertAlign align, bool single)
		{
			return Align(anchor, false, (int)align, CanAlignVertically(anchor, single));
		}
		private NTransactionResult Align(INNode anchor, bool horizontal, int align, bool canRun)
		{
			return Run("Align", canRun, delegate
			{
				NRectangleF a = ((NShape)anchor).Bounds;
				foreach (NShape shape in Others(anchor, Move(horizontal)))
				{
					NRectangleF b = shape.Bounds;
					float size = Size(b, horizontal);
					float pos = Pos(a, horizontal) + (Size(a, horizontal) - size) * align / 2;
					shape.Bounds = With(b, horizontal, pos, size);
				}
			});
		}
		#endregion

		#region Grid
		public bool CanAlignToGrid(NPointF origin, NSizeF cellSize, bool single)
		{
			return cellSize.Width > 0 && cellSize.Height > 0 && Shapes(NAbilities.MoveX | NAbilities.MoveY).Count > 0;
		}
		public bool CanSizeToGrid(NPointF origin, NSizeF cellSize, bool single)
		{
			return cellSize.Width > 0 && cellSize.Height > 0 && Shapes(NAbilities.ResizeX | NAbilities.ResizeY).Count > 0;
		}
		/// <summary>
		/// Moves the top left corner of each shape to the nearest grid point.
		/// </summary>
		public NTransactionResult AlignToGrid(NPointF origin, NSizeF cellSize, bool single)
		{
			return Run("Align to grid", CanAlignToGrid(origin, cellSize, single), delegate
			{
				foreach (NShape shape in Shapes(NAbilities.MoveX | NAbilities.MoveY))
				{
					NRectangleF b = shape.Bounds;
					shape.Bounds = new NRectangleF(Snap(b.X, origin.X, cellSize.Width), Snap(b.Y, origin.Y, cellSize.Height), b.Width, b.Height);
				}
			});
		}
		/// <summary>
		/// Makes the width and height of each shape a whole number of grid cells (at least one).
		/// </summary>
		public NTransactionResult SizeToGrid(NPointF origin, NSizeF cellSize, bool single)
		{
			return Run("Size to grid", CanSizeToGrid(origin, cellSize, single), delegate
			{
				foreach (NShape shape in Shapes(NAbilities.ResizeX | NAbilities.ResizeY))
				{
					NRectangleF b = shape.Bounds;
					shape.Bounds = new NRectangleF(b.X, b.Y, Math.Max(cellSize.Width, Snap(b.Width, 0, cellSize.Width)), Math.Max(cellSize.Height, Snap(b.Height, 0, cellSize.Height)));
				}
			});
		}
		private static float Snap(float value, float origin, float cell)
		{
			return origin + (float)Math.Round((value - origin) / cell) * cell;
		}
		#endregion

		#region Same size
		public bool CanMakeSameWidth(INNode anchor, bool single)
		{
			return HasOthers(anchor, NAbilities.ResizeX);
		}
		public bool CanMakeSameHeight(INNode anchor, bool single)
		{
			return HasOthers(anchor, NAbilities.ResizeY);
		}
		public bool CanMakeSameSize(INNode anchor, bool single)
		{
			return HasOthers(anchor, NAbilities.ResizeX | NAbilities.ResizeY);
		}
		/// <summary>
		/// Gives the other shapes the anchor's width; their left sides stay.
		/// </summary>
		public NTransactionResult MakeSameWidth(INNode anchor, bool single)
		{
			return MakeSame(anchor, true, false, CanMakeSameWidth(anchor, single));
		}
		public NTransactionResult MakeSameHeight(INNode anchor, bool single)
		{
			return MakeSame(anchor, false, true, CanMakeSameHeight(anchor, single));
		}
		public NTransactionResult MakeSameSize(INNode anchor, bool single)
		{
			return MakeSame(anchor, true, true, CanMakeSameSize(anchor, single));
		}
		private NTransactionResult MakeSame(INNode anchor, bool width, bool height, bool canRun)
		{
			return Run("Make same size", canRun, delegate
			{
				NRectangleF a = ((NShape)anchor).Bounds;
				NAbilities resize = (width ? NAbilities.ResizeX : 0) | (height ? NAbilities.ResizeY : 0);
				foreach (NShape shape in Others(anchor, resize))
				{
					NRectangleF b = shape.Bounds;
					shape.Bounds = new NRectangleF(b.X, b.Y, width ? a.Width : b.Width, height ? a.Height : b.Height);
				}
			});
		}
		#endregion

		#region Spacing
		public bool CanMakeHorizontalSpacingEqual()
		{
			return Shapes(NAbilities.MoveX).Count > 2;
		}
		public bool CanMakeVerticalSpacingEqual()
		{
			return Shapes(NAbilities.MoveY).Count > 2;
		}
		/// <summary>
		/// Keeps the first and last shapes (from left to right) and spaces the others between them with equal gaps.
		/// </summary>
		public NTransactionResult MakeHorizontalSpacingEqual()
		{
			return MakeSpacingEqual(true, CanMakeHorizontalSpacingEqual());
		}
		public NTransactionResult MakeVerticalSpacingEqual()
		{
			return MakeSpacingEqual(false, CanMakeVerticalSpacingEqual());
		}
		public bool CanIncreaseHorizontalSpacing(INNode anchor, float step)
		{
			return CanSpace(anchor, true);
		}
		public bool CanIncreaseVerticalSpacing(INNode anchor, float step)
		{
			return CanSpace(anchor, false);
		}
		public bool CanDecreaseHorizontalSpacing(INNode anchor, float step)
		{
			return CanSpace(anchor, true);
		}
		public bool CanDecreaseVerticalSpacing(INNode anchor, float step)
		{
			return CanSpace(anchor, false);
		}
		public bool CanRemoveHorizontalSpacing(INNode anchor)
		{
			return CanSpace(anchor, true);
		}
		public bool CanRemoveVerticalSpacing(INNode anchor)
		{
			return CanSpace(anchor, false);
		}
		/// <summary>
		/// Widens each gap between neighbours (from left to right) by the step; the anchor stays.
		/// </summary>
		public NTransactionResult IncreaseHorizontalSpacing(INNode anchor, float step)
		{
			return Space(anchor, true, step, false);
		}
		public NTransactionResult IncreaseVerticalSpacing(INNode anchor, float step)
		{
			return Space(anchor, false, step, false);
		}
		public NTransactionResult DecreaseHorizontalSpacing(INNode anchor, float step)
		{
			return Space(anchor, true, -step, false);
		}
		public NTransactionResult DecreaseVerticalSpacing(INNode anchor, float step)
		{
			return Space(anchor, false, -step, false);
		}
		/// <summary>
		/// Places the shapes side by side with no gaps; the anchor stays.
		/// </summary>
		public NTransactionResult RemoveHorizontalSpacing(INNode anchor)
		{
			return Space(anchor, true, 0, true);
		}
		public NTransactionResult RemoveVerticalSpacing(INNode anchor)
		{
			return Space(anchor, false, 0, true);
		}

		private bool CanSpace(INNode anchor, bool horizontal)
		{
			return HasOthers(anchor, Move(horizontal));
		}
		private NTransactionResult MakeSpacingEqual(bool horizontal, bool canRun)
		{
			return Run("Make spacing equal", canRun, delegate
			{
				ArrayList shapes = Sorted(Shapes(Move(horizontal)), horizontal);
				NRectangleF first = ((NShape)shapes[0]).Bounds;
				NRectangleF last = ((NShape)shapes[shapes.Count - 1]).Bounds;
				float sizes = 0;
				foreach (NShape shape in shapes)
					sizes += Size(shape.Bounds, horizontal);
				float gap = (Pos(last, horizontal) + Size(last, horizontal) - Pos(first, horizontal) - sizes) / (shapes.Count - 1);
				float pos = Pos(first, horizontal);
				foreach (NShape shape in shapes)
				{
					float size = Size(shape.Bounds, horizontal);
					shape.Bounds = With(shape.Bounds, horizontal, pos, size);
					pos += size + gap;
				}
			});
		}
		/// <summary>
		/// Moves the shapes so that each gap changes by the step (or becomes 0 when removing); the anchor stays.
		/// </summary>
		private NTransactionResult Space(INNode anchor, bool horizontal, float step, bool remove)
		{
			return Run("Spacing", CanSpace(anchor, horizontal), delegate
			{
				ArrayList shapes = Others(anchor, Move(horizontal));
				shapes.Add(anchor);
				shapes = Sorted(shapes, horizontal);
				float[] moves = new float[shapes.Count];
				for (int i = 1; i < shapes.Count; i++)
				{
					NRectangleF prev = ((NShape)shapes[i - 1]).Bounds;
					float gap = Pos(((NShape)shapes[i]).Bounds, horizontal) - Pos(prev, horizontal) - Size(prev, horizontal);
					moves[i] = moves[i - 1] + (remove ? -gap : step);
				}
				float anchorMove = moves[shapes.IndexOf(anchor)];
				for (int i = 0; i < shapes.Count; i++)
				{
					NRectangleF b = ((NShape)shapes[i]).Bounds;
					((NShape)shapes[i]).Bounds = With(b, horizontal, Pos(b, horizontal) + moves[i] - anchorMove, Size(b, horizontal));
				}
			});
		}
		private static ArrayList Sorted(ArrayList shapes, bool horizontal)
		{
			ArrayList sorted = new ArrayList(shapes);
			sorted.Sort(new NPositionComparer(horizontal));
			return sorted;
		}
		private class NPositionComparer : IComparer
		{
			public NPositionComparer(bool horizontal)
			{
				m_Horizontal = horizontal;
			}
			public int Compare(object x, object y)
			{
				return Pos(((NShape)x).Bounds, m_Horizontal).CompareTo(Pos(((NShape)y).Bounds, m_Horizontal));
			}
			private bool m_Horizontal;
		}
		#endregion

		#region Center
		public bool CanCenterInDocumentHorizontally(bool single)
		{
			return m_Document is NDrawingDocument && Shapes(NAbilities.MoveX).Count > 0;
		}
		public bool CanCenterInDocumentVertically(bool single)
		{
			return m_Document is NDrawingDocument && Shapes(NAbilities.MoveY).Count > 0;
		}
		/// <summary>
		/// Moves the shapes together so that the middle of their bounds is the middle of the page.
		/// </summary>
		public NTransactionResult CenterInDocumentHorizontally(bool single)
		{
			return Center(true, CanCenterInDocumentHorizontally(single));
		}
		public NTransactionResult CenterInDocumentVertically(bool single)
		{
			return Center(false, CanCenterInDocumentVertically(single));
		}
		private NTransactionResult Center(bool horizontal, bool canRun)
		{
			return Run("Center in document", canRun, delegate
			{
				ArrayList shapes = Shapes(Move(horizontal));
				NRectangleF page = ((NDrawingDocument)m_Document).Bounds;
				NRectangleF union = Union(shapes);
				float d = Pos(page, horizontal) + Size(page, horizontal) / 2 - Pos(union, horizontal) - Size(union, horizontal) / 2;
				foreach (NShape shape in shapes)
				{
					NRectangleF b = shape.Bounds;
					shape.Bounds = With(b, horizontal, Pos(b, horizontal) + d, Size(b, horizontal));
				}
			});
		}
		#endregion
	}
	#endregion

	#region NBatchTransform
	/// <summary>
	/// Rotates and flips the shapes together around the middle of their bounds.
	/// </summary>
	public class NBatchTransform : NBatch
	{
		public NBatchTransform(NDocument document) : base(document)
		{
		}

		public bool CanRotate(float angle, bool single)
		{
			return angle % 360 != 0 && Shapes(NAbilities.Rotate).Count > 0;
		}
		public bool CanFlipHorizontally(bool single)
		{
			return Shapes(NAbilities.MoveX).Count > 0;
		}
		public bool CanFlipVertically(bool single)
		{
			return Shapes(NAbilities.MoveY).Count > 0;
		}
		/// <summary>
		/// Turns each shape by the angle (degrees, clockwise) and moves its pin point around the middle.
		/// </summary>
		public NTransactionResult Rotate(float angle, bool single)
		{
			return Run("Rotate", CanRotate(angle, single), delegate
			{
				ArrayList shapes = Shapes(NAbilities.Rotate);
				NPointF c = Union(shapes).Center;
				double a = angle * Math.PI / 180;
				foreach (NShape shape in shapes)
				{
					NPointF p = shape.PinPoint;
					float dx = p.X - c.X, dy = p.Y - c.Y;
					shape.Reposition(CoordinateSystem.Page, new NPointF(c.X + (float)(dx * Math.Cos(a) - dy * Math.Sin(a)), c.Y + (float)(dx * Math.Sin(a) + dy * Math.Cos(a))));
					shape.Angle = Snap(((shape.Angle + angle) % 360 + 360) % 360);
				}
			});
		}
		/// <summary>
		/// The angle rounded to the nearest multiple of the snap angle, when one is set.
		/// </summary>
		private float Snap(float angle)
		{
			return m_SnapAngle <= 0 ? angle : (float)Math.Round(angle / m_SnapAngle) * m_SnapAngle % 360;
		}
		/// <summary>
		/// Mirrors the shapes' places left to right.
		/// </summary>
		public NTransactionResult FlipHorizontally(bool single)
		{
			return Flip(true, CanFlipHorizontally(single));
		}
		public NTransactionResult FlipVertically(bool single)
		{
			return Flip(false, CanFlipVertically(single));
		}
		private NTransactionResult Flip(bool horizontal, bool canRun)
		{
			return Run("Flip", canRun, delegate
			{
				ArrayList shapes = Shapes(Move(horizontal));
				NRectangleF union = Union(shapes);
				float axis = 2 * Pos(union, horizontal) + Size(union, horizontal);
				foreach (NShape shape in shapes)
				{
					NConnector connector = shape as NConnector;
					if (connector != null)
					{
						connector.m_Start = Mirror(connector.m_Start, horizontal, axis);
						connector.m_End = Mirror(connector.m_End, horizontal, axis);
						continue;
					}
					NRectangleF b = shape.Bounds;
					shape.Bounds = With(b, horizontal, axis - Pos(b, horizontal) - Size(b, horizontal), Size(b, horizontal));
					shape.Angle = (360 - shape.Angle) % 360;
				}
			});
		}
		private static NPointF Mirror(NPointF p, bool horizontal, float axis)
		{
			return horizontal ? new NPointF(axis - p.X, p.Y) : new NPointF(p.X, axis - p.Y);
		}

		/// <summary>
		/// The step (degrees) the rotated angles snap to; 0 leaves them as they come.
		/// </summary>
		internal float m_SnapAngle;
	}
	#endregion

	#region NBatchTranslate
	/// <summary>
	/// Moves the shapes together.
	/// </summary>
	public class NBatchTranslate : NBatch
	{
		public NBatchTranslate(NDocument document) : base(document)
		{
		}

		public bool CanTranslate(float dx, float dy, bool single, bool snap)
		{
			NAbilities move = (dx != 0 ? NAbilities.MoveX : 0) | (dy != 0 ? NAbilities.MoveY : 0);
			return move != 0 && Shapes(move).Count > 0 && Shapes(move).Count == Shapes(NAbilities.None).Count;
		}
		/// <summary>
		/// Moves the shapes the distance to the north (up), south, east (right) or west.
		/// </summary>
		public NTransactionResult Translate(CompassDirection direction, float distance, bool single, bool snap)
		{
			float dx = direction == CompassDirection.E ? distance : direction == CompassDirection.W ? -distance : 0;
			float dy = direction == CompassDirection.S ? distance : direction == CompassDirection.N ? -distance : 0;
			return Run("Nudge", CanTranslate(dx, dy, single, snap), delegate
			{
				foreach (NShape shape in Shapes(NAbilities.None))
				{
					NRectangleF b = shape.Bounds;
					b.Translate(dx, dy);
					shape.Bounds = b;
				}
			});
		}
	}
	#endregion

	#region NBatchReorder
	/// <summary>
	/// Changes the z-order of the shapes in their layers.
	/// </summary>
	public class NBatchReorder : NBatch
	{
		public NBatchReorder(NDocument document) : base(document)
		{
		}

		/// <summary>
		/// Whether a shape has an unselected shape above it.
		/// </summary>
		public bool CanBringForward(bool single)
		{
			return CanStep(1);
		}
		public bool CanSendBackward(bool single)
		{
			return CanStep(-1);
		}
		/// <summary>
		/// Moves the shapes above all others, keeping their order.
		/// </summary>
		public NTransactionResult BringToFront(bool single)
		{
			return Run("Bring to front", CanStep(1), delegate { MoveToEnd(true); });
		}
		public NTransactionResult SendToBack(bool single)
		{
			return Run("Send to back", CanStep(-1), delegate { MoveToEnd(false); });
		}
		/// <summary>
		/// Moves each shape one place up, over its unselected neighbour.
		/// </summary>
		public NTransactionResult BringForward(bool single)
		{
			return Run("Bring forward", CanStep(1), delegate { Step(1); });
		}
		public NTransactionResult SendBackward(bool single)
		{
			return Run("Send backward", CanStep(-1), delegate { Step(-1); });
		}

		private bool CanStep(int direction)
		{
			foreach (NShape shape in Shapes(NAbilities.None))
			{
				NLayer layer = LayerOf(shape);
				if (layer == null)
					continue;
				for (int i = layer.IndexOf(shape) + direction; i >= 0 && i < layer.m_Children.Count; i += direction)
				{
					if (!m_Nodes.Contains(layer.m_Children[i]))
						return true;
				}
			}
			return false;
		}
		private void Step(int direction)
		{
			ArrayList shapes = Shapes(NAbilities.None);
			if (direction > 0)
				shapes.Reverse();
			foreach (NShape shape in shapes)
			{
				NLayer layer = LayerOf(shape);
				int index = layer == null ? -1 : layer.IndexOf(shape);
				if (index < 0 || index + direction < 0 || index + direction >= layer.m_Children.Count || m_Nodes.Contains(layer.m_Children[index + direction]))
					continue;
				layer.RemoveChild(shape);
				layer.InsertChild(index + direction, shape);
			}
		}
		private void MoveToEnd(bool front)
		{
			ArrayList shapes = Shapes(NAbilities.None);
			if (!front)
				shapes.Reverse();
			foreach (NShape shape in shapes)
			{
				NLayer layer = LayerOf(shape);
				if (layer == null)
					continue;
				layer.RemoveChild(shape);
				layer.InsertChild(front ? layer.m_Children.Count : 0, shape);
			}
		}
	}
	#endregion

	#region NBatchGroup, NBatchUngroup, NBatchCompose, NBatchDecompose
	/// <summary>
	/// Puts the shapes of a layer into one new group, where the topmost of them was.
	/// </summary>
	public class NBatchGroup : NBatch
	{
		public NBatchGroup(NDocument document) : base(document)
		{
		}
		public bool CanGroup(NLayer layer, bool single)
		{
			return InLayer(this, layer).Count > 1;
		}
		public NTransactionResult Group(NLayer layer, bool single, out NGroup group)
		{
			NGroup newGroup = new NGroup();
			group = newGroup;
			return Run("Group", CanGroup(layer, single), delegate { Join(this, layer, newGroup); });
		}

		/// <summary>
		/// The shapes of the batch that are children of the layer, back to front.
		/// </summary>
		internal static ArrayList InLayer(NBatch batch, NLayer layer)
		{
			ArrayList shapes = new ArrayList();
			foreach (INNode node in layer.m_Children)
			{
				if (node is NShape && batch.m_Nodes.Contains(node) && (((NShape)node).Protection & NAbilities.Select) == 0)
					shapes.Add(node);
			}
			return shapes;
		}
		internal static void Join(NBatch batch, NLayer layer, NGroup group)
		{
			ArrayList shapes = InLayer(batch, layer);
			int index = layer.IndexOf((INNode)shapes[shapes.Count - 1]) - shapes.Count + 1;
			foreach (NShape shape in shapes)
			{
				layer.RemoveChild(shape);
				group.AddShape(shape);
			}
			layer.InsertChild(index, group);
		}
		/// <summary>
		/// Puts the shapes of the groups of a kind back into the layer where each group was.
		/// </summary>
		internal static NNodeList Split(NBatch batch, NLayer layer, bool composites)
		{
			NNodeList shapes = new NNodeList();
			foreach (NShape shape in InLayer(batch, layer))
			{
				NGroup group = shape as NGroup;
				if (group == null || (group is NCompositeShape) != composites)
					continue;
				int index = layer.IndexOf(group);
				layer.RemoveChild(group);
				foreach (NShape child in group.m_Shapes)
				{
					child.m_Parent = null;
					layer.InsertChild(index++, child);
					shapes.Add(child);
				}
			}
			return shapes;
		}
	}
	public class NBatchUngroup : NBatch
	{
		public NBatchUngroup(NDocument document) : base(document)
		{
		}
		public bool CanUngroup(NLayer layer, bool single)
		{
			return Count(this, layer, false) > 0;
		}
		public NTransactionResult Ungroup(NLayer layer, bool single, out NNodeList shapes)
		{
			NNodeList result = new NNodeList();
			NTransactionResult transaction = Run("Ungroup", CanUngroup(layer, single), delegate { result = NBatchGroup.Split(this, layer, false); });
			shapes = result;
			return transaction;
		}
		/// <summary>
		/// How many groups (or composite shapes) of the batch are in the layer.
		/// </summary>
		internal static int Count(NBatch batch, NLayer layer, bool composites)
		{
			int count = 0;
			foreach (NShape shape in NBatchGroup.InLayer(batch, layer))
			{
				if (shape is NGroup && (shape is NCompositeShape) == composites)
					count++;
			}
			return count;
		}
	}
	/// <summary>
	/// Composes the shapes of a layer into one composite shape.
	/// </summary>
	public class NBatchCompose : NBatch
	{
		public NBatchCompose(NDocument document) : base(document)
		{
		}
		public bool CanCompose(NLayer layer, bool single)
		{
			return NBatchGroup.InLayer(this, layer).Count > 1;
		}
		public NTransactionResult Compose(NLayer layer, bool single, out NCompositeShape composite)
		{
			NCompositeShape newComposite = new NCompositeShape();
			composite = newComposite;
			return Run("Compose", CanCompose(layer, single), delegate { NBatchGroup.Join(this, layer, newComposite); });
		}
	}
	public class NBatchDecompose : NBatch
	{
		public NBatchDecompose(NDocument document) : base(document)
		{
		}
		public bool CanDecompose(NLayer layer, bool single)
		{
			return NBatchUngroup.Count(this, layer, true) > 0;
		}
		public NTransactionResult Decompose(NLayer layer, bool single, out NNodeList shapes)
		{
			NNodeList result = new NNodeList();
			NTransactionResult transaction = Run("Decompose", CanDecompose(layer, single), delegate { result = NBatchGroup.Split(this, layer, true); });
			shapes = result;
			return transaction;
		}
	}
	#endregion

	#region NBatchDelete
	/// <summary>
	/// Removes the nodes from their layers.
	/// </summary>
	public class NBatchDelete : NBatch
	{
		public NBatchDelete(NDocument document) : base(document)
		{
		}
		public bool CanDelete(bool single)
		{
			return Deletable().Count > 0;
		}
		public NTransactionResult Delete(bool single)
		{
			return Run("Delete", CanDelete(single), delegate
			{
				foreach (INNode node in Deletable())
					LayerOf(node).RemoveChild(node);
			});
		}
		private ArrayList Deletable()
		{
			ArrayList nodes = new ArrayList();
			foreach (INNode node in m_Nodes)
			{
				NShape shape = node as NShape;
				if (LayerOf(node) != null && (shape == null || (shape.Protection & NAbilities.Delete) == 0))
					nodes.Add(node);
			}
			return nodes;
		}
	}
	#endregion
}
