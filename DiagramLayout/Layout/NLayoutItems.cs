using System;
using Nevron.GraphicsCore;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.DataStructures;

namespace Nevron.Diagram.Layout
{
public class NTreeLayoutItem : NLayoutItem
{
	public NTreeLayoutItem(NTree tree)
	{
		// Validate arguments
		if (tree == null)
			throw new ArgumentNullException("tree");

		// Store the argument
		m_Tree = tree;

		// Attach a tree node layout info to every vertex
		NTreeVertexList vertices = tree.Vertices;

		// Loop through vertexes
		for (int i = vertices.Count - 1; i >= 0; i--)
		{
			// Every vertex gets its own data object in Tag, and all later passes cast Tag back to
			// it. Replacing a Tag after construction would break those casts.
			vertices[i].Tag = new NTreeVertexData();
		}
	}

	#region Interface Impl - Graph Content Items Only

	/// <summary>
	/// The order matters: level info must exist before resizing, resizing before expand alignment,
	/// and both before the span pass, which reads the final sizes.
	/// </summary>
	public virtual void Layout(NTreeLayout layout)
	{
		// Initialize level base lines and level expand size arrays
		InitializeLevelInfo(layout);

		// Get the Tree root vertex
		NTreeVertex rootVertex = m_Tree.Root;

		// ExpandResize layout vertexes
		ExpandResize(layout, rootVertex);

		// ExpandAlign layout vertexes
		ExpandAlign(layout, rootVertex);

		// SpanLayout layout vertexes
		SpanLayout(layout, rootVertex);
	}

	#endregion

	#region Interface Impl - Content Items Only

	public override NRectangleF ContentBounds
	{
		get
		{
			// Content bounds are the union of all vertex bounds reached from the root.
			return GetBounds(m_Tree.Root);
		}
	}

	/// <summary>
	/// This copies the current shape bounds into the per-vertex data, and it must run before Layout
	/// because the max sizes are computed from these bounds.
	/// </summary>
	public override void UpdateFromDOM()
	{
		// Get the vertices of the tree
		NTreeVertexList vertices = m_Tree.Vertices;

		// Loop through the vertices
		for (int i = 0, count = vertices.Count; i < count; i++)
		{
			// Get tree vertex bounds
			NTreeVertexData vertexInfo = vertices[i].Tag as NTreeVertexData;
			NShape shape = vertices[i].Shape;
			vertexInfo.Bounds = shape.Bounds;
		}
	}

	public override void UpdateDOM()
	{
		// Get the vertices of the tree
		NTreeVertexList vertices = m_Tree.Vertices;

		// Loop through the vertices
		for (int i = 0, count = vertices.Count; i < count; i++)
		{
			// Get tree vertex bounds
			NTreeVertexData vertexInfo = vertices[i].Tag as NTreeVertexData;
			NShape shape = vertices[i].Shape;
			shape.Bounds = vertexInfo.Bounds;
		}
	}

	public override void Translate(float dx, float dy)
	{
		// Translate the entire tree
		Translate(m_Tree.Root, dx, dy);
	}

	/// <summary>
	/// Start bounds must be captured from the shapes before UpdateDOM writes the laid-out bounds,
	/// or the animation would start at its end.
	/// </summary>
	public override void StartAnimation()
	{
		// Get the vertices of the tree
		NTreeVertexList vertices = m_Tree.Vertices;

		// Loop through the vertices
		for (int i = 0, count = vertices.Count; i < count; i++)
		{
			// Get tree vertex bounds
			NShape shape = vertices[i].Shape;
			NTreeVertexData vertexInfo = vertices[i].Tag as NTreeVertexData;
			vertexInfo.StartBounds = shape.Bounds;
		}
	}

	public override void Animate(float percent)
	{
		// Get the vertices of the tree
		NTreeVertexList vertices = m_Tree.Vertices;

		// Loop through the vertices
		for (int i = 0, count = vertices.Count; i < count; i++)
		{
			NTreeVertex vertex = vertices[i];
			NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;
			NRectangleF startBounds = vertexInfo.StartBounds;
			NRectangleF endBounds = vertexInfo.Bounds;
			// This is a linear interpolation. A percent of 0 gives the start bounds and 1 gives
			// the laid-out bounds; a percent of 0.5 between X 0 and X 100 gives X 50.
			NRectangleF bounds = new NRectangleF(
				startBounds.X + (endBounds.X - startBounds.X) * percent,
				startBounds.Y + (endBounds.Y - startBounds.Y) * percent,
				startBounds.Width + (endBounds.Width - startBounds.Width) * percent,
				startBounds.Height + (endBounds.Height - startBounds.Height) * percent);
			vertex.Shape.Bounds = bounds;
		}
	}

	#endregion

	#region Layout

	/// <summary>
	/// This sets the size along the expand direction only; the position is handled afterwards by
	/// ExpandAlign.
	/// </summary>
	protected virtual void ExpandResize(NTreeLayout layout, NTreeVertex vertex)
	{
		// Get the vertex info
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;

		NRectangleF bounds = vertexInfo.m_BoundsRelToParent;

		switch (layout.ExpandResize)
		{ 
			case TreeLayoutExpandResize.EqualToMaxSizeInLevel:
			{
				if (m_IsVertical)
				{
					bounds.Height = m_MaxVertexSizeInLevel[vertex.Level].Height;
				}
				else
				{
					bounds.Width = m_MaxVertexSizeInLevel[vertex.Level].Width;
				}
				break;
			}

			case TreeLayoutExpandResize.EqualToMaxSizeInTree:
			{
				if (m_IsVertical)
				{
					bounds.Height = m_MaxVertexSize.Height;
				}
				else
				{
					bounds.Width = m_MaxVertexSize.Width;
				}
				break;
			}
				
			default:
				break;
		}

		// Update vertex info
		vertexInfo.m_BoundsRelToParent = bounds;

		// Get the children of the vertex
		NTreeVertexList children = vertex.Children;

		// Loop through the vertex children
		for (int i = 0, count = children.Count; i < count; i++)
		{
			ExpandResize(layout, children[i]);
		}
	}

	protected virtual void ExpandAlign(NTreeLayout layout, NTreeVertex vertex)
	{
		// Get the vertex info
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;

		// Get the layout align, that must genaralg be used
		TreeLayoutAlign alignUsed = layout.LevelAlignment;

		// Invert the align if necessary
		if (m_Inverted)
		{
			// With an inverted expand the levels advance toward smaller coordinates, so Near and
			// Far swap to keep the alignment relative to the expand direction; Center is left as
			// is.
			if (alignUsed == TreeLayoutAlign.Near)
			{
				alignUsed = TreeLayoutAlign.Far;
			}
			else if (alignUsed == TreeLayoutAlign.Far)
			{
				alignUsed = TreeLayoutAlign.Near;
			}
		}

		// Get the baseline and expand size of the level the current vertex is located on
		int level = vertex.Level;
		float baseline = m_LevelBaseLines[level];
		float expandSize = m_LevelExpandSize[level];

		// Retrieve the bounds
		NRectangleF bounds = vertexInfo.Bounds;

		// Calc required position
		float offset = 0f;
		switch (alignUsed)
		{
			case TreeLayoutAlign.Near:
				// Near puts the vertex's leading edge at the level's leading edge, which lies half
				// the level expand size before the baseline. Example: baseline 70, expand size 60,
				// Y 10 gives offset 70 - 30 - 10 = 30.
				offset = baseline - expandSize / 2 - (m_IsVertical ? bounds.Y : bounds.X);
				break;

			case TreeLayoutAlign.Center:
				offset = baseline - (m_IsVertical ? bounds.Y + bounds.Height / 2 :
					bounds.X + bounds.Width / 2);
				break;

			case TreeLayoutAlign.Far:
				// Far puts the vertex's trailing edge (Bottom or Right) at baseline plus half the
				// level expand size.
				offset = baseline + expandSize / 2 - (m_IsVertical ? bounds.Bottom :
					bounds.Right);
				break;
		}

		// Align the vertex bounds
		if (m_IsVertical)
		{
			// Vertical expand - align the vertex in level vertical
			bounds.Translate(
				0, 
				offset);
		}
		else
		{
			// Horizontal expand - align the vertex in level horizontal
			bounds.Translate(
				offset, 
				0);
		}

		// Assign the new bounds
		vertexInfo.Bounds = bounds;

		// Get the children of the vertex
		NTreeVertexList children = vertex.Children;

		// Loop through the vertex children
		for (int i = 0, count = children.Count; i < count; i++)
		{
			ExpandAlign(layout, children[i]);
		}
	}

	/// <summary>
	/// Children are laid out before their parent (post-order), because SpanAlign centers a parent
	/// on its children's finished bounds and then shifts the whole subtree.
	/// </summary>
	protected virtual void SpanLayout(NTreeLayout layout, NTreeVertex vertex)
	{
		// Layout the vertex children recursively
		NTreeVertexList children = vertex.Children;

		// Loop through the vertex children
		for (int i = 0, count = children.Count; i < count; i++)
		{
			// Siblings are processed in order, so each child's previous sibling is already placed
			// when the child is aligned against it.
			SpanLayout(layout, children[i]);
		}

		// Resize the vertex in the span direction
		SpanResize(layout, vertex);

		// Align the vertex in the span direction
		SpanAlign(layout, vertex);
	}

	/// <summary>
	/// This sets the size across the levels. EqualToChildrenSize is not handled here but in
	/// SpanAlign, where the children's bounds are known.
	/// </summary>
	protected virtual void SpanResize(NTreeLayout layout, NTreeVertex vertex)
	{
		// Get the vertex info
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;

		NRectangleF bounds = vertexInfo.Bounds;

		switch (layout.SpanResize)
		{ 
			case TreeLayoutSpanResize.EqualToMaxSizeInTree:
			{
				if (m_IsVertical)
				{
					bounds.Width = m_MaxVertexSize.Width;
				}
				else
				{
					bounds.Height = m_MaxVertexSize.Height;
				}
				break;
			}

			case TreeLayoutSpanResize.EqualToMaxSizeInLevel:
			{
				if (m_IsVertical)
				{
					bounds.Width = m_MaxVertexSizeInLevel[vertex.Level].Width;
				}
				else
				{
					bounds.Height = m_MaxVertexSizeInLevel[vertex.Level].Height;
				}
				break;
			}

			default:
				break;
		}

		// Update layout info
		vertexInfo.Bounds = bounds;
	}

	protected virtual void SpanAlign(NTreeLayout layout, NTreeVertex vertex)
	{
		// Get the layout info of the vertex
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;

		// Get the origianl vertex bounds
		NRectangleF bounds = vertexInfo.Bounds;

		// A leaf keeps its span position here; only the sibling or level check below can move it.
		if (vertex.Children.Count > 0)
		{
			// Get the bounding rectangle of the children
			NRectangleF childrenContentBounds = GetChildrenContentBounds(vertex);

			// Resize the vertex anew only if the corresponding flag is set
			if (layout.SpanResize == TreeLayoutSpanResize.EqualToChildrenSize)
			{
				if (m_IsVertical)
				{
					bounds.Width = childrenContentBounds.Width;
				}
				else
				{
					bounds.Height = childrenContentBounds.Height;
				}
			}

			// Calc the percentage offsets
			float parentAlign = GetAlignPercent(layout.ParentAlignOrigin);
			float childrenAlign = GetAlignPercent(layout.ChildrenAlignOrigin);

			if (m_IsVertical)
			{
				// Offset horizontal
				childrenContentBounds.Inflate(layout.SpanSpacing, 0);

				// Percentages run 0 to 100, so a Center align of 50 on children spanning X 0 to
				// 200 gives an anchor of 100. The parent point chosen by SpanParentAlign is moved
				// onto that anchor.
				float expandOffset = childrenContentBounds.X + childrenAlign * childrenContentBounds.Width / 100;
				float vertexOffset = bounds.X + parentAlign * bounds.Width / 100; 
				bounds.Translate(expandOffset - vertexOffset, 0);
			}
			else
			{
				// Offset vertical
				childrenContentBounds.Inflate(0, layout.SpanSpacing);

				float expandOffset = childrenContentBounds.Y + childrenAlign * childrenContentBounds.Height / 100;
				float vertexOffset = bounds.Y + parentAlign * bounds.Height / 100; 
				bounds.Translate(0, expandOffset - vertexOffset);
			}
		}

		// Assign the new bounds
		vertexInfo.Bounds = bounds;

		// Let's check with the previous siblings, probably the parent should be moved in the span direction
		float offset = 0;
		bool spanMove = false;

		// Optimize positions
		if (layout.CompressSpan)
		{
			// The optimized mode checks the previous vertex on this level and then walks down the
			// first-child chain. The largest required push wins, so no level under this subtree
			// overlaps what is already placed.
			spanMove = GetCurrLevelOptimizedSpanMove(layout, vertex, ref offset);
		}
		else
		{
			// Without optimization the whole subtree is placed just after the previous sibling's
			// whole subtree, which can leave gaps that the optimized mode avoids.
			spanMove = GetPrevSiblingSpanMove(layout, vertex, ref offset);
		}

		if (spanMove)
		{
			if (m_IsVertical)
			{
				// The shift moves the vertex together with all of its descendants so the subtree
				// keeps its internal arrangement.
				Translate(vertex, offset, 0);
			}
			else
			{
				Translate(vertex, 0, offset);
			}
		}
	}

	#endregion

	#region Implementation

	private void InitializeLevelInfo(NTreeLayout layout)
	{
		// Get the number of levels
		int levelCount = m_Tree.Root.Height + 1;

		// Cache some options
		switch (layout.Expand)
		{
			case TreeLayoutExpand.LeftToRight :
				m_IsVertical = false;
				m_Inverted = false;
				break;

			case TreeLayoutExpand.RightToLeft :
				m_IsVertical = false;
				m_Inverted = true;
				break;

			case TreeLayoutExpand.TopToBottom :
				m_IsVertical = true;
				m_Inverted = false;
				break;

			case TreeLayoutExpand.BottomToTop :
				m_IsVertical = true;
				m_Inverted = true;
				break;
		}

		// Get the max vertex size in tree
		m_MaxVertexSize = GetMaxVertexSize(m_Tree.Vertices);

		// Get the max vertex size in level for each level
		m_MaxVertexSizeInLevel = new NSizeF[levelCount];
		for (int i = 0; i < levelCount; i++)
		{
			// This must run after the vertex bounds are filled, because the sizes are read from
			// each vertex's stored bounds.
			m_MaxVertexSizeInLevel[i] = GetMaxVertexSize(m_Tree.GetVerticesAtLevel(i));
		}

		// Determine the height/width of the level
		m_LevelExpandSize = new float[levelCount];

		for (int i = 0; i < levelCount; i++)
		{
			// DoNotResize still reserves the level's largest vertex size, so levels stay separated
			// even when the vertices keep their own sizes.
			switch (layout.ExpandResize)
			{
				case TreeLayoutExpandResize.DoNotResize:
				case TreeLayoutExpandResize.EqualToMaxSizeInLevel:
					NSizeF levelMaxSize = m_MaxVertexSizeInLevel[i];
					m_LevelExpandSize[i] = m_IsVertical ? levelMaxSize.Height : levelMaxSize.Width;
					break;

				case TreeLayoutExpandResize.EqualToMaxSizeInTree:
					m_LevelExpandSize[i] = m_IsVertical ? m_MaxVertexSize.Height :
						m_MaxVertexSize.Width;
					break;
			}
		}

		// Calculate the 'baseline' of the each tree level, i.e. the center along the expand direction
		m_LevelBaseLines = new float[levelCount];
		// The first level's baseline is the origin; every other level sits relative to it, so the
		// whole tree starts around zero and is moved as a whole later. Example: expand sizes 40
		// and 60 with spacing 20 give a second baseline of 40/2 + 60/2 + 20 = 70, or -70 when
		// inverted.
		m_LevelBaseLines[0] = 0;
		for (int i = 1; i < levelCount; i++)
		{
			// The distance from one level's baseline to the next one is the average of 
			// this and the previous level expand sizes + layout expand spacing
			float delta = (m_LevelExpandSize[i] + m_LevelExpandSize[i - 1]) / 2 + 
				layout.ExpandSpacing;

			// Invert if necessary
			if (m_Inverted)
				delta = -delta;

			// Calc current level base line
			m_LevelBaseLines[i] = m_LevelBaseLines[i - 1] + delta;
		}
	}

	private NSizeF GetMaxVertexSize(NTreeVertexList vertices)
	{
		// Start with the empty size
		NSizeF maxSize = NSizeF.Empty;

		// Update size
		for (int i = 0, count = vertices.Count;
			 i < count; 
			 i++)
		{
			NTreeVertexData vertexInfo = vertices[i].Tag as NTreeVertexData;

			// Update width
			if (vertexInfo.Bounds.Width > maxSize.Width)
			{
				// Starting from the empty size means an empty list yields a zero size. Width and
				// height are maxed independently and may come from different vertices.
				maxSize.Width = vertexInfo.Bounds.Width;
			}

			// Update height
			if (vertexInfo.Bounds.Height > maxSize.Height)
			{
				maxSize.Height = vertexInfo.Bounds.Height;
			}
		}

		// Return the max size
		return maxSize;
	}

	private bool GetCurrLevelOptimizedSpanMove(
		NTreeLayout layout, 
		NTreeVertex vertex, 
		ref float offset)
	{
		bool spanMove = false;

		// Determine if we should move the parent - move the parent if the applying the peek offset will 
		// cause no intersection with other already laid out vertices on this level
		// Start by going to the previous vertex  
		spanMove = GetPrevLevelVertexSpanMove(layout, vertex, ref offset);

		// Get the vertex children and go as close to the next level as possible
		NTreeVertexList vertexChildren = vertex.Children;
		// Only the first child of each level is followed, since it is the leftmost (or topmost)
		// vertex of the subtree on that level.
		while (vertexChildren.Count != 0)
		{
			// Select the first child
			NTreeVertex curVertexChild = vertexChildren[0];

			// Give a chance to the child to push us back
			float curOffset = 0;
			bool curSpanMove = GetPrevLevelVertexSpanMove(layout, curVertexChild, ref curOffset);

			// When both the parent and the deeper child need a push, the larger one is kept so
			// that neither level overlaps.
			if (spanMove && curSpanMove)
			{
				offset = Math.Max(curOffset, offset);
			}
			else if (curSpanMove)
			{
				offset = curOffset;
				spanMove = true;
			}

			// Proceed with the children of the current child
			vertexChildren = curVertexChild.Children;
		}

		return spanMove;
	}

	private bool GetPrevSiblingSpanMove(
		NTreeLayout layout,
		NTreeVertex vertex, 
		ref float offset)
	{
		bool spanMove = false;

		// Get the previous sibling
		NTreeVertex prevSibling = vertex.PrevSibling;
		if (prevSibling != null)
		{
			spanMove = true;

			// Get the bounds of the subtrees
			NRectangleF prevBounds = GetBounds(prevSibling);
			NRectangleF vertexBounds = GetBounds(vertex);

			// Calculate offset
			if (m_IsVertical)
			{
				// The offset places the subtree's leading edge one spacing past the previous
				// sibling subtree's trailing edge. It can be negative, which pulls the subtree
				// back.
				offset = prevBounds.Right + layout.SpanSpacing - vertexBounds.X;
			}
			else
			{
				offset = prevBounds.Bottom + layout.SpanSpacing - vertexBounds.Y;
			}
		}

		return spanMove;
	}

	private bool GetPrevLevelVertexSpanMove(
		NTreeLayout layout,
		NTreeVertex vertex, 
		ref float offset)
	{
		// Find if a previous vertex is present on the same level
		NTreeVertexList vertices = m_Tree.GetVerticesAtLevel(vertex.Level);
		int vertexIndex = vertices.IndexOf(vertex);
		// The first vertex on a level has nothing before it to collide with, so no move is
		// reported. This relies on GetVerticesAtLevel returning vertices in span order.
		if (vertexIndex == 0)
		{
			return false;
		}
	
		// Get the previous vertex
		NTreeVertex prevVertex = vertices[vertexIndex - 1];

		// Get the taged vertices
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;
		NTreeVertexData prevVertexInfo = prevVertex.Tag as NTreeVertexData;

		// Calculate offset
		if (m_IsVertical)
		{
			// Expand horizontal
			offset = prevVertexInfo.Bounds.Right + layout.SpanSpacing - vertexInfo.Bounds.X;
		}
		else
		{
			// Expand vertical
			offset = prevVertexInfo.Bounds.Bottom + layout.SpanSpacing - vertexInfo.Bounds.Y;
		}

		return true;
	}

	/// <summary>
	/// An empty rectangle is returned when there are no children. Callers only use the result when
	/// at least one child exists.
	/// </summary>
	private NRectangleF GetChildrenContentBounds(NTreeVertex vertex)
	{
		NRectangleF childrenContentBounds = NRectangleF.Empty;

		// Get the children
		NTreeVertexList children = vertex.Children;
		int childrenCount = children.Count;

		// Do we have children at all
		if (childrenCount == 0)
			return NRectangleF.Empty;

		for (int i = 0; i < childrenCount; i++)
		{
			NTreeVertexData vertexInfo = children[i].Tag as NTreeVertexData;
			if (i == 0)
			{
				childrenContentBounds = vertexInfo.Bounds;
			}
			else
			{
				childrenContentBounds = NRectangleF.Union(childrenContentBounds, vertexInfo.Bounds);
			}
		}

		return childrenContentBounds;
	}

	private float GetAlignPercent(TreeLayoutAlign align)
	{
		float percent = 0;
		switch (align)
		{
			case TreeLayoutAlign.Near :
				percent = 0;
				break;

			case TreeLayoutAlign.Center :
				percent = 50;
				break;

			case TreeLayoutAlign.Far :
				percent = 100;
				break;
		}
		return percent;
	}

	/// <summary>
	/// The translation is applied recursively to the whole subtree in the layout data only; shapes
	/// change when UpdateDOM runs.
	/// </summary>
	private void Translate(NTreeVertex vertex, float dx, float dy)
	{
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;
		vertexInfo.m_BoundsRelToParent.Translate(dx, dy);

		// Propagate to children
		NTreeVertexList children = vertex.Children;
		for (int i = 0, count = children.Count; i < count; i++)
		{
			Translate(children[i], dx, dy);
		}
	}

	private NRectangleF GetBounds(NTreeVertex vertex)
	{
		NTreeVertexData vertexInfo = vertex.Tag as NTreeVertexData;
		
		// Start with the bounds of the vertex
		NRectangleF bounds = vertexInfo.Bounds;

		// Union with all the children recutsively
		NTreeVertexList children = vertex.Children;

		for (int i = 0, count = children.Count; i < count; i++)
		{
			bounds = NRectangleF.Union(bounds, GetBounds(children[i]));
		}

		return bounds;
	}
	#endregion

	#region Properties

	public bool Vertical
	{
		get
		{
			return m_IsVertical;
		}
	}

	public bool Inverted
	{
		get
		{
			return m_Inverted;
		}
	}

	#endregion

	#region 'Getters'

	public NTree Tree
	{
		get
		{
			return m_Tree;
		}
	}

	public float[] LevelBaseLines
	{
		get
		{
			return m_LevelBaseLines;
		}
	}

	public float[] LevelExpandSize
	{
		get
		{
			return m_LevelExpandSize;
		}
	}
	
	public NSizeF MaxVertexSize
	{
		get
		{
			return m_MaxVertexSize;
		}
	}

	public NSizeF[] MaxVertexSizeInLevel
	{
		get
		{
			return m_MaxVertexSizeInLevel;
		}
	}

	#endregion

	// Unserialized members
	#region Members

	// A reference to the tree to layout
	internal NTree m_Tree = null;

	// Cached layout option
	internal bool m_IsVertical;
	internal bool m_Inverted = false;

	// The max vertex size in the tree
	internal NSizeF m_MaxVertexSize;

	// The max vertex size in each level
	internal NSizeF[] m_MaxVertexSizeInLevel;

	// The expand size of each level
	internal float[] m_LevelExpandSize;

	// The layout base lines
	internal float[] m_LevelBaseLines;

	#endregion
}

public class NNodeLayoutItem : NLayoutItem
{
	public NNodeLayoutItem(INNode node)
	{
		// Validate arguments
		if (node == null)
			throw new ArgumentNullException("node");

		// Store the argument
		m_Node = node;
	}

	#region Interface Impl - Graph Content Items Only

	public override void UpdateFromDOM()
	{
		// The node is cast to INBoundable, so a node that does not implement it would make this a
		// null access.
		m_Bounds = (m_Node as INBoundable).Bounds;
	}

	public override void UpdateDOM()
	{
		(m_Node as INBoundable).Bounds = m_Bounds;
	}

	public override void Translate(float x, float y)
	{
		m_Bounds.Translate(x, y);
	}

	public override void Animate(float percent)
	{
		NRectangleF bounds = new NRectangleF();

		// This uses the same linear interpolation as the tree item, between the captured start
		// bounds and the laid-out bounds.
		bounds.X = m_StartBounds.X + (m_Bounds.X - m_StartBounds.X) * percent;
		bounds.Y = m_StartBounds.Y + (m_Bounds.Y - m_StartBounds.Y) * percent;
		bounds.Width = m_StartBounds.Width + (m_Bounds.Width - m_StartBounds.Width) * percent;
		bounds.Height = m_StartBounds.Height + (m_Bounds.Height - m_StartBounds.Height) * percent;

		(m_Node as INBoundable).Bounds = bounds;
	}

	public override void StartAnimation()
	{
		m_StartBounds = (m_Node as INBoundable).Bounds;
	}

	public override NRectangleF ContentBounds
	{
		get
		{
			return m_Bounds;
		}
	}

	#endregion

	#region Properties

	public NRectangleF Bounds
	{
		get
		{
			return m_Bounds;
		}

		set
		{
			m_Bounds = value;
		}
	}

	public NRectangleF StartBounds
	{
		get
		{
			return m_StartBounds;
		}

		set
		{
			m_StartBounds = value;
		}
	}

	#endregion

	#region Getters

	public INNode Node
	{
		get
		{
			return m_Node;
		}
	}

	#endregion

	// Unserialized members
	#region Members

	// A refernce to the arranged nodes
	internal INNode m_Node = null;

	// The cached node bounds that are in use by the node layout item
	internal NRectangleF m_Bounds;

	// Cached fields needed during animation
	internal NRectangleF m_StartBounds;

	#endregion
}

public class NLayoutItemCollection : System.Collections.CollectionBase
{
	#region Index

	public NLayoutItem this[int index]
	{
		get
		{
			return (NLayoutItem)this.List[index];
		}

		set
		{
			this.List[index] = value;
		}
	}

	#endregion

	#region Methods

	public int Add(NLayoutItem item)
	{
		return this.List.Add(item);
	}

	public int IndexOf(NLayoutItem item)
	{
		return this.List.IndexOf(item);
	}

	public void Insert(int index, NLayoutItem item)
	{
		this.List.Insert(index, item);
	}

	public void Remove(NLayoutItem item)
	{
		this.List.Remove(item);
	}

	public bool Contains(NLayoutItem item)
	{
		return this.List.Contains(item);
	}

	#endregion

	#region Overrides - To ensure type safety

	/// <summary>
	/// CollectionBase calls these hooks on every insert, remove and set, which keeps the list typed
	/// as NLayoutItem even when it is accessed through IList.
	/// </summary>
	protected override void OnInsert(int index, Object obj)
	{
		if (!typeof(NLayoutItem).IsInstanceOfType(obj))
			throw new ArgumentException("obj must be of type NLayoutItem.", "obj");
	}

	protected override void OnRemove(int index, Object obj)
	{
		if (!typeof(NLayoutItem).IsInstanceOfType(obj))
			throw new ArgumentException("obj must be of type NLayoutItem.", "obj");
	}

	protected override void OnSet(int index, Object oldobj, Object newobj)
	{
		if(!typeof(NLayoutItem).IsInstanceOfType(newobj))
			throw new ArgumentException("newobj must be of type NLayoutItem.", "newobj");
	}
	
	protected override void OnValidate(Object obj)
	{
		if (!typeof(NLayoutItem).IsInstanceOfType(obj))
			throw new ArgumentException("obj must be of type NLayoutItem.", "obj");
	}

	#endregion

	#region Properties

	public NRectangleF ContentBounds
	{
		get
		{
			NRectangleF bounds = NRectangleF.Empty;

			// The first item seeds the union so that the empty rectangle does not pull the result
			// toward the origin. An empty collection returns the empty rectangle.
			for (int i = 0, count = this.Count; i < count; i++)
			{
				if (i == 0)
				{
					bounds = this[0].ContentBounds;
				}
				else
				{
					bounds = NRectangleF.Union(bounds, this[i].ContentBounds);
				}
			}

			return bounds;
		}
	}

	#endregion

	#region Methods

	public void UpdateFromDOM()
	{
		// Loop through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].UpdateFromDOM();
		}
	}

	public void UpdateDOM()
	{
		// Loop through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].UpdateDOM();
		}
	}

	public void Translate(float x, float y)
	{
		// Translate layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].Translate(x, y);
		}
	}

	public void Animate(float percent)
	{
		// Loop through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].Animate(percent);
		}
	}

	public void StartAnimation()
	{
		// Loop through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].StartAnimation();
		}
	}

	public void EndAnimation()
	{
		// Loop through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			this[i].EndAnimation();
		}
	}

	public void InitializeItemBounds()
	{
		// Loop through the layout items
		for (int i = 0; i < Count; i++)
		{
			// Item sizes for the table are taken from start bounds, so this must run before
			// GetMaxItemSize.
			this[i].m_ItemBounds = this[i].ContentBounds;
		}
	}

	public NSizeF GetMaxItemSize()
	{
		NSizeF maxSize = NSizeF.Empty;

		// Loobk through the layout items
		for (int i = 0, count = this.Count; i < count; i++)
		{
			// The sizes come from start bounds, not the current bounds, which makes the result
			// depend on InitializeItemBounds having run first.
			NSizeF itemSize = this[i].m_ItemBounds.Size;

			if (itemSize.Width > maxSize.Width)
				maxSize.Width = itemSize.Width;

			if (itemSize.Height > maxSize.Height)
				maxSize.Height = itemSize.Height;
		}

		return maxSize;
	}

	#endregion
}
}
