/*
 * Arranges diagram shapes as trees and applies the result as one undoable transaction. Layout
 * filters the input nodes and builds one layout item per tree, either from each starting shape or
 * from each connected graph. Each item then lays itself out, given this object with its alignment,
 * spacing and resize settings. Afterwards either every root is moved back to its captured center,
 * or the inherited item layout arranges the items relative to each other. Root centers are stored
 * and read back by item index, so m_Items must not change between the two steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.Diagram.DataStructures;
using Nevron.Dom;
using Nevron.Filters;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.Layout
{
	#region NTreeLayout
	public class NTreeLayout : NLayout
	{
		#region Constructors

		/// <summary>
		/// Both constructors set the same defaults. Expand and PreserveRootsPosition are not set
		/// here and keep their field defaults.
		/// </summary>
		public NTreeLayout()
		{
			m_Name = "Tree layout";
			m_eTarget = TreeLayoutTarget.EntireTree;
			m_eLevelAlignment = TreeLayoutAlign.Center;
			m_fSpanSpacing = 20.0f;
			m_fExpandSpacing = 30.0f;
			// LoadScheme is virtual and called from the constructor, so an override runs before
			// any derived constructor body has executed.
			LoadScheme(TreeLayoutScheme.NormalCompressed);
		}
		public NTreeLayout(NDocument document)
				: base(document)
		{
			m_Name = "Tree layout";
			m_eTarget = TreeLayoutTarget.EntireTree;
			m_eLevelAlignment = TreeLayoutAlign.Center;
			m_fSpanSpacing = 20.0f;
			m_fExpandSpacing = 30.0f;
			LoadScheme(TreeLayoutScheme.NormalCompressed);
		}

		#endregion

		#region Properties
		[
		Description("Defines the target of the tree layout")
		]
		[
		Category("General"),
		DefaultValue(TreeLayoutTarget.EntireTree)
		]
		public TreeLayoutTarget Target
		{
			get
			{
				return m_eTarget;
			}
			set
			{
				m_eTarget = value;
			}
		}
		[
		Description("Specifies the expand direction of the tree layout")
		]
		[
		Category("General"),
		DefaultValue(TreeLayoutExpand.TopToBottom)
		]
		public TreeLayoutExpand Expand
		{
			get
			{
				return m_eExpand;
			}
			set
			{
				m_eExpand = value;
			}
		}
		[
		Description("Indicates whether the tree layout must compress the tree in the span direction")
		]
		[
		Category("General"),
		DefaultValue(true)
		]
		public bool CompressSpan
		{
			get
			{
				return m_bCompressSpan;
			}
			set
			{
				m_bCompressSpan = value;
			}
		}
		[
		Description("Specifies whether the tree layout must preserve the positions of the root vertices")
		]
		[
		Category("Position"),
		DefaultValue(false)
		]
		public bool PreserveRootsPosition
		{
			get
			{
				return m_bPreserveRootsPosition;
			}
			set
			{
				m_bPreserveRootsPosition = value;
			}
		}
		[
		Description("Specifies the resize applied by the tree layout in the expand direction")
		]
		[
		Category("Resize"),
		DefaultValue(TreeLayoutExpandResize.DoNotResize)
		]
		public TreeLayoutExpandResize ExpandResize
		{
			get
			{
				return m_eExpandResize;
			}
			set
			{
				m_eExpandResize = value;
			}
		}
		[
		Description("Specifies the resize applied by the tree layout in the span direction")
		]
		[
		Category("Resize"),
		DefaultValue(TreeLayoutSpanResize.DoNotResize)
		]
		public TreeLayoutSpanResize SpanResize
		{
			get
			{
				return m_eSpanResize;
			}
			set
			{
				m_eSpanResize = value;
			}
		}
		[
		Description("Specifies the origin relative to the parent span size to which children nodes must align")
		]
		[
		Category("Alignment"),
		DefaultValue(TreeLayoutAlign.Center)
		]
		public TreeLayoutAlign ParentAlignOrigin
		{
			get
			{
				return m_eAlignToParent;
			}
			set
			{
				m_eAlignToParent = value;
			}
		}
		[
		Description("Specifies the origin relative to the children span size to which parent nodes must align")
		]
		[
		Category("Alignment"),
		DefaultValue(TreeLayoutAlign.Center)
		]
		public TreeLayoutAlign ChildrenAlignOrigin
		{
			get
			{
				return m_eAlignToChildren;
			}
			set
			{
				m_eAlignToChildren = value;
			}
		}
		[
		Description("Specifies the origin relative to the level expand direction to which nodes in one level must be aligned")
		]
		[
		Category("Alignment"),
		DefaultValue(TreeLayoutAlign.Center)
		]
		public TreeLayoutAlign LevelAlignment
		{
			get
			{
				return m_eLevelAlignment;
			}
			set
			{
				m_eLevelAlignment = value;
			}
		}
		[
		Description("Gets/sets the spacing between the nodes in the span direction")
		]
		[
		Category("Spacing")
		]
		public float SpanSpacing
		{
			get
			{
				return m_fSpanSpacing;
			}
			// The setter stores any value as given, zero or negative included. Constructors start
			// span spacing at 20 and expand spacing at 30.
			set
			{
				m_fSpanSpacing = value;
			}
		}
		[
		Description("Gets/sets the spacing between the nodes (levels) in the expand direction")
		]
		[
		Category("Spacing")
		]
		public float ExpandSpacing
		{
			get
			{
				return m_fExpandSpacing;
			}
			set
			{
				m_fExpandSpacing = value;
			}
		}
		#endregion

		#region Layout Schemes
		/// <summary>
		/// Overwrites a whole group of settings at once. A scheme value not listed here leaves
		/// every field unchanged.
		/// </summary>
		public virtual void LoadScheme(TreeLayoutScheme scheme)
		{
			switch (scheme)
			{
				case TreeLayoutScheme.Normal:
					m_eAlignToParent = TreeLayoutAlign.Center;
					m_eAlignToChildren = TreeLayoutAlign.Center;
					m_eSpanResize = TreeLayoutSpanResize.DoNotResize;
					m_eExpandResize = TreeLayoutExpandResize.DoNotResize;
					m_bCompressSpan = false;
					break;
				case TreeLayoutScheme.NormalCompressed:
					m_eAlignToParent = TreeLayoutAlign.Center;
					m_eAlignToChildren = TreeLayoutAlign.Center;
					m_eSpanResize = TreeLayoutSpanResize.DoNotResize;
					m_eExpandResize = TreeLayoutExpandResize.DoNotResize;
					m_bCompressSpan = true;
					break;
				// Containment does not assign m_bCompressSpan, so the previous value stays. After
				// construction that value is true, from NormalCompressed.
				case TreeLayoutScheme.Containment:
					m_eAlignToParent = TreeLayoutAlign.Center;
					m_eAlignToChildren = TreeLayoutAlign.Center;
					m_eSpanResize = TreeLayoutSpanResize.EqualToChildrenSize;
					m_eExpandResize = TreeLayoutExpandResize.DoNotResize;
					break;
				// Children align to the far side of the parent's span, and parents align to the
				// near side of their children's span.
				case TreeLayoutScheme.Explorer:
					m_eAlignToParent = TreeLayoutAlign.Far;
					m_eAlignToChildren = TreeLayoutAlign.Near;
					m_eSpanResize = TreeLayoutSpanResize.DoNotResize;
					m_eExpandResize = TreeLayoutExpandResize.DoNotResize;
					m_bCompressSpan = false;
					break;
			}
		}
		#endregion

		#region Overrides
		public override void ConvertMeasurementUnit(NMeasurementUnitConverter converter, NMeasurementUnit from, NMeasurementUnit to)
		{
			base.ConvertMeasurementUnit(converter, from, to);
			// Expand spacing is converted with the X conversion and span spacing with the Y
			// conversion.
			m_fExpandSpacing = converter.ConvertX(from, to, m_fExpandSpacing);
			m_fSpanSpacing = converter.ConvertY(from, to, m_fSpanSpacing);
		}

		public override bool Layout(NNodeList nodes)
		{
			// Returns before the cursor changes or a transaction starts, so nothing needs undoing.
			if (!CanLayout(nodes))
			{
				return false;
			}

			// The previous cursor is saved so the success path and the failure path can both
			// restore it.
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			StartTransaction(NDLR.TransactionTreeLayout);
			try
			{
				CreateItems(nodes);

				// Remember the root positions before the layout
				if (m_bPreserveRootsPosition)
				{
					UpdateRootPositions();
				}

				// Each item computes positions for its own tree, with this layout passed in.
				for (int i = 0; i < m_Items.Count; i++)
				{
					(m_Items[i] as NTreeLayoutItem).Layout(this);
				}

				// When roots are preserved, the arrangement of items relative to each other is
				// skipped. Each tree is only shifted so its root returns to where it was.
				if (m_bPreserveRootsPosition)
				{
					ResetLayoutRootsPosition();
				}
				else
				{
					m_ItemLayout.Layout(m_Items);
				}

				// Writes the computed positions into the document inside the open transaction, so
				// Rollback in the catch can undo them.
				UpdateDOM();
			}
			catch (Exception ex)
			{
				// Any exception ends in a message box and a rollback, and Layout returns false
				// instead of rethrowing.
				MessageBox.Show("Tree layout failed. Exception was: " + ex.Message);
				Rollback();
				Cursor.Current = oldCursor;
				return false;
			}

			// Commit is reached only when every step above has succeeded.
			Commit();
			Cursor.Current = oldCursor;
			return true;
		}

		public override NFilter GetLayoutFilter()
		{
			// The base filter must be an NAndFilter. Otherwise the as-cast yields null and the Add
			// call throws.
			NAndFilter filter = base.GetLayoutFilter() as NAndFilter;
			filter.Add(Nevron.Diagram.Filters.NFilters.GraphVertex);
			return filter;
		}

		protected override void CreateItems(NNodeList nodes)
		{
			// Create a collection of items
			m_Items = new NLayoutItemCollection();

			// Filter-out all non-layout nodes
			nodes = nodes.Filter(GetLayoutFilter());

			NTree tree;
			switch (m_eTarget)
			{
				// A node is skipped only when an already built item's tree contains it, so the
				// input order decides which shapes start trees. If a child comes before its
				// ancestor, the child starts its own item.
				case TreeLayoutTarget.SubTree:
					foreach (NShape node in nodes)
					{
						bool bSkipNode = false;

						// Form sub-trees from the roots and ignore all shapes
						// that are contained into already visited tree
						foreach (NTreeLayoutItem item in m_Items)
						{
							// Each node is checked against every item built so far.
							if (item.Tree.ContainsShape(node))
							{
								bSkipNode = true;
								break;
							}
						}

						if (bSkipNode)
						{
							continue;
						}

						tree = NTree.FromShape(node);
						// Shapes that yield no tree add no item, so m_Items may end up empty and
						// Layout then moves nothing.
						if (tree != null)
						{
							m_Items.Add(new NTreeLayoutItem(tree));
						}
					}
					break;
				case TreeLayoutTarget.EntireTree:
					// One item per graph formed from the filtered shapes. Each graph is turned
					// into a tree in topological order, and graphs that give no tree are dropped.
					NGraph[] graphs = NGraph.FromShapes(nodes);

					// Form a tree from graphs
					foreach (NGraph graph in graphs)
					{
						tree = graph.CreateTopoligicalOrderTree();
						if (tree != null)
						{
							m_Items.Add(new NTreeLayoutItem(tree));
						}
					}
					break;
			}

			// Synchronize the items with the DOM
			m_Items.UpdateFromDOM();
		}

		/// <summary>
		/// Must run after CreateItems and before the items lay themselves out. Slot i holds the
		/// root center of item i.
		/// </summary>
		internal void UpdateRootPositions()
		{
			int iCount = m_Items.Count;
			m_RootPositions = new NPointF[iCount];
			for (int i = 0; i < iCount; i++)
			{
				NTreeLayoutItem item = m_Items[i] as NTreeLayoutItem;
				// Assumes each root's Tag holds NTreeVertexData.
				NTreeVertexData vertexData = item.Tree.Root.Tag as NTreeVertexData;

				m_RootPositions[i] = vertexData.Bounds.Center;
			}
		}

		/// <summary>
		/// Uses the positions captured by UpdateRootPositions for the same item order.
		/// </summary>
		internal void ResetLayoutRootsPosition()
		{
			for (int i = 0, iCount = m_Items.Count; i < iCount; i++)
			{
				NTreeLayoutItem item = m_Items[i] as NTreeLayoutItem;
				NTreeVertexData vertexData = item.Tree.Root.Tag as NTreeVertexData;

				// Get the original root position
				NPointF oldPosition = m_RootPositions[i];

				// Get the calculated root position
				NPointF newPosition = vertexData.Bounds.Center;
				// Shifts the whole tree by old minus new. For example, old (100,50) and new
				// (40,80) translate it by (60,-30).
				item.Translate(oldPosition.X - newPosition.X, oldPosition.Y - newPosition.Y);
			}
		}
		#endregion

		#region Implementation
		internal bool m_bPreserveRootsPosition;
		internal TreeLayoutTarget m_eTarget;
		internal TreeLayoutExpand m_eExpand;
		internal bool m_bCompressSpan;
		internal TreeLayoutExpandResize m_eExpandResize;
		internal TreeLayoutSpanResize m_eSpanResize;
		internal TreeLayoutAlign m_eAlignToParent;
		internal TreeLayoutAlign m_eAlignToChildren;
		internal TreeLayoutAlign m_eLevelAlignment;
		internal float m_fExpandSpacing;
		internal float m_fSpanSpacing;
		/// <summary>
		/// Root positions exist only during a Layout call and are excluded from serialization.
		/// </summary>
		[NonSerialized]
		private NPointF[] m_RootPositions;
		#endregion
	}
	#endregion
}
