/*
 * A vertical NMultiView with a caption row, the content row and a bottom row holding the tab
 * strip. Its two views hold a tree view and a search control. On load it removes the bottom border
 * of the last tab and shows the selected tab's text in the caption.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// This class defines a navigation pane almost identical to the HTML help navigation. It has two tabs, one for 
	/// navigating between the books in a multibook and another, for searching in the multibook or the currently visible book.
	/// </summary>
	public class NNavigationPane : NMultiView
	{
		#region Constructors

		public NNavigationPane()
		{
			m_TreeView				= new NTreeView();
			m_SearchControl			= new NSearchControl();
			m_SearchControl.CssClass= "BaseTable";

			// Vertical orientation makes PopulateTabs put each tab in its own row, 26 pixels high
			// instead of the default 24.
			m_TabStrip.Orientation	= Orientation.Vertical;
        	m_TabStrip.TabHeight	= 26;
		}
		#endregion

		#region Overridden Methods

		protected override void Initialize()
		{
			// The base call runs InitClient and InitTabStrip, which fill the host cells before the
			// rows below place them.
			base.Initialize ();

			Attributes.Add("cellspacing", "0");
			Attributes.Add("cellpadding", "0");

			// Add the title row
			Rows.Add(this.InitCaption());

			TableRow row		= new TableRow();
			row.Cells.Add(m_MultiViewHost);
			Rows.Add(row);

			// Make the tab strip
			row					= new TableRow();
			row.Cells.Add(m_TabStripHost);
			Rows.Add(row);
		}

		protected override void InitClient()
		{
			base.InitClient ();

			View treeView					= new View();
			treeView.Controls.Add(m_TreeView);
			m_MultiView.Views.Add(treeView);

			View searchView						= new View();
			searchView.Controls.Add(m_SearchControl);
			m_SearchControl.Style.Add("width", "100%");
			m_SearchControl.Style.Add("height", "100%");
			m_MultiView.Views.Add(searchView);
		}

		protected override void InitTabStrip()
		{
			// Add tab strip to the tab strip, IE bug if it is continuous
			m_TabStripHost.Controls.Add(m_TabStrip);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Update the caption label
			int nTabCount = m_TabStrip.m_arrTabs.Count;
			if(nTabCount == 0)
				return;

			// For example, with two tabs the Search tab (index 1) loses its bottom border.
			NTab lastTab	= (NTab)m_TabStrip.m_arrTabs[nTabCount - 1];
			lastTab.Style.Add("border-bottom", "none");

			NTab selectedTab = m_TabStrip.SelectedTab;
			if(selectedTab == null)
				return;

			// For example, when SelectedIndex is 1 the caption reads "Search".
			Rows[0].Cells[0].Text = selectedTab.TabText;
		}
		#endregion

		#region Overridable Methods

		/// <summary>
		/// Initializes the caption
		/// </summary>
		protected virtual TableRow InitCaption()
		{
			TableRow topRow			= new TableRow();
			
			TableCell tc			= new TableCell();
			tc.CssClass				= "NavigationPaneCaption";
			// A single space keeps the cell non-empty until OnLoad sets the caption.
			tc.Text					= " ";
			topRow.Cells.Add(tc);

			return topRow;
		}
		#endregion

		#region Properties

		public NTreeView TreeView
		{
			get
			{
				return m_TreeView;
			}
		}
		#endregion

		#region Definitions

		internal NTreeView m_TreeView;
		internal NSearchControl m_SearchControl;
		#endregion
	}
}
