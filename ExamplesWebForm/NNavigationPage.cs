/*
 * A page that shows the navigation pane. After the base OnInit has created the head, form, theme
 * and scripts, it sets the pane's IDs and styles, points its tree at the contents XML, adds the
 * Contents and Search tabs, and only then adds the pane to the form. The tab order must match the
 * view order in NNavigationPane.InitClient: tree first, then search.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NNavigationPage.
	/// </summary>
	public class NNavigationPage : NFrameworkPage
	{
		#region Constructors

		public NNavigationPage()
		{
			m_NavigationPane		= new NNavigationPane();
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

			// Initialize the navigation pane
			m_NavigationPane.ID						= "NavPane";
			m_NavigationPane.CssClass				= "NavigationPane";
			m_NavigationPane.Attributes.Add("width", "100%");
			m_NavigationPane.Attributes.Add("height", "100%");

			m_NavigationPane.MultiViewHost.CssClass	= "NavigationPaneClient";	

			// Initialize the tree and search styles
			m_NavigationPane.TreeView.HoverNodeStyle.CssClass	= "HoveredNode";
			m_NavigationPane.TreeView.NodeStyle.CssClass		= "DefaultNode";	
			m_NavigationPane.TreeView.LeafNodeStyle.ImageUrl	= "../Images/TreeView/ExampleNode.png";

			// This must be set before the pane is added to the form. Adding it runs the tree's
			// OnInit, which reads the path.
			m_NavigationPane.TreeView.XmlFilePath				= "../TreeNodes.xml";

			// Initialize the tab strip
			m_NavigationPane.TabStrip.ID						= "NavPane_TabStrip";
			m_NavigationPane.TabStrip.CssClass					= "NavigationPaneTabStrip";
			m_NavigationPane.TabStrip.TabCssClass				= "NavigationPaneButton";
			m_NavigationPane.TabStrip.HoveredTabCssClass		= "NavigationPaneButtonHovered";
			m_NavigationPane.TabStrip.SelectedTabCssClass		= "NavigationPaneButtonSelected";

			
			NTab tabContents								= new NTab();
			tabContents.TabText								= "Contents";
			tabContents.ImageUrl							= "../Images/NavigationPane/Contents.gif";
			// Tabs must already be in the list when the strip initializes, because PopulateTabs
			// builds cells only once, during its OnInit.
			m_NavigationPane.TabStrip.Tabs.Add(tabContents);

			NTab tabSearch									= new NTab();
			tabSearch.TabText								= "Search";
			tabSearch.ImageUrl								= "../Images/NavigationPane/Search.gif";
			m_NavigationPane.TabStrip.Tabs.Add(tabSearch);


			// The pane joins a form that is already past Init, so its Init, and its children's
			// Init, runs here.
			Form.Controls.Add(m_NavigationPane);
		}
		#endregion

		#region Definitions

		internal NNavigationPane m_NavigationPane;
		#endregion
	}
}
