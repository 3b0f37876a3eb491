// Stand-in for Microsoft.Web.UI.WebControls, not the real one: only the members this project calls.
// TabStrip renders its tabs as table cells with the given CSS; a click keeps the tab's index in a hidden
// field and posts the form; the MultiPage named by TargetID then shows the PageView named by the tab.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	/// <summary>
	/// A strip of tabs that switches the page views of a MultiPage
	/// </summary>
	public class TabStrip : WebControl, IPostBackDataHandler
	{
		#region Constructors

		public TabStrip()
			: base(HtmlTextWriterTag.Table)
		{
		}
		#endregion

		#region Overridden Methods

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			MultiPage multiPage = NamingContainer.FindControl(TargetID) as MultiPage;
			if(multiPage != null && SelectedIndex < m_arrItems.Count)
				multiPage.m_sSelectedID = ((Tab)m_arrItems[SelectedIndex]).TargetID;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<tr>");
			for(int i = 0; i < m_arrItems.Count; i++)
			{
				string sStyle = (i == SelectedIndex ? TabSelectedStyle : TabDefaultStyle).ToString();
				writer.Write("<td style=\"" + sStyle + "\"");
				if(i != SelectedIndex)
				{
					writer.Write(" onmouseover=\"this.style.cssText='" + TabHoverStyle + "'\"");
					writer.Write(" onmouseout=\"this.style.cssText='" + sStyle + "'\"");
				}
				writer.Write(" onclick=\"var f=document.getElementById('" + ClientID + "_State');f.value='" + i + "';f.form.submit();\">");
				writer.Write(HttpUtility.HtmlEncode(((Tab)m_arrItems[i]).Text) + "</td>");
			}
			writer.Write("</tr>");
		}

		public override void RenderEndTag(HtmlTextWriter writer)
		{
			base.RenderEndTag(writer);
			writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" id=\"" + ClientID + "_State\" value=\"" + SelectedIndex + "\" />");
		}
		#endregion

		#region IPostBackDataHandler

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			SelectedIndex = Int32.Parse(postCollection[postDataKey]);
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// The tabs
		/// </summary>
		public ArrayList Items
		{
			get
			{
				return m_arrItems;
			}
		}

		/// <summary>
		/// The ID of the MultiPage whose views the tabs show
		/// </summary>
		public string TargetID;

		/// <summary>
		/// The index of the selected tab
		/// </summary>
		public int SelectedIndex;

		public CssCollection TabDefaultStyle;
		public CssCollection TabHoverStyle;
		public CssCollection TabSelectedStyle;
		#endregion

		#region Definitions

		internal ArrayList m_arrItems = new ArrayList();
		#endregion
	}

	/// <summary>
	/// A tab of a TabStrip
	/// </summary>
	public class Tab
	{
		/// <summary>
		/// The text of the tab
		/// </summary>
		public string Text;

		/// <summary>
		/// The ID of the PageView the tab shows
		/// </summary>
		public string TargetID;
	}
}
