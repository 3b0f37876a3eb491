/*
 * Builds the navigation page in code: a tab strip with Contents and Search tabs drives a
 * multi-page whose views hold a tree control and a search control. The class also owns the tab CSS
 * collections that NExampleViewForm reuses, so changing them restyles both pages. On each load,
 * the strip's selected index is written into session state under SelectedTabIndex.
 */
using Microsoft.Web.UI.WebControls;
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Nevron.Examples.Framework.WebForm
{
	public class NNavigationForm : System.Web.UI.Page
	{
		#region Protected Members

		protected Microsoft.Web.UI.WebControls.TabStrip TabStrip1; 
		protected Microsoft.Web.UI.WebControls.MultiPage NavigationMultiPage; 
		protected System.Web.UI.WebControls.Panel MultiPageHolder; 
		
		#endregion

		#region Static Members

		// Tab Styles
		public static Microsoft.Web.UI.WebControls.CssCollection TabCssStyle = new Microsoft.Web.UI.WebControls.CssCollection(
			"font-size:11px; font-family:Tahoma; color: black; background-color: #D8E7FC; padding:3; padding-left:10; padding-right:10;"); 

		/// <summary>
		/// Applied while the pointer is over a tab; it differs from the default style only in
		/// background colour.
		/// </summary>
		public static Microsoft.Web.UI.WebControls.CssCollection TabCssHoverStyle = new Microsoft.Web.UI.WebControls.CssCollection(
			"font-size:11px; font-family:Tahoma; color: black; background-color: #FFD69A; padding:3; padding-left:10; padding-right:10;"); 

		/// <summary>
		/// Marks the active tab with bold white text.
		/// </summary>
		public static Microsoft.Web.UI.WebControls.CssCollection TabCssSelectedStyle = new Microsoft.Web.UI.WebControls.CssCollection(
			"font-size:11px; font-family:Tahoma; font-weight: bold; color: white; background-color: #EE9515; padding:3; padding-left:10; padding-right:10;"); 
		
		public static Microsoft.Web.UI.WebControls.CssCollection TabSeparatorCssStyle = new Microsoft.Web.UI.WebControls.CssCollection(
			"padding-left: 2px; width: 6px"); 
		
		#endregion

		#region Event Handlers
		protected override void OnInit(EventArgs e)
		{
			// Requires a control with ID Form1; clearing it makes the controls built below the
			// page's only content.
			Control form = this.FindControl("Form1");
			form.Controls.Clear(); 

			TabStrip1 = new Microsoft.Web.UI.WebControls.TabStrip();
			// With view state off, the strip's selection is not carried in view state across
			// postbacks.
			TabStrip1.EnableViewState = false;
			
			// Create the tabs
			Microsoft.Web.UI.WebControls.Tab ContentsTab = new Microsoft.Web.UI.WebControls.Tab();
			
			ContentsTab.Text = "Contents"; 			
			// Indicate the ID of corresponding page view
			ContentsTab.TargetID = "ViewContents";    
			// Add the first tab to the strip
			TabStrip1.Items.Add(ContentsTab); 

			Microsoft.Web.UI.WebControls.Tab SearchTab = new Microsoft.Web.UI.WebControls.Tab();
			SearchTab.Text = "Search";
			SearchTab.TargetID = "ViewSearch"; 
			
			// Add the second tab to the strip
			TabStrip1.Items.Add(SearchTab); 
			
			// Setup the tab strip style info
			TabStrip1.TabDefaultStyle = TabCssStyle; 
			TabStrip1.TabHoverStyle = TabCssHoverStyle;
			TabStrip1.TabSelectedStyle = TabCssSelectedStyle; 

			// setup the TargetID - must be the id of the corresponding MultiPage
			TabStrip1.TargetID = "NavigationMultiPage";  
			TabStrip1.Style.Add("font-size","11px");
			TabStrip1.Style.Add("font-family","Tahoma");
			TabStrip1.Style.Add("background-color","#D8E7FC");
			TabStrip1.Style.Add("border","solid 1px #0B4491");
			TabStrip1.Style.Add("border-left","none"); 
			// Setup the tabstrip style info
			TabStrip1.Style.Add("padding","0"); 
			
			// The strip is added before the holder, so it renders above the multi-page.
			form.Controls.Add(TabStrip1);

			// Add the holder for the NavigationMultiPage
			MultiPageHolder = new Panel(); 
			MultiPageHolder.ID = "MultiPageHolder"; 
			MultiPageHolder.Style.Add("PADDING-RIGHT","5px");
			MultiPageHolder.Style.Add("PADDING-LEFT","5px");
			MultiPageHolder.Style.Add("PADDING-BOTTOM","5px");
			// OVERFLOW auto lets the holder scroll when the tree or the search results exceed its
			// size.
			MultiPageHolder.Style.Add("OVERFLOW","auto");
			MultiPageHolder.Style.Add("PADDING-TOP","5px"); 
			form.Controls.Add(MultiPageHolder); 
			
			NavigationMultiPage = new Microsoft.Web.UI.WebControls.MultiPage();
			// Must equal the TabStrip1.TargetID set above.
			NavigationMultiPage.ID = "NavigationMultiPage";
			MultiPageHolder.Controls.Add(NavigationMultiPage);

			// create the first page view
			Microsoft.Web.UI.WebControls.PageView ContentPageView = new Microsoft.Web.UI.WebControls.PageView();
			// Matches ContentsTab.TargetID, just as SearchPageView below matches
			// SearchTab.TargetID.
			ContentPageView.ID = "ViewContents";

			System.Web.UI.WebControls.Panel ContentHolder = new Panel();
			// A new tree control is created on every request; it fills itself from XML only on the
			// first, non-postback load.
			ContentHolder.Controls.Add(new NNavigationTreeControl()); 
			ContentPageView.Controls.Add(ContentHolder);
			NavigationMultiPage.Controls.Add(ContentPageView);
			
			// Create the second page view
			Microsoft.Web.UI.WebControls.PageView SearchPageView = new Microsoft.Web.UI.WebControls.PageView(); 
			SearchPageView.ID = "ViewSearch"; 
			System.Web.UI.WebControls.Panel SearchHolder = new Panel();
			
			// A new search control is created on every request, so its NSearch instance and cached
			// example list last only for that request.
			SearchHolder.Controls.Add(new NSearchControl());
			SearchPageView.Controls.Add(SearchHolder); 
			NavigationMultiPage.Controls.Add(SearchPageView); 

			base.OnInit(e);
		}
		protected override void OnLoad(EventArgs e)
		{			
			// Store the current tabstrip selected index in a session variable
			int SelectedTabIndex = TabStrip1.SelectedIndex; 

			// Session.Add and the indexer both store the value; either way, the key ends up
			// holding the index read from the strip during Load.
			if(Session["SelectedTabIndex"] == null)
				Session.Add("SelectedTabIndex",SelectedTabIndex);
			else
				Session["SelectedTabIndex"] = SelectedTabIndex;
				
			base.OnLoad(e);
		}
		#endregion

		#region Web Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		private void TabStrip1_SelectedIndexChange(object sender, EventArgs e)
		{
			// Store the current tabstrip selected index in a session variable
			int SelectedTabIndex = TabStrip1.SelectedIndex; 

			if(Session["SelectedTabIndex"] == null)
				Session.Add("SelectedTabIndex",SelectedTabIndex);
			else
				Session["SelectedTabIndex"] = SelectedTabIndex;
		}
	}
}
