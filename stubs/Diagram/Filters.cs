// Stand-in for the diagram engine's filters (Nevron.Filters, Nevron.Diagram.Filters), not the real one.
// Only the members the diagram layouts and components call: a filter tells whether an object passes, an AND
// filter needs all of its filters, and NFilters holds the diagram's shape filters, which test the
// shape's bounds, protection and kind (1D connectors, 2D shapes).
using System;
using System.Collections;
using Nevron.Dom;
using Nevron.Filters;

namespace Nevron.Filters
{
	#region NFilter
	/// <summary>
	/// Decides whether an object passes.
	/// </summary>
	public abstract class NFilter
	{
		public abstract bool Filter(object obj);
	}
	#endregion

	#region NAndFilter
	/// <summary>
	/// Passes the objects that pass every filter added to it.
	/// </summary>
	public class NAndFilter : NFilter
	{
		public void Add(NFilter filter)
		{
			m_Filters.Add(filter);
		}
		public override bool Filter(object obj)
		{
			foreach (NFilter filter in m_Filters)
			{
				if (!filter.Filter(obj))
					return false;
			}
			return true;
		}

		private ArrayList m_Filters = new ArrayList();
	}
	#endregion
}

namespace Nevron.Diagram.Filters
{
	#region NFilters
	/// <summary>
	/// The filters of diagram nodes.
	/// </summary>
	public sealed class NFilters
	{
		/// <summary>
		/// Nodes with bounds whose numbers are finite and whose size is not negative.
		/// </summary>
		public static readonly NFilter ValidBounds = new NCheckFilter(delegate(object obj)
		{
			INBoundable boundable = obj as INBoundable;
			if (boundable == null)
				return false;
			GraphicsCore.NRectangleF b = boundable.Bounds;
			return IsFinite(b.X) && IsFinite(b.Y) && IsFinite(b.Width) && IsFinite(b.Height) && b.Width >= 0 && b.Height >= 0;
		});
		/// <summary>
		/// Shapes that may be moved horizontally.
		/// </summary>
		public static readonly NFilter PermissionMoveX = new NCheckFilter(delegate(object obj)
		{
			NShape shape = obj as NShape;
			return shape != null && (shape.Protection & NAbilities.MoveX) == 0;
		});
		/// <summary>
		/// Shapes that may be moved vertically.
		/// </summary>
		public static readonly NFilter PermissionMoveY = new NCheckFilter(delegate(object obj)
		{
			NShape shape = obj as NShape;
			return shape != null && (shape.Protection & NAbilities.MoveY) == 0;
		});
		/// <summary>
		/// Two dimensional shapes, that is shapes that are not connectors.
		/// </summary>
		public static readonly NFilter Shape2D = new NCheckFilter(delegate(object obj)
		{
			return obj is NShape && !(obj is NConnector);
		});
		/// <summary>
		/// One dimensional shapes: connectors.
		/// </summary>
		public static readonly NFilter Shape1D = new NCheckFilter(delegate(object obj)
		{
			return obj is NConnector;
		});
		/// <summary>
		/// Nodes that may be selected: any node but a shape whose protection forbids it.
		/// </summary>
		public static readonly NFilter PermissionSelect = new NCheckFilter(delegate(object obj)
		{
			NShape shape = obj as NShape;
			return obj is INNode && (shape == null || ((shape.Protection | shape.InheritedProtection) & NAbilities.Select) == 0);
		});
		/// <summary>
		/// Shapes that can be vertices of a graph: every two dimensional shape.
		/// </summary>
		public static readonly NFilter GraphVertex = Shape2D;

		private static bool IsFinite(float value)
		{
			return !float.IsNaN(value) && !float.IsInfinity(value);
		}
	}
	#endregion

	#region NCheckFilter
	/// <summary>
	/// A filter that passes the objects for which its check returns true.
	/// </summary>
	internal class NCheckFilter : NFilter
	{
		public NCheckFilter(Predicate<object> check)
		{
			m_Check = check;
		}
		public override bool Filter(object obj)
		{
			return m_Check(obj);
		}

		private Predicate<object> m_Check;
	}
	#endregion
}
