/*
 * A table of NTab cells. The selected tab is carried between requests in the hidden form field
 * "Nevron_TabStrip_SelectedIndex". OnInit reads the posted index, flags the selected tab, builds
 * the rows, and registers a script block with the style names, ID, tab height and tab count, plus
 * the hidden field holding the current index. Tabs must be in Tabs before the strip's Init,
 * because rows are built only then. Every other setting lives in ViewState.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// This class defines a tab strip!
	/// </summary>
	public class NTabStrip : Table
	{
		#region Constructors

		public NTabStrip()
		{
			m_arrTabs			= new ArrayList();
			Orientation			= Orientation.Horizontal;
		}
		#endregion

		#region Overridden Methods
		public override string ID
		{
			get
			{
				return base.ID;
			}
			set
			{
				// For example, setting "NavPane_TabStrip" stores
				// "Nevron_TabStrip_NavPane_TabStrip". The getter returns the prefixed form, so tab
				// IDs and the script's tabStripID carry the prefix too.
				base.ID = "Nevron_TabStrip_" + value;
			}
		}

		protected override void OnInit(EventArgs e)
		{
			// Check if hidden field is available in the request form
			string sTabStripSelIndex = Page.Request.Form["Nevron_TabStrip_SelectedIndex"];

			if(sTabStripSelIndex != null)
				SelectedIndex = Int32.Parse(sTabStripSelIndex);

			// The selection flags must be set before each tab's Load, because NTab.Update reads
			// them.
			UpdateSelectedTab();

			// Specify the cell spacing of the table
			Attributes.Add("cellspacing", "0");

			// Specify the cell padding
			Attributes.Add("cellpadding", "0");
			
			// Populate the tab strip
			PopulateTabs();

			// Register the client JavaScript, needed for the TabStrip to work properly
			Page.ClientScript.RegisterClientScriptBlock(GetType(), "Nevron_TabStrip_Script", GetClientScript());
			Page.ClientScript.RegisterHiddenField("Nevron_TabStrip_SelectedIndex", SelectedIndex.ToString());

			base.OnInit (e);
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// Populates the existing tabs
		/// </summary>
		protected virtual void PopulateTabs()
		{
			int tabCount		= m_arrTabs.Count;
			NTab tab;

			TableRow row = new TableRow();
			this.Rows.Add(row);

			bool bVertical = (Orientation == Orientation.Vertical);
			// With three tabs, a horizontal strip gets one row of three cells and a vertical strip
			// gets three rows of one cell each.
			int nTabHeight = TabHeight;

			for(int i = 0; i < tabCount; i++)
			{
				tab				= (NTab)m_arrTabs[i];
				tab.m_Parent	= this;
				
				// For example, "Nevron_TabStrip_NavPane_TabStrip_Tab_0".
				tab.ID			= ID + "_Tab_" + i;

				tab.Height		= nTabHeight;

				row.Cells.Add(tab);

				// A new row follows every tab except the last, so no empty trailing row is left.
				if(bVertical && i != tabCount - 1)
				{
					row = new TableRow();
					this.Rows.Add(row);
				}
			}
		}

		protected virtual string GetClientScript()
		{
			// tabCount reflects the list at Init time; tabs added later are not counted.
			return @"
                <script language='javascript'>
                var tabStyle = '" + TabCssClass + @"';
                var selectedTabStyle = '" + SelectedTabCssClass + @"';
                var hoveredTabStyle = '" + HoveredTabCssClass + @"';

                var tabStripID = '" + ID + @"';
                var hiddenID = 'Nevron_TabStrip_SelectedIndex';
                var tabHeight = " + TabHeight + @";
                var tabCount = " + m_arrTabs.Count + @";
                </script>";
		}
		#endregion

		#region Utility Methods

		/// <summary>
		/// Updates the current selected tabs
		/// </summary>
		internal void UpdateSelectedTab()
		{
			int selectedIndex	= SelectedIndex;

			int count			= m_arrTabs.Count;
			NTab tab;

			for(int i = 0; i < count; i++)
			{
				tab				= (NTab)m_arrTabs[i];
				// Exactly one tab is flagged when the index is within range; none is flagged
				// otherwise.
				tab.m_bIsSelected= i == selectedIndex;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// The CSS class of the tabs
		/// </summary>
		public string TabCssClass
		{
			get
			{
				object cssClass = ViewState["TabCssClass"];

				if(cssClass != null)
					return (string)cssClass;
				else
					return "";
			}
			set
			{
				ViewState["TabCssClass"] = value;
			}
		}

		/// <summary>
		/// The CSS class of a tab in hovered position
		/// </summary>
		public string HoveredTabCssClass
		{
			get
			{
				object cssClass = ViewState["HoveredTabCssClass"];

				if(cssClass != null)
					return (string)cssClass;
				else
					return "";
			}
			set
			{
				ViewState["HoveredTabCssClass"] = value;
			}
		}

		/// <summary>
		/// The CSS class of the selected tab
		/// </summary>
		public string SelectedTabCssClass
		{
			get
			{
				object cssClass = ViewState["SelectedTabCssClass"];

				if(cssClass != null)
					return (string)cssClass;
				else
					return "";
			}
			set
			{
				ViewState["SelectedTabCssClass"] = value;
			}
		}

		/// <summary>
		/// The ID of the object notified when a tab is clicked
		/// </summary>
		public string TargetID
		{
			get
			{
				object targetID = ViewState["TargetID"];

				if(targetID != null)
					return (string)targetID;
				else
					return "";
			}
			set
			{
				ViewState["TargetID"] = value;
			}
		}
		
		/// <summary>
		/// The form the object specified by TargetID belongs to.
		/// </summary>
		public string TargetFormID
		{
			get
			{
				object targetFormID = ViewState["TargetFormID"];

				if(targetFormID != null)
					return (string)targetFormID;
				else
					return "";
			}
			set
			{
				ViewState["TargetFormID"] = value;
			}
		}

		/// <summary>
		/// Determines whether the tab contents are only images.
		/// </summary>
		public bool ImagesOnly
		{
			get
			{
				object imagesOnly = ViewState["ImagesOnly"];

				if(imagesOnly != null)
					return (bool)imagesOnly;
				else
					return false;
			}
			set
			{
				ViewState["ImagesOnly"] = value;
			}
		}

		/// <summary>
		/// The index of the selected tab
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				object selectedIndex = ViewState["SelectedIndex"];

				if(selectedIndex != null)
					return (int)selectedIndex;
				else
					return 0;
			}
			set
			{
				ViewState["SelectedIndex"] = value;
			}
		}

		/// <summary>
		/// The height of the tabs in pixels
		/// </summary>
		public int TabHeight
		{
			get
			{
				object tabHeight = ViewState["TabHeight"];

				if(tabHeight != null)
					return (int)tabHeight;
				else
					return 24;
			}
			set
			{
				ViewState["TabHeight"] = value;
			}
		}

		/// <summary>
		/// The tab strip orientation
		/// </summary>
		public Orientation Orientation
		{
			get
			{
				object orientation = ViewState["Orientation"];

				if(orientation != null)
					return (Orientation)orientation;
				else
					return Orientation.Horizontal;
			}
			set
			{
				ViewState["Orientation"] = value;
			}
		}

		/// <summary>
		/// Returns the selected tab
		/// </summary>
		public NTab SelectedTab
		{
			get
			{
				if(m_arrTabs.Count == 0)
					return null;

				// ArrayList throws ArgumentOutOfRangeException when SelectedIndex is not below
				// Count.
				return (NTab)m_arrTabs[SelectedIndex];
			}
		}

		/// <summary>
		/// The array of tabs held by this tab strip
		/// </summary>
		public ArrayList Tabs
		{
			get
			{
				// This is the live list. Tabs added after the strip's Init get no cells and are
				// not counted by the script.
				return m_arrTabs;
			}
		}
		#endregion

		#region Definitions

		internal ArrayList			m_arrTabs;
		#endregion
	}
}
