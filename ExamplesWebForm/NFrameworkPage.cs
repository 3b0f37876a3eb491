/*
 * Adds theming and shared scripts on top of NDynamicPage. OnInit reads the theme name from
 * application state and adds two script references to the head. Render writes the theme stylesheet
 * link before the base page output. Every path is prefixed with PathToRoot, which is "../".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NFrameworkPage.
	/// </summary>
	public class NFrameworkPage : NDynamicPage
	{
		#region Constructors

		public NFrameworkPage()
		{
			PathToRoot = "../";
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

			// The value is null when "themeName" is missing or is not a string, which leaves an
			// empty theme segment in the paths.
			m_sCurrentTheme = Application["themeName"] as string;

			string sGlobalScript			= PathToRoot + "Scripts/Scripts.js";
			string sTabStripScript			= PathToRoot + "Scripts/TabStrip.js";

			Header.Controls.Add(new LiteralControl(
				"<script type='text/javascript' src='" + sGlobalScript + "'></script>"
				));

			Header.Controls.Add(new LiteralControl(
				"<script type='text/javascript' src='" + sTabStripScript + "'></script>"
				));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Because it is written before base.Render, the link tag comes ahead of the DOCTYPE
			// and html tags in the response.
			string sCurrentStyleSheet		= PathToRoot + "Themes/" + m_sCurrentTheme + "/Styles.css";
			writer.WriteLine("<link href='" + sCurrentStyleSheet + "' rel='stylesheet'/>");

			base.Render (writer);
		}
		#endregion

		#region Properties
		#endregion

		#region Definitions

		protected string m_sCurrentTheme;

		public String PathToRoot;
		#endregion
	}
}
