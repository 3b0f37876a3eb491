/*
 * A page with no form. Its body is a one-row, full-width table with a single "TopBanner" cell. The
 * table is built in the constructor and written directly by RenderBodyContent, outside the
 * Controls collection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// Summary description for NTopBannerPage.
	/// </summary>
	public class NTopBannerPage : NFrameworkPage
	{
		#region Constructors

		public NTopBannerPage()
		{
			m_Table = new Table();
			InitTable();
		}
		#endregion

		#region Overridden Methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
		}
		protected override bool ShouldHaveForm()
		{
			// Returning false stops InitializeForm from creating a form, so Form is null unless
			// the markup declares one.
			return false;
		}

		protected override void RenderBodyContent(HtmlTextWriter writer)
		{
			// This replaces the base form rendering, so even a form declared in markup is not
			// written.
			m_Table.RenderControl(writer);
		}
		#endregion

		#region Virtual Methods

		protected virtual void InitTable()
		{
			m_Table.Attributes.Add("cellpadding", "0");
			m_Table.Attributes.Add("cellspacing", "0");
			m_Table.Attributes.Add("width", "100%");

			TableRow row	= new TableRow();
			TableCell cell	= new TableCell();
			cell.CssClass	= "TopBanner";
			row.Cells.Add(cell);
			m_Table.Rows.Add(row);
		}
		#endregion

		#region Definitions

		protected Table m_Table;
		#endregion
	}
}
