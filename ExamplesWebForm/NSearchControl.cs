/*
 * Renders the search panel as a table whose rows hold a text box, a match-mode drop-down, three
 * source check boxes, a button and a results table. The child controls are created in the
 * constructor and laid out in OnInit. A button click runs PopulateResults, which configures an
 * NSearch from the inputs and adds one link row per result. A Searched flag in view state makes
 * each later load rebuild the results, because table rows added in code are not kept across
 * postbacks.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	public class NSearchControl : System.Web.UI.WebControls.Table
	{
		#region Constructor
		public NSearchControl()
		{
			// The controls are created here rather than in OnInit, so the fields are never null
			// when the Initialize methods or the handlers use them.
			m_SearchText = new TextBox();
			m_SearchOptions = new DropDownList();
			m_SearchInTitlesCheck = new CheckBox();
			m_SearchInDescriptionsCheck = new CheckBox(); 
			m_SearchInSourceCodeCheck = new CheckBox();
			m_SearchButton = new Button();
			m_ResultsList = new Table();
			m_Search = new NSearch();

			Style.Add("height","100%");
			Style.Add("width","100%"); 
		}
		#endregion

		#region Event Handlers

		protected override void OnInit(EventArgs e)
		{
			// Rows are added after base.OnInit in this order: label, text box, label, drop-down,
			// check boxes, button, results.
			base.OnInit (e);

			InitializeSearchText();
			InitializeMatchCombo(); 
			InitializeCheckBoxes(); 
			InitializeSearchButton(); 
			InitializeResultsList(); 
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// The flag is missing before the first search; after that, it stays true in view state
			// for later postbacks.
			Object obSearched = ViewState["Searched"]; 
			
			if(obSearched == null)
				return; 

			// On the click postback, this runs before OnSearchButtonClick, which populates again;
			// the row clear in PopulateResults prevents duplicate rows.
			if((bool)obSearched)
				PopulateResults(); 
		}
		
		#endregion
		#region Initialization Methods

		protected virtual void InitializeSearchText()
		{
			// create the label cell
			TableCell LabelCell = new TableCell();
			TableRow LabelRow = new TableRow();
			LabelCell.Text = "<nobr>Look For:</nobr>";
			LabelCell.CssClass = "Text"; 
			LabelRow.Cells.Add(LabelCell); 
			Rows.Add(LabelRow); 

			// Create the input cell and the text box 
			TableCell InputCell = new TableCell();
			TableRow InputRow = new TableRow(); 
		
			m_SearchText.CssClass = "TextBox"; 
			m_SearchText.Style.Add("width","100%");
			
			InputCell.Controls.Add(m_SearchText);
			InputRow.Cells.Add(InputCell);
			Rows.Add(InputRow); 
		}
		protected virtual void InitializeMatchCombo()
		{
			// create the label cell
			TableCell LabelCell = new TableCell();
			TableRow LabelRow = new TableRow();
			LabelCell.Text = "<nobr>Match Words:</nobr>";
			LabelCell.CssClass = "Text"; 
			LabelRow.Cells.Add(LabelCell); 
			Rows.Add(LabelRow); 

			// Create the input cell and the combo 
			TableCell InputCell = new TableCell();
			TableRow InputRow = new TableRow(); 

			m_SearchOptions.CssClass = "ComboBox"; 
			
			// Items follow enum order, so PopulateResults can cast SelectedIndex straight back to
			// SearchMatch.
			foreach(object match in Enum.GetValues(typeof(SearchMatch)))
				m_SearchOptions.Items.Add(match.ToString()); 

			// Selects the first option, All.
			m_SearchOptions.SelectedIndex = 0;
			m_SearchOptions.Style.Add("width","100%");
			
			InputCell.Controls.Add(m_SearchOptions);
			InputRow.Cells.Add(InputCell);
			Rows.Add(InputRow); 
		}
		protected virtual void InitializeCheckBoxes()
		{
			// create the check in titles check box
			TableCell InputCell = new TableCell();
			TableRow InputRow = new TableRow(); 

			m_SearchInTitlesCheck.CssClass = "CheckBox"; 
			m_SearchInTitlesCheck.Text = "Search In Titles";
			// Only titles are checked by default, which matches the NSearch constructor's
			// defaults.
			m_SearchInTitlesCheck.Checked = true; 
			m_SearchInTitlesCheck.Style.Add("white-space","nowrap"); 

			InputCell.Controls.Add(m_SearchInTitlesCheck);
			InputRow.Cells.Add(InputCell);
			Rows.Add(InputRow); 

			// create the check search in descriptions check box
			InputCell = new TableCell();
			InputRow = new TableRow(); 

			m_SearchInDescriptionsCheck.CssClass = "CheckBox"; 
			m_SearchInDescriptionsCheck.Text = "Search In Descriptions";
			m_SearchInDescriptionsCheck.Style.Add("white-space","nowrap"); 

			InputCell.Controls.Add(m_SearchInDescriptionsCheck);
			InputRow.Cells.Add(InputCell);
			Rows.Add(InputRow); 

			// create the check search in source code check box
			InputCell = new TableCell();
			InputRow = new TableRow(); 

			m_SearchInSourceCodeCheck.CssClass = "CheckBox"; 
			m_SearchInSourceCodeCheck.Text = "Search In Source Code";
			m_SearchInSourceCodeCheck.Style.Add("white-space","nowrap"); 

			InputCell.Controls.Add(m_SearchInSourceCodeCheck);
			InputRow.Cells.Add(InputCell);
			Rows.Add(InputRow); 
		}
		protected virtual void InitializeSearchButton()
		{
			// create the search button
			TableCell ButtonCell = new TableCell();
			TableRow ButtonRow = new TableRow(); 

			m_SearchButton.CssClass = "Button";
			m_SearchButton.Click += new System.EventHandler(OnSearchButtonClick);
			m_SearchButton.Text = "Search";
			// Client-side handlers swap CSS classes for a hover effect without a postback.
			m_SearchButton.Attributes.Add("onmouseover","this.className='ButtonHot'");
			m_SearchButton.Attributes.Add("onmouseleave","this.className='Button'"); 

			ButtonCell.Controls.Add(m_SearchButton);
			ButtonRow.Cells.Add(ButtonCell);
			Rows.Add(ButtonRow); 
		}
		protected virtual void InitializeResultsList()
		{
			// create the search panel
			TableCell ResultPanelCell = new TableCell();
			// The results cell takes the remaining height and scrolls through the panel's overflow
			// setting.
			ResultPanelCell.VerticalAlign = VerticalAlign.Top; 
			ResultPanelCell.Style.Add("height","100%");
			
			TableRow ResultPanelRow = new TableRow(); 

			Panel pnlResult = new Panel(); 
			pnlResult.Style.Add("width","100%"); 
			pnlResult.Style.Add("height","100%");
		    pnlResult.Style.Add("overflow","auto"); 
			pnlResult.CssClass = "ListBox"; 

			// Add the results table
			m_ResultsList.CssClass = "ResultsTable"; 
			m_ResultsList.Attributes.Add("cellspacing","0"); 
			m_ResultsList.Attributes.Add("cellpadding","0"); 

			pnlResult.Controls.Add(m_ResultsList); 

			ResultPanelCell.Controls.Add(pnlResult); 
			ResultPanelRow.Cells.Add(ResultPanelCell); 
			Rows.Add(ResultPanelRow); 
		}

		#endregion
		#region Support Methods

		/// <summary>
		/// Populates the search results control with all search items matching the search conditions
		/// </summary>
		protected virtual void PopulateResults()
		{					
			// append search requirements
			if(m_SearchText.Text.Length == 0)
				return; 

			// Clear the previous results
			m_ResultsList.Rows.Clear(); 
	
			// Perform the search
			m_Search.m_bSearchCode = m_SearchInSourceCodeCheck.Checked; 
			// The flags are copied on every call, so each search uses the check boxes' posted
			// state.
			m_Search.m_bSearchDescriptions = m_SearchInDescriptionsCheck.Checked; 
			m_Search.m_bSearchTitles = m_SearchInTitlesCheck.Checked; 

			// NSearch needs this to map example paths when descriptions or source code are
			// searched.
			m_Search.m_Server = Page.Server; 

			// The drop-down index is cast to SearchMatch, and the tree file path is resolved from
			// the application root.
			ArrayList Results = m_Search.PerformSearch(Context.Server.MapPath("~/TreeNodes.xml"),m_SearchText.Text,(SearchMatch)m_SearchOptions.SelectedIndex); 

			int Count = Results.Count; 

			// Check if there were results found
			if(Results.Count == 0)
				return;
						
			// Append results
			for(int i=0; i<Count; i++)
			{
				// Results are boxed structs in the ArrayList and arrive highest rank first.
				NSearchResult SearchResult = (NSearchResult)Results[i]; 

				NExampleNode ExampleNode = SearchResult.Node; 

				// Add a new row
				TableRow ResultRow = new TableRow(); 

				// Create a new cell
				TableCell ResultCell = new TableCell(); 
				ResultCell.CssClass = "ResultCell";

				// Add the url
				string NavigateUrl = NExampleViewForm.NavigateUrl + "?ExampleUrl=" + ExampleNode.m_sNavigateUrl; 
				// Each link points to NExampleViewForm's static NavigateUrl with the example path
				// as ExampleUrl, for example View.aspx?ExampleUrl=Examples/A.ascx. The link opens
				// in the frame named ExampleFrame and shows the node name as its text.
				ResultCell.Text = "<nobr><a class='ResultLink' href='" + NavigateUrl + "'" + " target='ExampleFrame'>" + ExampleNode.m_sName + "</a></nobr>";
				
				// Add the cell
				ResultRow.Cells.Add(ResultCell); 
            
				// Add the table
				m_ResultsList.Rows.Add(ResultRow); 
			}
		}
		#endregion
		#region Data Members

		internal System.Web.UI.WebControls.TextBox m_SearchText; 
		internal System.Web.UI.WebControls.DropDownList m_SearchOptions; 
		internal System.Web.UI.WebControls.CheckBox m_SearchInTitlesCheck; 
		internal System.Web.UI.WebControls.CheckBox m_SearchInDescriptionsCheck; 
		internal System.Web.UI.WebControls.CheckBox m_SearchInSourceCodeCheck; 
		internal System.Web.UI.WebControls.Button m_SearchButton;
		internal System.Web.UI.WebControls.Table m_ResultsList; 
		
		/// <summary>
		/// There is one NSearch per control instance, so its cached example list lasts only as long
		/// as this control.
		/// </summary>
		internal NSearch m_Search; 

		#endregion

		#region Handlers
		private void OnSearchButtonClick(object sender, System.EventArgs e)
		{
			PopulateResults(); 
			// The flag is set after populating, so later postbacks rebuild the result rows in
			// OnLoad.
			ViewState.Add("Searched",true);  
		}
		#endregion
	}
}
