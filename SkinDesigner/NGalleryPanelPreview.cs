using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the gallery panel and its items: a panel of nine items of which one is selected.
	/// </summary>
	[ToolboxItem(false)]
	internal class NGalleryPanelPreview : NSkinControlPreview
	{
		private FlowLayoutPanel galleryPanel;

		internal NGalleryPanelPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// the items are radio buttons drawn as buttons, so one of them stays selected
			for(int i = 1; i < 10; i++)
			{
				RadioButton item = new RadioButton();
				item.Appearance = Appearance.Button;
				item.Checked = i == 1;
				item.Size = new Size(48, 48);
				item.Text = i.ToString();
				item.TextAlign = ContentAlignment.MiddleCenter;
				this.galleryPanel.Controls.Add(item);
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.galleryPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// galleryPanel
			// 
			this.galleryPanel.BackColor = System.Drawing.SystemColors.Window;
			this.galleryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.galleryPanel.Location = new System.Drawing.Point(8, 8);
			this.galleryPanel.Name = "galleryPanel";
			this.galleryPanel.Size = new System.Drawing.Size(170, 170);
			// 
			// NGalleryPanelPreview
			// 
			this.Controls.Add(this.galleryPanel);
			this.Name = "NGalleryPanelPreview";
			this.Size = new System.Drawing.Size(352, 192);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
