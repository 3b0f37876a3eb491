// Stand-in for the diagram engine's shapes (Nevron.Diagram), not the real one.
// Only the members the diagram layouts call: a shape has bounds, a pin point at their center and
// a protection; a connector links two shapes and spans their pin points. Bounds changes are
// recorded by the document's open transaction.
using System;
using System.Collections;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	#region NShape
	/// <summary>
	/// A shape of a document.
	/// </summary>
	public class NShape : INNode, INBoundable
	{
		public NShape()
		{
		}
		public NShape(float x, float y, float width, float height)
		{
			m_Bounds = new NRectangleF(x, y, width, height);
		}

		#region Properties
		/// <summary>
		/// The bounds in page coordinates.
		/// </summary>
		public virtual NRectangleF Bounds
		{
			get { return m_Bounds; }
			set
			{
				if (m_Document != null)
					m_Document.RecordBounds(this);
				m_Bounds = value;
			}
		}
		/// <summary>
		/// The point the shape is placed by: the center of its bounds.
		/// </summary>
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
		#endregion

		#region Fields
		internal NRectangleF m_Bounds;
		internal NAbilities m_Protection;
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
	/// A connector from one shape to another; its bounds span the pin points of both.
	/// </summary>
	public class NConnector : NShape
	{
		public NConnector(NShape fromShape, NShape toShape)
		{
			m_FromShape = fromShape;
			m_ToShape = toShape;
			fromShape.m_Connectors.Add(this);
			toShape.m_Connectors.Add(this);
		}

		public override NRectangleF Bounds
		{
			get
			{
				NPointF a = m_FromShape.PinPoint;
				NPointF b = m_ToShape.PinPoint;
				return new NRectangleF(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
			}
		}
		public NShape FromShape
		{
			get { return m_FromShape; }
		}
		public NShape ToShape
		{
			get { return m_ToShape; }
		}

		internal NShape m_FromShape;
		internal NShape m_ToShape;
	}
	#endregion
}
