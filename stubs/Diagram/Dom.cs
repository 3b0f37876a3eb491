// Stand-in for the diagram engine's document object model (Nevron.Dom), not the real one.
// Only the members the diagram layouts and components call: a node, a node with bounds, and a list of nodes
// that can be filtered and counted through a filter; the stack of a document's history steps.
using System;
using System.Collections;
using Nevron.Diagram;
using Nevron.Filters;
using Nevron.GraphicsCore;

namespace Nevron.Dom
{
	#region INNode
	/// <summary>
	/// Implemented by every element of a document.
	/// </summary>
	public interface INNode
	{
	}
	#endregion

	#region INBoundable
	/// <summary>
	/// Implemented by nodes that have bounds.
	/// </summary>
	public interface INBoundable
	{
		NRectangleF Bounds { get; set; }
	}
	#endregion

	#region NNodeList
	/// <summary>
	/// A list of nodes.
	/// </summary>
	public class NNodeList : CollectionBase
	{
		public INNode this[int index]
		{
			get { return (INNode)List[index]; }
		}

		public int Add(INNode node)
		{
			return List.Add(node);
		}
		public void Insert(int index, INNode node)
		{
			List.Insert(index, node);
		}
		public void Remove(INNode node)
		{
			List.Remove(node);
		}
		public bool Contains(INNode node)
		{
			return List.Contains(node);
		}
		public int IndexOf(INNode node)
		{
			return List.IndexOf(node);
		}
		/// <summary>
		/// Returns a new list with the nodes that pass the filter, in the same order.
		/// </summary>
		public NNodeList Filter(NFilter filter)
		{
			NNodeList result = new NNodeList();
			foreach (INNode node in List)
			{
				if (filter.Filter(node))
					result.Add(node);
			}
			return result;
		}
		/// <summary>
		/// Returns how many nodes pass the filter.
		/// </summary>
		public int FilterCount(NFilter filter)
		{
			return Filter(filter).Count;
		}
	}
	#endregion

	#region NOperationStack
	/// <summary>
	/// History steps, the oldest at index 0 and the latest on top.
	/// </summary>
	public class NOperationStack : CollectionBase
	{
		public NTransaction this[int index]
		{
			get { return (NTransaction)List[index]; }
		}

		public void Push(NTransaction step)
		{
			List.Add(step);
		}
		/// <summary>
		/// Takes the latest step off the top.
		/// </summary>
		public NTransaction Pop()
		{
			NTransaction step = this[Count - 1];
			RemoveAt(Count - 1);
			return step;
		}
	}
	#endregion
}
