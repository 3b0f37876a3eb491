// Stand-in for the diagram engine's shapes (Nevron.Diagram), not the real one.
// Only the members the diagram layouts and components call: a shape has a name, a text, bounds,
// a rotation angle, a protection, an interaction style and its own styles; a connector links two
// shapes (or two free points) and spans its ends; a group holds shapes and its bounds are theirs;
// a composite shape is a group that shows as one shape; a master is a library item. A shape saves
// and restores its state for the document's history and copies itself for the clipboard.
using System;
using System.Collections;
using System.ComponentModel;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region Interfaces
	public interface INDiagramElement : INNode
	{
	}
	public interface INTransformable
	{
	}
	public interface INZOrderable
	{
	}
	/// <summary>
	/// A 1D shape whose path can be routed again.
	/// </summary>
	public interface INRoutableShape
	{
	}
	/// <summary>
	/// A 1D shape that can loop back onto the shape it starts from.
	/// </summary>
	public interface INReflexiveShape
	{
	}
	#endregion

	#region NModel
	/// <summary>
	/// An element of a drawing that has a place in it.
	/// </summary>
	public abstract class NModel : INDiagramElement
	{
	}
	#endregion

	#region NShape
	/// <summary>
	/// A shape of a document.
	/// </summary>
	public class NShape : NModel, INBoundable, INStyleable, INTransformable, INZOrderable
	{
		public NShape()
		{
		}
		public NShape(float x, float y, float width, float height)
		{
			m_Bounds = new NRectangleF(x, y, width, height);
		}

		#region Properties
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		/// <summary>
		/// The bounds in page coordinates.
		/// </summary>
		[Browsable(false)]
		public virtual NRectangleF Bounds
		{
			get { return m_Bounds; }
			set { m_Bounds = value; }
		}
		public float Left
		{
			get { return Bounds.X; }
		}
		public float Top
		{
			get { return Bounds.Y; }
		}
		public float Width
		{
			get { return Bounds.Width; }
		}
		public float Height
		{
			get { return Bounds.Height; }
		}
		/// <summary>
		/// The rotation around the pin point in degrees.
		/// </summary>
		public float Angle
		{
			get { return m_Angle; }
			set { m_Angle = value; }
		}
		/// <summary>
		/// The point the shape is placed by: the center of its bounds.
		/// </summary>
		[Browsable(false)]
		public NPointF PinPoint
		{
			get { return Bounds.Center; }
		}
		/// <summary>
		/// The actions that may not be done on the shape.
		/// </summary>
		public NAbilities Protection
		{
			get { return m_Protection; }
			set { m_Protection = value; }
		}
		/// <summary>
		/// The protection of the groups the shape is in.
		/// </summary>
		[Browsable(false)]
		public NAbilities InheritedProtection
		{
			get { return m_Parent == null ? NAbilities.None : m_Parent.Protection | m_Parent.InheritedProtection; }
		}
		[Browsable(false)]
		public NInteractionStyle InteractionStyle
		{
			get { return new NInteractionStyle(m_InteractionMask); }
			set { m_InteractionMask = value.Mask; }
		}
		public bool AutoUpdateModelBounds
		{
			get { return m_AutoUpdateModelBounds; }
			set { m_AutoUpdateModelBounds = value; }
		}
		#endregion

		#region INStyleable
		public NStyle Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}
		[Browsable(false)]
		public INStyleable ParentStyleable
		{
			get { return m_Parent != null ? (INStyleable)m_Parent : m_Document as INStyleable; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Moves the shape so that its pin point is at the location.
		/// </summary>
		public void Reposition(CoordinateSystem system, NPointF location)
		{
			NRectangleF bounds = Bounds;
			NPointF pin = PinPoint;
			bounds.Translate(location.X - pin.X, location.Y - pin.Y);
			Bounds = bounds;
		}
		public override string ToString()
		{
			return m_Name != null ? m_Name : GetType().Name;
		}
		/// <summary>
		/// A copy of the shape that belongs to no document.
		/// </summary>
		public virtual NShape CloneShape()
		{
			NShape clone = (NShape)MemberwiseClone();
			clone.m_Document = null;
			clone.m_Parent = null;
			clone.m_Connectors = new ArrayList();
			return clone;
		}
		/// <summary>
		/// The connectors of the shape's document that start or end at it; for a shape in no
		/// document, the connectors made for it.
		/// </summary>
		internal ArrayList Connectors
		{
			get
			{
				if (m_Document == null)
					return m_Connectors;
				ArrayList connectors = new ArrayList();
				foreach (NLayer layer in m_Document.Layers)
				{
					foreach (INNode node in layer.m_Children)
					{
						NConnector connector = node as NConnector;
						if (connector != null && (connector.FromShape == this || connector.ToShape == this))
							connectors.Add(connector);
					}
				}
				return connectors;
			}
		}
		internal virtual void SetDocument(NDocument document)
		{
			m_Document = document;
		}
		/// <summary>
		/// A copy of the shape's state for the history.
		/// </summary>
		internal virtual NShape SaveState()
		{
			return (NShape)MemberwiseClone();
		}
		internal virtual void RestoreState(NShape state)
		{
			m_Name = state.m_Name;
			m_Text = state.m_Text;
			m_Bounds = state.m_Bounds;
			m_Angle = state.m_Angle;
			m_Protection = state.m_Protection;
			m_InteractionMask = state.m_InteractionMask;
			m_AutoUpdateModelBounds = state.m_AutoUpdateModelBounds;
			m_Style = state.m_Style;
			m_Parent = state.m_Parent;
		}
		/// <summary>
		/// Places a rectangle that lies in one rectangle at the same relative place in another.
		/// </summary>
		internal static NRectangleF Map(NRectangleF r, NRectangleF from, NRectangleF to)
		{
			float sx = from.Width == 0 ? 1 : to.Width / from.Width;
			float sy = from.Height == 0 ? 1 : to.Height / from.Height;
			return new NRectangleF(to.X + (r.X - from.X) * sx, to.Y + (r.Y - from.Y) * sy, r.Width * sx, r.Height * sy);
		}
		#endregion

		#region Fields
		internal string m_Name;
		internal string m_Text = "";
		internal NRectangleF m_Bounds;
		internal float m_Angle;
		internal NAbilities m_Protection;
		internal InteractionStyleMask m_InteractionMask = InteractionStyleMask.All;
		internal bool m_AutoUpdateModelBounds = true;
		internal NStyle m_Style;
		internal NGroup m_Parent;
		internal NDocument m_Document;
		/// <summary>
		/// The connectors that start or end at the shape.
		/// </summary>
		internal ArrayList m_Connectors = new ArrayList();
		#endregion
	}
	#endregion

	#region NConnector
	/// <summary>
	/// A 1D shape from one shape to another, or between two free points; its bounds span its ends.
	/// </summary>
	public class NConnector : NShape, INRoutableShape, INReflexiveShape
	{
		public NConnector(NShape fromShape, NShape toShape)
		{
			m_FromShape = fromShape;
			m_ToShape = toShape;
			fromShape.m_Connectors.Add(this);
			toShape.m_Connectors.Add(this);
		}
		public NConnector(NPointF start, NPointF end)
		{
			m_Start = start;
			m_End = end;
		}

		[Browsable(false)]
		public override NRectangleF Bounds
		{
			get
			{
				NPointF a = StartPoint;
				NPointF b = EndPoint;
				return new NRectangleF(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
			}
			set
			{
				NRectangleF from = Bounds;
				m_Start = MapPoint(m_Start, from, value);
				m_End = MapPoint(m_End, from, value);
			}
		}
		[Browsable(false)]
		public NShape FromShape
		{
			get { return m_FromShape; }
		}
		[Browsable(false)]
		public NShape ToShape
		{
			get { return m_ToShape; }
		}
		/// <summary>
		/// The start: the pin point of the shape it starts from, or its free point.
		/// </summary>
		public NPointF StartPoint
		{
			get { return m_FromShape != null ? m_FromShape.PinPoint : m_Start; }
		}
		public NPointF EndPoint
		{
			get { return m_ToShape != null ? m_ToShape.PinPoint : m_End; }
		}

		/// <summary>
		/// Makes the end the start and the start the end.
		/// </summary>
		public void Reverse()
		{
			NShape shape = m_FromShape;
			m_FromShape = m_ToShape;
			m_ToShape = shape;
			NPointF point = m_Start;
			m_Start = m_End;
			m_End = point;
		}
		/// <summary>
		/// Frees the ends from their shapes, keeping them where they are.
		/// </summary>
		public override NShape CloneShape()
		{
			NConnector clone = (NConnector)base.CloneShape();
			clone.m_Start = StartPoint;
			clone.m_End = EndPoint;
			clone.m_FromShape = null;
			clone.m_ToShape = null;
			return clone;
		}
		internal override void RestoreState(NShape state)
		{
			base.RestoreState(state);
			NConnector connector = (NConnector)state;
			m_FromShape = connector.m_FromShape;
			m_ToShape = connector.m_ToShape;
			m_Start = connector.m_Start;
			m_End = connector.m_End;
		}
		private static NPointF MapPoint(NPointF p, NRectangleF from, NRectangleF to)
		{
			NRectangleF r = Map(new NRectangleF(p.X, p.Y, 0, 0), from, to);
			return new NPointF(r.X, r.Y);
		}

		internal NShape m_FromShape;
		internal NShape m_ToShape;
		internal NPointF m_Start;
		internal NPointF m_End;
	}
	#endregion

	#region NGroup
	/// <summary>
	/// Shapes taken together; the group's bounds are theirs, and new bounds move and size them.
	/// </summary>
	public class NGroup : NShape
	{
		[Browsable(false)]
		public NNodeList Shapes
		{
			get { return m_Shapes; }
		}
		[Browsable(false)]
		public override NRectangleF Bounds
		{
			get
			{
				NRectangleF bounds = NRectangleF.Empty;
				for (int i = 0; i < m_Shapes.Count; i++)
				{
					NRectangleF b = ((NShape)m_Shapes[i]).Bounds;
					bounds = i == 0 ? b : NRectangleF.Union(bounds, b);
				}
				return bounds;
			}
			set
			{
				NRectangleF from = Bounds;
				foreach (NShape shape in m_Shapes)
					shape.Bounds = Map(shape.Bounds, from, value);
			}
		}
		/// <summary>
		/// Puts a shape in the group.
		/// </summary>
		public void AddShape(NShape shape)
		{
			m_Shapes.Add(shape);
			shape.m_Parent = this;
			shape.SetDocument(m_Document);
		}
		public override NShape CloneShape()
		{
			NGroup clone = (NGroup)base.CloneShape();
			clone.m_Shapes = new NNodeList();
			foreach (NShape shape in m_Shapes)
				clone.AddShape(shape.CloneShape());
			return clone;
		}
		internal override void SetDocument(NDocument document)
		{
			base.SetDocument(document);
			foreach (NShape shape in m_Shapes)
				shape.SetDocument(document);
		}
		internal override NShape SaveState()
		{
			NGroup state = (NGroup)base.SaveState();
			state.m_Shapes = new NNodeList();
			foreach (INNode node in m_Shapes)
				state.m_Shapes.Add(node);
			return state;
		}
		internal override void RestoreState(NShape state)
		{
			base.RestoreState(state);
			m_Shapes = new NNodeList();
			foreach (INNode node in ((NGroup)state).m_Shapes)
				m_Shapes.Add(node);
		}

		internal NNodeList m_Shapes = new NNodeList();
	}
	#endregion

	#region NCompositeShape
	/// <summary>
	/// Shapes composed into one shape: drawn as one outline, selected and styled as one.
	/// </summary>
	public class NCompositeShape : NGroup
	{
	}
	#endregion

	#region NMaster
	/// <summary>
	/// An item of a library: named shapes that a drop or paste copies into a drawing.
	/// </summary>
	public class NMaster : NModel
	{
		public NMaster()
		{
		}
		public NMaster(string name, NShape shape)
		{
			m_Name = name;
			m_Shapes.Add(shape);
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		[Browsable(false)]
		public NNodeList Shapes
		{
			get { return m_Shapes; }
		}
		public override string ToString()
		{
			return m_Name;
		}

		internal string m_Name;
		internal NNodeList m_Shapes = new NNodeList();
	}
	#endregion
}
