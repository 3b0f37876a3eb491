using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.GraphicsCore;
using Nevron.Dom;
using Nevron.Filters;

namespace Nevron.Diagram.Layout
{
public class NTableLayout : NLayout
{
	public NTableLayout()
	{
		m_Name = "Table layout";
	}

	public NTableLayout(NDocument document) : base(document)
	{
		m_Name = "Table layout";
	}

	#region Overrides
	/// <summary>
	/// Calculate object placement based on their logical structure
	/// </summary>
	public override bool Layout(NNodeList nodes)
	{
		// Can layout?
		if (!CanLayout(nodes))
			return false;

		// Store current cursor since we are going to change it
		Cursor cursor = Cursor.Current;

		// Show the wait cursor
		Cursor.Current = Cursors.WaitCursor;

		// Start the transaction
		StartTransaction(NDLR.TransactionTableLayout);

		// Any failure rolls back the transaction and restores the cursor. Commit runs only on
		// success.
		try
		{
			// Create a node list from the supplied nodes
			CreateItems(nodes);

			// Store center point of items - getsreassigned in layout only if m_PreserveElementsCenter == true
			NPointF center = NPointF.Empty;

			// The center is captured before layout and restored afterwards, so the arranged group
			// stays centered where it was.
			if (m_PreserveNodesCenter)
			{
				// Initial center of items
				center = m_Items.ContentBounds.Center;
			}

			// Layout the items using the tree instance
			m_ItemLayout.Layout(m_Items);

			if (m_PreserveNodesCenter)
			{
				// Component's center after layout
				NPointF newCenter = m_Items.ContentBounds.Center;

				// Translate the items
				m_Items.Translate(center.X - newCenter.X, center.Y - newCenter.Y);
			}

			// Update DOM from locally layedout data structure
			UpdateDOM();
		}
		catch (Exception ex)
		{
			MessageBox.Show("Table layout failed. Exception was: " + ex.Message);
			Rollback();
			Cursor.Current = cursor;
			return false;
		}

		// Commit the modification
		Commit();

		// Restore the original cursor
		Cursor.Current = cursor;

		// Return true;
		return true;
	}

	public override NFilter GetLayoutFilter()
	{
		// Get the aggregate filter combining all filters
		NAndFilter filter = base.GetLayoutFilter() as NAndFilter;

		// The shape filter is added to the aggregate AND filter from the base, narrowing it rather
		// than replacing it.
		if (m_ApplyToShapes2DOnly)
		{
			filter.Add(Diagram.Filters.NFilters.Shape2D);
		}

		return filter;
	}

	#endregion

	#region Properties

	[Category("Position")]
	[DefaultValue(false)]
	[Description("Specifies whether the table layout must preserve the center of the arranged nodes")]
	public bool PreserveNodesCenter
	{
		get
		{
			return m_PreserveNodesCenter;
		}

		set
		{
			m_PreserveNodesCenter = value;
		}
	}

	[Category("Filter")]
	[DefaultValue(true)]
	[Description("Specifies whether the table layout must be applied only to 2D shapes")]
	public bool ApplyToShapes2DOnly
	{
		get
		{
			return m_ApplyToShapes2DOnly;
		}

		set
		{
			m_ApplyToShapes2DOnly = value;
		}
	}

	#endregion

	// Unserialized members
	#region Members

	// Determines whether to preserve the center of the arranged nodes
	internal bool m_PreserveNodesCenter = false;

	// Determines whether to include a filter based applicable only to 2D shapes
	internal bool m_ApplyToShapes2DOnly = true;

	#endregion
}
}
