// Stand-in for the diagram engine's geometry library (Nevron.GraphicsCore), not the real one.
// Only the members the diagram layouts call: float points, sizes and rectangles that translate,
// inflate and unite as plain arithmetic.
using System;

namespace Nevron.GraphicsCore
{
	#region NPointF
	/// <summary>
	/// A point with float coordinates (properties, so that a property grid can edit them).
	/// </summary>
	[Serializable]
	public struct NPointF
	{
		public NPointF(float x, float y)
		{
			m_X = x;
			m_Y = y;
		}

		public float X
		{
			get { return m_X; }
			set { m_X = value; }
		}
		public float Y
		{
			get { return m_Y; }
			set { m_Y = value; }
		}

		/// <summary>
		/// Moves the point by dx and dy.
		/// </summary>
		public void Translate(float dx, float dy)
		{
			m_X += dx;
			m_Y += dy;
		}

		public override string ToString()
		{
			return "{X=" + m_X + ", Y=" + m_Y + "}";
		}

		public static readonly NPointF Empty = new NPointF(0, 0);

		private float m_X;
		private float m_Y;
	}
	#endregion

	#region NSizeF
	/// <summary>
	/// A size with float width and height.
	/// </summary>
	[Serializable]
	public struct NSizeF
	{
		public NSizeF(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public static readonly NSizeF Empty = new NSizeF(0, 0);

		public float Width;
		public float Height;
	}
	#endregion

	#region NRectangleF
	/// <summary>
	/// A rectangle with float location and size.
	/// </summary>
	[Serializable]
	public struct NRectangleF
	{
		public NRectangleF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		#region Properties
		public float Right
		{
			get { return X + Width; }
		}
		public float Bottom
		{
			get { return Y + Height; }
		}
		public NPointF Center
		{
			get { return new NPointF(X + Width / 2, Y + Height / 2); }
		}
		public NSizeF Size
		{
			get { return new NSizeF(Width, Height); }
		}
		/// <summary>
		/// True when the width or the height is not positive.
		/// </summary>
		public bool IsEmpty
		{
			get { return Width <= 0 || Height <= 0; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Moves the rectangle by dx and dy.
		/// </summary>
		public void Translate(float dx, float dy)
		{
			X += dx;
			Y += dy;
		}
		/// <summary>
		/// Grows the rectangle by dx on the left and right and by dy on the top and bottom.
		/// </summary>
		public void Inflate(float dx, float dy)
		{
			X -= dx;
			Y -= dy;
			Width += 2 * dx;
			Height += 2 * dy;
		}
		/// <summary>
		/// Whether the point lies in the rectangle or on its edges.
		/// </summary>
		public bool Contains(NPointF point)
		{
			return point.X >= X && point.X <= Right && point.Y >= Y && point.Y <= Bottom;
		}
		/// <summary>
		/// Returns the smallest rectangle that contains both rectangles.
		/// </summary>
		public static NRectangleF Union(NRectangleF a, NRectangleF b)
		{
			float x = Math.Min(a.X, b.X);
			float y = Math.Min(a.Y, b.Y);
			return new NRectangleF(x, y, Math.Max(a.Right, b.Right) - x, Math.Max(a.Bottom, b.Bottom) - y);
		}
		public override string ToString()
		{
			return "{X=" + X + ", Y=" + Y + ", Width=" + Width + ", Height=" + Height + "}";
		}
		#endregion

		public static readonly NRectangleF Empty = new NRectangleF(0, 0, 0, 0);

		public float X;
		public float Y;
		public float Width;
		public float Height;
	}
	#endregion
}
