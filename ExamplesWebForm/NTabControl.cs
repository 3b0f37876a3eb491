/*
 * An NMultiView with the tab strip row on top and the content row below. InitTabStrip puts the
 * strip in a full-width, one-row table between a left filler cell and a right filler that
 * stretches. This keeps the tabs at the left, with filler cells styled TabControlTabStripSeparator
 * on either side.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Nevron.Examples.Framework.WebForm
{
	/// <summary>
	/// This class defines a tab strip control, containing a TabStrip on its top and a control holder for
	/// the rest of its area. When a tab is clicked the next control is shown.
	/// </summary>
	public class NTabControl : NMultiView
	{
		#region Constructors

		public NTabControl()
		{

		}
		#endregion

		#region Overridden Methods
		protected override void Initialize()
		{
			// The base call runs InitClient and InitTabStrip, which fill both host cells before
			// they are placed in rows here.
			base.Initialize ();

			TableRow row = new TableRow();
			row.Cells.Add(m_TabStripHost);
			this.Rows.Add(row);

			row = new TableRow();
			row.Cells.Add(m_MultiViewHost);
			this.Rows.Add(row);
		}

		protected override void InitTabStrip()
		{
			m_TabStripHost.Style.Add("padding-top", "2");

			Table mainTable = new Table();
			mainTable.Attributes.Add("width", "100%");
			mainTable.Attributes.Add("height", "100%");
			mainTable.Attributes.Add("cellpadding", "0");
			mainTable.Attributes.Add("cellspacing", "0");

			TableCell cell		= new TableCell();
			TableRow row		= new TableRow();
	
			// Add the row to the table
			mainTable.Rows.Add(row);

			// Add the left filler
			Label filler	= new Label();
			// The non-breaking space keeps the filler from collapsing to zero width.
			filler.Text	= "&nbsp;";
			filler.CssClass= "TabControlTabStripSeparator";

			// Add the left border
			cell.Controls.Add(filler);
			row.Cells.Add(cell);
			

			// Add the tab strip
			cell = new TableCell();
			cell.Controls.Add(m_TabStrip);
			row.Cells.Add(cell);


			// Add the right border
			cell			= new TableCell();
			// The right cell takes all the width that is left, which pushes the strip to the left
			// edge.
			cell.Style.Add("width", "100%");
			filler			= new Label();
			filler.Text	= "&nbsp;";
			filler.Style.Add("width", "100%");
			filler.CssClass= "TabControlTabStripSeparator";
			cell.Controls.Add(filler);
			row.Cells.Add(cell);

			// Finally add the table to the host
			m_TabStripHost.Controls.Add(mainTable);
		}
		#endregion

		#region Definitions

		#endregion
	}
}
