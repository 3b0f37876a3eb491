/*
 * Shows a three-column details list view filled with five sample rows, where clicking any column
 * header flips the sort order between ascending and descending.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the list view header, its items and sort glyphs: a details list view whose
	/// column click reverses the sort order.
	/// </summary>
	[ToolboxItem(false)]
	internal class NListViewPreview : NSkinControlPreview
	{
		private ListView listView1;

		internal NListViewPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Rows run from "Item 1" to "Item 5", and the third column holds i times ten, so 10 to
			// 50.
			for(int i = 1; i < 6; i++)
				this.listView1.Items.Add(new ListViewItem(new string[] { "Item " + i, "Sub Item " + i, (i * 10).ToString() }));
		}

		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Sorting compares only the first column's text, whichever header is clicked. It
			// starts as Ascending, so the first click gives Descending.
			this.listView1.Sorting = this.listView1.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Name", 96);
			this.listView1.Columns.Add("Description", 128);
			this.listView1.Columns.Add("Value", 64);
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(8, 8);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(320, 160);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			// 
			// NListViewPreview
			// 
			this.Controls.Add(this.listView1);
			this.Name = "NListViewPreview";
			this.Size = new System.Drawing.Size(352, 184);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
