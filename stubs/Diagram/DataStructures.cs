// Stand-in for the diagram engine's graph and tree structures (Nevron.Diagram.DataStructures),
// not the real one. Only the members the diagram layouts call: graphs built from shapes and the
// connectors between them (one graph per connected group), and trees grown from a shape along
// its outgoing connectors or from a graph, breadth first.
using System;
using System.Collections;
using System.Collections.Generic;
using Nevron.Dom;
using Nevron.Diagram.Filters;

namespace Nevron.Diagram.DataStructures
{
	#region NGraphPart
	/// <summary>
	/// A part of a graph or tree that stands for a shape and carries a tag for the algorithms.
	/// </summary>
	public class NGraphPart
	{
		public NGraphPart(NShape shape)
		{
			m_Shape = shape;
		}

		public NShape Shape
		{
			get { return m_Shape; }
		}
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		internal NShape m_Shape;
		internal object m_Tag;
	}
	#endregion

	#region NGraphVertex
	/// <summary>
	/// A vertex of a graph: a shape with the connectors going out and coming in.
	/// </summary>
	public class NGraphVertex : NGraphPart
	{
		public NGraphVertex(NShape shape)
			: base(shape)
		{
		}

		/// <summary>
		/// The vertices linked to this one by an edge, the outgoing edges first.
		/// </summary>
		public NGraphVertexList NeighbourVertices
		{
			get
			{
				NGraphVertexList neighbours = new NGraphVertexList();
				neighbours.AddRange(m_Out);
				neighbours.AddRange(m_In);
				return neighbours;
			}
		}

		internal NGraphVertexList m_Out = new NGraphVertexList();
		internal NGraphVertexList m_In = new NGraphVertexList();
	}
	#endregion

	#region NGraphVertexList
	public class NGraphVertexList : List<NGraphVertex>
	{
	}
	#endregion

	#region NGraph
	/// <summary>
	/// A connected graph of shapes.
	/// </summary>
	public class NGraph
	{
		public NGraphVertexList Vertices
		{
			get { return m_Vertices; }
		}

		/// <summary>
		/// Returns the vertex that stands for the shape, or null.
		/// </summary>
		public NGraphPart GetPartFromShape(NShape shape)
		{
			foreach (NGraphVertex vertex in m_Vertices)
			{
				if (vertex.Shape == shape)
					return vertex;
			}
			return null;
		}
		/// <summary>
		/// Grows a tree over the graph from its first vertex that no edge comes into (or its first
		/// vertex when every vertex has one), going breadth first along the outgoing edges and then
		/// the incoming ones, so that every vertex is in the tree once.
		/// </summary>
		public NTree CreateTopoligicalOrderTree()
		{
			if (m_Vertices.Count == 0)
				return null;

			NGraphVertex root = m_Vertices[0];
			foreach (NGraphVertex vertex in m_Vertices)
			{
				if (vertex.m_In.Count == 0)
				{
					root = vertex;
					break;
				}
			}
			return NTree.Grow(root.Shape, delegate(NShape shape)
			{
				List<NShape> next = new List<NShape>();
				foreach (NGraphVertex neighbour in ((NGraphVertex)GetPartFromShape(shape)).NeighbourVertices)
					next.Add(neighbour.Shape);
				return next;
			});
		}
		/// <summary>
		/// Builds one graph for each connected group of the graph vertex shapes in the list; the
		/// edges are the connectors between two of those shapes.
		/// </summary>
		public static NGraph[] FromShapes(NNodeList nodes)
		{
			Dictionary<NShape, NGraphVertex> vertices = new Dictionary<NShape, NGraphVertex>();
			NGraphVertexList order = new NGraphVertexList();
			foreach (INNode node in nodes)
			{
				NShape shape = node as NShape;
				if (NFilters.GraphVertex.Filter(node) && !vertices.ContainsKey(shape))
				{
					vertices.Add(shape, new NGraphVertex(shape));
					order.Add(vertices[shape]);
				}
			}

			// link the vertices along the connectors
			foreach (NGraphVertex vertex in order)
			{
				foreach (NConnector connector in vertex.Shape.Connectors)
				{
					NGraphVertex to;
					if (connector.FromShape == vertex.Shape && connector.ToShape != vertex.Shape && vertices.TryGetValue(connector.ToShape, out to))
					{
						vertex.m_Out.Add(to);
						to.m_In.Add(vertex);
					}
				}
			}

			// one graph per connected group
			ArrayList graphs = new ArrayList();
			Hashtable placed = new Hashtable();
			foreach (NGraphVertex start in order)
			{
				if (placed.Contains(start))
					continue;

				NGraph graph = new NGraph();
				graph.m_Vertices.Add(start);
				placed.Add(start, graph);
				for (int i = 0; i < graph.m_Vertices.Count; i++)
				{
					foreach (NGraphVertex neighbour in graph.m_Vertices[i].NeighbourVertices)
					{
						if (placed.Contains(neighbour))
							continue;
						graph.m_Vertices.Add(neighbour);
						placed.Add(neighbour, graph);
					}
				}
				graphs.Add(graph);
			}
			return (NGraph[])graphs.ToArray(typeof(NGraph));
		}

		internal NGraphVertexList m_Vertices = new NGraphVertexList();
	}
	#endregion

	#region NTreeVertex
	/// <summary>
	/// A vertex of a tree.
	/// </summary>
	public class NTreeVertex : NGraphPart
	{
		public NTreeVertex(NShape shape, NTreeVertex parent)
			: base(shape)
		{
			m_Parent = parent;
			if (parent != null)
			{
				m_Level = parent.m_Level + 1;
				parent.m_Children.Add(this);
			}
		}

		#region Properties
		/// <summary>
		/// The depth of the vertex: 0 for the root.
		/// </summary>
		public int Level
		{
			get { return m_Level; }
		}
		public NTreeVertexList Children
		{
			get { return m_Children; }
		}
		/// <summary>
		/// The number of levels below the vertex: 0 for a leaf.
		/// </summary>
		public int Height
		{
			get
			{
				int height = 0;
				foreach (NTreeVertex child in m_Children)
					height = Math.Max(height, child.Height + 1);
				return height;
			}
		}
		/// <summary>
		/// The child of the same parent just before this one, or null.
		/// </summary>
		public NTreeVertex PrevSibling
		{
			get
			{
				if (m_Parent == null)
					return null;
				int index = m_Parent.m_Children.IndexOf(this);
				return index > 0 ? m_Parent.m_Children[index - 1] : null;
			}
		}
		#endregion

		internal NTreeVertex m_Parent;
		internal int m_Level;
		internal NTreeVertexList m_Children = new NTreeVertexList();
	}
	#endregion

	#region NTreeVertexList
	public class NTreeVertexList : List<NTreeVertex>
	{
	}
	#endregion

	#region NTree
	/// <summary>
	/// A tree of shapes. Its vertices are kept breadth first, so the vertices of a level come in
	/// the order they are spread along it.
	/// </summary>
	public class NTree
	{
		#region Properties
		public NTreeVertex Root
		{
			get { return m_Vertices[0]; }
		}
		public NTreeVertexList Vertices
		{
			get { return m_Vertices; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the vertices of a level, in order along it.
		/// </summary>
		public NTreeVertexList GetVerticesAtLevel(int level)
		{
			NTreeVertexList result = new NTreeVertexList();
			foreach (NTreeVertex vertex in m_Vertices)
			{
				if (vertex.Level == level)
					result.Add(vertex);
			}
			return result;
		}
		public bool ContainsShape(NShape shape)
		{
			foreach (NTreeVertex vertex in m_Vertices)
			{
				if (vertex.Shape == shape)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Grows the tree of the shapes reached from a graph vertex shape along outgoing
		/// connectors; null for any other node.
		/// </summary>
		public static NTree FromShape(NShape shape)
		{
			if (!NFilters.GraphVertex.Filter(shape))
				return null;

			return Grow(shape, delegate(NShape from)
			{
				List<NShape> next = new List<NShape>();
				foreach (NConnector connector in from.Connectors)
				{
					if (connector.FromShape == from && NFilters.GraphVertex.Filter(connector.ToShape))
						next.Add(connector.ToShape);
				}
				return next;
			});
		}
		/// <summary>
		/// Grows a tree breadth first from the root; each shape joins once, under the first vertex
		/// that reaches it.
		/// </summary>
		internal static NTree Grow(NShape root, Converter<NShape, List<NShape>> next)
		{
			NTree tree = new NTree();
			tree.m_Vertices.Add(new NTreeVertex(root, null));
			List<NShape> visited = new List<NShape>();
			visited.Add(root);
			for (int i = 0; i < tree.m_Vertices.Count; i++)
			{
				NTreeVertex parent = tree.m_Vertices[i];
				foreach (NShape shape in next(parent.Shape))
				{
					if (visited.Contains(shape))
						continue;
					visited.Add(shape);
					tree.m_Vertices.Add(new NTreeVertex(shape, parent));
				}
			}
			return tree;
		}
		#endregion

		internal NTreeVertexList m_Vertices = new NTreeVertexList();
	}
	#endregion
}
