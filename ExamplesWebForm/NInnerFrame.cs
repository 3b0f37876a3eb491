/*
 * A WebControl that renders itself as an iframe. The target URL, border flag and scrolling flag
 * are kept in ViewState and fall back to defaults when unset.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NInnerFrame.
	/// </summary>
	public class NInnerFrame : WebControl
	{
		public NInnerFrame()
		{
		}

		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			string sFrameBorder			= FrameBorder		? "yes" : "no";
			// "auto" lets the browser show scrollbars only when the content overflows.
			string sEnableScrolling		= EnableScrolling	? "auto" : "no";
							
			// For example, with FrameBorder unset and EnableScrolling unset, this writes
			// frameborder='no' and scrolling='auto'. BorderWidth is written in its Unit string
			// form, which is empty when unset.
			writer.Write("<iframe class='" + CssClass + "' src='" + NavigateUrl + 
				"' border='" + BorderWidth + "' frameborder='" + sFrameBorder +
				"' scrolling='" + sEnableScrolling + "' id='" + this.ID + "'>");
		}
		
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			writer.Write("</iframe>");
		}


		#region Properties

		public string NavigateUrl
		{
			get
			{
				object navigateUrl = ViewState["NavigateUrl"];

				if(navigateUrl != null)
					return (string)navigateUrl;
				else
					return "";
			}
			set
			{
				ViewState["NavigateUrl"] = value;
			}
		}

		public bool FrameBorder
		{
			get
			{
				object frameBorder = ViewState["FrameBorder"];

				if(frameBorder != null)
					return (bool)frameBorder;
				else
					return false;
			}
			set
			{
				ViewState["FrameBorder"] = value;
			}
		}
		
		public bool EnableScrolling
		{
			get
			{
				object enableScrolling = ViewState["EnableScrolling"];

				if(enableScrolling != null)
					return (bool)enableScrolling;
				else
					return true;
			}
			set
			{
				ViewState["EnableScrolling"] = value;
			}
		}
		#endregion
	}
}
