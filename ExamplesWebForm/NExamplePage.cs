/*
 * Shows an example user control, chosen by the ExampleUrl request parameter, inside a three-tab
 * control: the running example, its highlighted code-behind, and its highlighted markup. OnInit
 * first lets the base class create the form and read the theme. It then builds the tab control,
 * adds it to the form, and adds the three views in the same order as the tabs, because NMultiView
 * uses the tab index as the view index. LoadSourceCode maps the example path, accepts only files
 * under the parent folder, reads the file and passes it to a C# or VB highlighter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NExamplePage.
	/// </summary>
	public class NExamplePage : NFrameworkPage
	{
		#region Sub Classes

		#endregion

		#region Constructors

		public NExamplePage()
		{
			
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

			// This runs after base.OnInit, because the tab image URLs need PathToRoot and
			// m_sCurrentTheme, and Form must already exist.
			m_TabControl	= InitTabControl();
			// Add the NMultiView control to the form after its creation
			// We should do this before adding any controls to the views, because
			// if we do it after we might get a ViewState exception.
			this.Form.Controls.Add(m_TabControl);


			// Initialize the actual page view
			m_ExampleView	= InitExampleView();
			// Add the example view
			m_TabControl.MultiView.Views.Add(m_ExampleView);

			// Initialize the source page view
			m_SourceView	= InitSourceView();
			// Add the source view
			m_TabControl.MultiView.Views.Add(m_SourceView);

			// Initialize the page source view
			m_PageSourceView	= InitPageSourceView();
			// Add the page source view
			m_TabControl.MultiView.Views.Add(m_PageSourceView);
		}

		protected override string GetBodyAttributes()
		{
			// The element ID passed to ResizeElement must stay equal to the MultiViewHolder ID set
			// in InitTabControl.
			return "onload=\"javascript:ResizeElement('TabControl_MultiViewHolder')\" " +
				   "onresize=\"javascript:ResizeElement('TabControl_MultiViewHolder')\"";
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Initializes the tab control
		/// </summary>
		protected virtual NTabControl InitTabControl()
		{
			#region Initialized The Tab Control

			NTabControl tabControl = new NTabControl();
			// Initialize the CSS styles for the tab strip
			tabControl.CssClass						= "TabControl";
			tabControl.TabStripHost.CssClass		= "TabControlTabStripHost";
			// The NTabStrip ID setter adds a prefix, so the rendered ID is
			// "Nevron_TabStrip_TabControl_TabStrip".
			tabControl.TabStrip.ID					= "TabControl_TabStrip";
			tabControl.TabStrip.CssClass			= "TabControlTabStrip";
			tabControl.TabStrip.TabCssClass			= "TabControlTab";
			tabControl.TabStrip.SelectedTabCssClass	= "TabControlTabSelected";
			tabControl.TabStrip.ImagesOnly			= true;
			

			// Initialize the CSS styles for the multi view
			tabControl.MultiViewHost.CssClass	= "TabControlPage";
			// GetBodyAttributes refers to this ID, so the two must change together.
			tabControl.MultiViewHolder.ID		= "TabControl_MultiViewHolder";

			// Add the actual page tab
			NTab exampleTab = new NTab();
			exampleTab.VerticalAlign	= VerticalAlign.Bottom;
			// With PathToRoot "../" and theme "Blue", this gives
			// "../Themes/Blue/Images/TabControl/Example.PNG".
			exampleTab.ImageUrl			= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/Example.PNG";
			exampleTab.SelectedImageUrl	= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/ExampleSelected.PNG";
			tabControl.TabStrip.Tabs.Add(exampleTab);

			// Add the source tab
			NTab sourceTab = new NTab();
			sourceTab.VerticalAlign		= VerticalAlign.Bottom;
			sourceTab.ImageUrl			= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/SourceCode.PNG";
			sourceTab.SelectedImageUrl	= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/SourceCodeSelected.PNG";
			tabControl.TabStrip.Tabs.Add(sourceTab);

			// Add the source page code tab
			NTab sourcePageCodeTab = new NTab();
			sourcePageCodeTab.VerticalAlign		= VerticalAlign.Bottom;
			sourcePageCodeTab.ImageUrl			= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/PageSourceCode.PNG";
			sourcePageCodeTab.SelectedImageUrl	= PathToRoot + "Themes/" + m_sCurrentTheme + "/Images/TabControl/PageSourceCodeSelected.PNG";
			tabControl.TabStrip.Tabs.Add(sourcePageCodeTab);
			return tabControl;
			#endregion
		}

		/// <summary>
		/// Builds the example view
		/// </summary>		
		protected virtual View InitExampleView()
		{
			View exampleView		= new View();

			// Load the example control
			string sExampleUrl = GetExampleUrl();
			if (sExampleUrl != null)
			{
				// GetExampleUrl has already prefixed the path with "../", so the control path is
				// resolved from the parent folder.
				Control userControl		= LoadControl(sExampleUrl);
				exampleView.Controls.Add(userControl);
			}

			return exampleView;
		}
		#endregion

		#region Source Code

		/// <summary>
		/// Builds the source view
		/// </summary>		
		protected virtual View InitSourceView()
		{
			View sourceView		= new View();
			
			string sExampleUrl = GetExampleUrl();
			if(sExampleUrl != null)
			{
				Label sourceCode = new Label();
				sourceCode.Style.Add("white-space", "nowrap");
				// true selects the code-behind file in the current language rather than the markup
				// file.
				sourceCode.Text = LoadSourceCode(sExampleUrl, true);

                sourceView.Controls.Add(sourceCode);
			}
			
			return sourceView;
		}

		/// <summary>
		/// Builds the page source view
		/// </summary>		
		protected virtual View InitPageSourceView()
		{
			View pageSourceView	= new View();
			
			string sExampleUrl = GetExampleUrl();
			if(sExampleUrl != null)
			{
				Label sourceCode = new Label();
				sourceCode.Style.Add("white-space", "nowrap");
				// false loads the example's own markup file unchanged.
				sourceCode.Text = LoadSourceCode(sExampleUrl, false);

                pageSourceView.Controls.Add(sourceCode);
			}
			
			return pageSourceView;
		}

		/// <summary>
		/// Returns the source code for the control located in the Example URL
		/// </summary>
		protected virtual string LoadSourceCode(string examplePath, bool sourceCode)
		{
			if(sourceCode)
			{
				// For example, "../Examples/Chart.ascx" becomes "../Examples/Chart.ascx.cs" when
				// m_DotNetLanguage is CSharp, and "../Examples/Chart.ascx.vb" otherwise.
				examplePath += m_DotNetLanguage == DotNetLanguage.CSharp ? ".cs" : ".vb";
			}

			// GetFullPath resolves ".." segments, so the prefix check below compares real
			// locations.
			string sExampleFile		= Path.GetFullPath(MapPath(examplePath));

			string sBaseFolder		= Path.GetFullPath(MapPath("../"));
			// The trailing separator keeps a sibling folder from matching: "C:\site" would
			// otherwise be a prefix of "C:\site2\x.cs".
			if(!sBaseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
				sBaseFolder += Path.DirectorySeparatorChar;

			// Files outside the parent folder, compared without regard to case, produce empty text
			// instead of content.
			if(!sExampleFile.StartsWith(sBaseFolder, StringComparison.OrdinalIgnoreCase))
				return "";

			FileInfo sourceCodeFile = new FileInfo(sExampleFile);

			if(!sourceCodeFile.Exists)
				return "";
			
			StreamReader reader		= new StreamReader(sExampleFile);
			string sSourceCode		= reader.ReadToEnd();
			reader.Close();


			NCodeHighlighter codeHighlighter = null;
			if(sourceCode)
			{
				if(m_DotNetLanguage == DotNetLanguage.CSharp)
					codeHighlighter	= new NCSCodeHighlighter();
				else
					codeHighlighter = new NVBCodeHighlighter();
			}
			else
			{
				// Markup files always use the C# highlighter, whatever the selected language.
				codeHighlighter = new NCSCodeHighlighter();
			}

			return codeHighlighter.Highlight(sSourceCode);
		}
		#endregion

		#region Utilities
		
		/// <summary>
		/// Gets the URL of the example control or null if not available
		/// </summary>
		protected string GetExampleUrl()
		{
			// Request.Params looks in the query string, form fields, cookies and server variables.
			string sExampleUrl = Request.Params["ExampleUrl"];

			if(sExampleUrl == null)
				return null;
			else
				return "../" + sExampleUrl;
		}
		#endregion

		#region Definitions

		internal NTabControl m_TabControl;

		internal View m_ExampleView;
		internal View m_SourceView;
		internal View m_PageSourceView;

		/// <summary>
		/// Static, so the language choice is shared by every page and every request in the
		/// application.
		/// </summary>
		public static DotNetLanguage m_DotNetLanguage				= DotNetLanguage.CSharp;
		#endregion
	}

	public enum DotNetLanguage
	{
		CSharp, VBNet
	}
}
