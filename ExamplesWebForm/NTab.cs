/*
 * A table cell that acts as one tab of an NTabStrip. On Load, Update builds the tab's CSS class,
 * its inner HTML and its client event handlers. It uses the parent strip's settings and the
 * selection flag, both of which NTabStrip sets. The tab's own URLs and text live in ViewState and
 * default to empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NTab.
	/// </summary>
	public class NTab : TableCell
	{
		#region Constructors

		public NTab()
		{

		}
		#endregion

		#region Overridden Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// This relies on m_Parent, which NTabStrip.PopulateTabs sets during the strip's
			// OnInit, before any tab loads.
			Update();
		}

		/// <summary>
		/// Updates the object
		/// </summary>
		public virtual void Update()
		{
			// Set the tab CSS style
			CssClass				= m_bIsSelected ? m_Parent.SelectedTabCssClass : m_Parent.TabCssClass;

			// Create the elements displayed in the tab
			string sTabImageSrc		= "";
			// A selected tab uses SelectedImageUrl only when one is set; otherwise it keeps
			// ImageUrl.
			if(m_bIsSelected && SelectedImageUrl.Length > 0)
			{
				sTabImageSrc		= SelectedImageUrl;
			}
			else
			{
				sTabImageSrc		= ImageUrl;
			}

			if(m_Parent.ImagesOnly)
			{
				// In images-only mode TabText is not shown.
				Text				= "<img src='" + sTabImageSrc + "' hspace='0' align='top'>";
			}
			else
			{
				// nobr keeps the icon and the text on one line.
				Text				= "<nobr>";
				if(sTabImageSrc.Length > 0)
					Text			+= "<img src='" + sTabImageSrc + "' hspace='3' align='absmiddle'>";
				Text				+= TabText + "</nobr>";
			}

			// Add the script used to respond to the user request
			Attributes.Add("onclick", "javascript:TabStrip_TabClicked(" + m_Parent.m_arrTabs.IndexOf(this) + ", this)");
			Attributes.Add("onmouseover", "javascript:HoverTab(this)");
			Attributes.Add("onmouseleave", "javascript:DefaultTab(this)");
		}
		#endregion

		#region Properties

		public string ImageUrl
		{
			get
			{
				object imageUrl = ViewState["ImageUrl"];

				if(imageUrl != null)
					return (string)imageUrl;
				else
					return "";
			}
			set
			{
				ViewState["ImageUrl"] = value;
			}
		}

		public string HotImageUrl
		{
			get
			{
				object imageUrl = ViewState["HotImageUrl"];

				if(imageUrl != null)
					return (string)imageUrl;
				else
					return "";
			}
			set
			{
				ViewState["HotImageUrl"] = value;
			}
		}

		public string SelectedImageUrl
		{
			get
			{
				object imageUrl = ViewState["SelectedImageUrl"];

				if(imageUrl != null)
					return (string)imageUrl;
				else
					return "";
			}
			set
			{
				ViewState["SelectedImageUrl"] = value;
			}
		}

		public string TabText
		{
			get
			{
				object text = ViewState["TabText"];

				if(text != null)
					return (string)text;
				else
					return "";
			}
			set
			{
				ViewState["TabText"] = value;
			}
		}
		#endregion

		#region Internal Members

		/// <summary>
		/// Set by NTabStrip.PopulateTabs; null for a tab that was never placed in a strip's Tabs
		/// list.
		/// </summary>
		internal NTabStrip	m_Parent;
		internal bool		m_bIsSelected;
		#endregion
	}
}
