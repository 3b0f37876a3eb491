/*
 * Builds a two-tab page entirely in code: one tab hosts a single example user control and the
 * other shows that control's highlighted source. OnInit replaces the form's children with a tab
 * strip and a multi-page whose page views hold ExampleHolder and SourceViewHolder, then calls
 * LoadExample. LoadExample reads the ExampleUrl request value, loads that control into
 * ExampleHolder and hands off to LoadSource. LoadSource reads the matching code-behind file and
 * fills SourceCodeDisplay through a C# or VB highlighter chosen by m_IsVBContext.
 */
using System;
using Microsoft.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

namespace Nevron.Examples.Framework.WebForm
{
	public class NExampleViewForm : System.Web.UI.Page
	{
		//------------------------------------------------------------------------------------------
		#region Protected Members 
		
		protected Microsoft.Web.UI.WebControls.MultiPage ExampleMultiPage;
		protected Microsoft.Web.UI.WebControls.TabStrip TabStrip1; 
		protected System.Web.UI.WebControls.Panel ExampleHolder; 
		protected System.Web.UI.WebControls.Panel SourceViewHolder; 
		/// <summary>
		/// Chooses the source tab caption, the code-behind extension and the highlighter; OnInit
		/// reads it, so it must be set before then.
		/// </summary>
		protected bool m_IsVBContext; 
		protected string m_sCurrentExampleUrl; 
		protected System.Web.UI.WebControls.Panel ExampleFormMultiPageHolder; 
		protected System.Web.UI.WebControls.Label SourceCodeDisplay; 
		/// <summary>
		/// Null when the loaded control does not derive from NExampleUC; the control is still added
		/// and shown.
		/// </summary>
		protected NExampleUC CurrentExampleUC; 
		
		#endregion

		//------------------------------------------------------------------------------------------
		#region Public Static Members 
		
		public static string NavigateUrl; 
		
		#endregion

		//------------------------------------------------------------------------------------------
		#region Event Handlers

		protected override void OnInit(System.EventArgs e)
		{      
			// Requires a control with ID Form1 in the markup; clearing it discards declared
			// children, so the layout built below is the only content.
			Control ParentContainer = FindControl("Form1");
			ParentContainer.Controls.Clear();
		   
			// Create the tab strip
			TabStrip1 = new Microsoft.Web.UI.WebControls.TabStrip();  
			TabStrip1.EnableViewState = false; 
			ParentContainer.Controls.Add(TabStrip1);

			// Create the first tab
			Microsoft.Web.UI.WebControls.Tab ExampleTab = new Microsoft.Web.UI.WebControls.Tab();

			ExampleTab.Text = "Example";
			// Each tab's TargetID must equal a PageView ID created below (ViewExample, ViewSource)
			// for the strip to switch views.
			ExampleTab.TargetID = "ViewExample";
			TabStrip1.Items.Add(ExampleTab);

			// Create the second tab
			Microsoft.Web.UI.WebControls.Tab SourceTab = new Microsoft.Web.UI.WebControls.Tab();

			SourceTab.Text = m_IsVBContext?"VB.NET Source":"C# Source"; 
			SourceTab.TargetID = "ViewSource"; 
			TabStrip1.Items.Add(SourceTab); 

			// Setup the tab strip style info
			TabStrip1.TabDefaultStyle = NNavigationForm.TabCssStyle;
			TabStrip1.TabHoverStyle = NNavigationForm.TabCssHoverStyle;
			TabStrip1.TabSelectedStyle = NNavigationForm.TabCssSelectedStyle;

			// setup the TargetID - must be the id of the corresponding MultiPage
			TabStrip1.TargetID = "ExampleMultiPage";
			TabStrip1.Style.Add("font-size","11px");
			TabStrip1.Style.Add("font-family","Tahoma");
			TabStrip1.Style.Add("background-color","#D8E7FC");
			TabStrip1.Style.Add("border","solid 1px #0B4491");
			TabStrip1.Style.Add("border-left","none"); 
			TabStrip1.Style.Add("padding","0"); 

			ExampleFormMultiPageHolder = new Panel(); 
			ExampleFormMultiPageHolder.ID = "ExampleFormMultiPageHolder"; 
			ExampleFormMultiPageHolder.Style.Add("PADDING-RIGHT","5px");
			ExampleFormMultiPageHolder.Style.Add("PADDING-LEFT","5px");
			ExampleFormMultiPageHolder.Style.Add("PADDING-BOTTOM","5px");
			ExampleFormMultiPageHolder.Style.Add("OVERFLOW","auto");
			ExampleFormMultiPageHolder.Style.Add("PADDING-TOP","5px"); 
			ParentContainer.Controls.Add(ExampleFormMultiPageHolder); 
			
			ExampleMultiPage = new Microsoft.Web.UI.WebControls.MultiPage();
			ExampleMultiPage.ID = "ExampleMultiPage";
			ExampleFormMultiPageHolder.Controls.Add(ExampleMultiPage);

			// Create the first page view
			Microsoft.Web.UI.WebControls.PageView ExamplePageView = new Microsoft.Web.UI.WebControls.PageView();
			ExamplePageView.ID = "ViewExample";

			ExampleHolder = new Panel();
			ExampleHolder.ID = "ExampleHolder";
			ExamplePageView.Controls.Add(ExampleHolder); 			 
			ExampleMultiPage.Controls.Add(ExamplePageView); 
			
			Microsoft.Web.UI.WebControls.PageView SourceView = new Microsoft.Web.UI.WebControls.PageView();
			SourceView.ID = "ViewSource"; 
			SourceViewHolder = new Panel(); 
			SourceViewHolder.ID = "SourceViewHolder"; 
			SourceView.Controls.Add(SourceViewHolder); 
			ExampleMultiPage.Controls.Add(SourceView);

			SourceCodeDisplay = new Label(); 
			SourceCodeDisplay.Width = Unit.Percentage(100); 
			SourceCodeDisplay.Height = Unit.Percentage(100); 
			SourceCodeDisplay.Style.Add("font-size", "13px");
			SourceCodeDisplay.Style.Add("font-family", "Verdana"); 
			SourceViewHolder.Controls.Add(SourceCodeDisplay); 

			// The example is loaded during Init, before base.OnInit, which adds the dynamic
			// control early enough for its view state and posted data to be restored on postback.
			LoadExample(); 

			base.OnInit(e);
		}

		protected void LoadExample()
		{
			// Clearing first means a missing ExampleUrl leaves both views empty.
			ExampleHolder.Controls.Clear(); 
			SourceCodeDisplay.Text = ""; 

			// Load the example url
			m_sCurrentExampleUrl = Request["ExampleUrl"]; 
			if (m_sCurrentExampleUrl == null)
				return; 

			// LoadControl takes the virtual path of a user control file, passed here straight from
			// the request.
			Control ExampleUserControl = Page.LoadControl(m_sCurrentExampleUrl);
			CurrentExampleUC = ExampleUserControl as NExampleUC; 

			ExampleHolder.Controls.Add(ExampleUserControl); 
			
			LoadSource(); 
		}
		protected void LoadSource()
		{
			// Appends the code-behind extension to the control path: Examples/Chart.ascx becomes
			// Examples/Chart.ascx.cs, or Examples/Chart.ascx.vb in VB context.
			string SourceUrl = m_sCurrentExampleUrl + (m_IsVBContext?".vb":".cs"); 

			string MappedSource = Server.MapPath(SourceUrl); 

			string Source; 
			StreamReader sr = null;
			try
			{
				// Any failure while reading or highlighting lands in the catch, leaving
				// SourceCodeDisplay with the empty text set by LoadExample.
				sr = new StreamReader(MappedSource);

				Source = sr.ReadToEnd(); 

				sr.Close();

				NCodeHighlighter CodeHighlighter;

				if(m_IsVBContext)
					CodeHighlighter = new NVBCodeHighlighter(); 
				else
					CodeHighlighter = new NCSCodeHighlighter(); 
				
				SourceCodeDisplay.Text = CodeHighlighter.Highlight(Source);		
			}
			catch(Exception)
			{
				// sr is null if the constructor failed; a second Close after the one above does no
				// harm for StreamReader.
				if(sr != null)
					sr.Close(); 
			}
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
	}
}
