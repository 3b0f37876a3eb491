/*
 * Mocks a navigation pane from plain WinForms controls and NButtons. The three band buttons share
 * button_Click, which only copies the clicked button's text into the caption label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the navigation pane elements: a caption, the selected band's area, a splitter
	/// and the band buttons; a button click selects its band.
	/// </summary>
	[ToolboxItem(false)]
	internal class NNavigationPanePreview : NSkinControlPreview
	{
		private Panel pane;
		private Label caption;
		private Panel bandArea;
		private Splitter splitter;
		private NButton button1;
		private NButton button2;
		private NButton button3;

		internal NNavigationPanePreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Shows the clicked band's name in the caption.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
		{
			this.caption.Text = ((Control)sender).Text;
		}

		#region Component Designer generated code
		/// <summary>
		/// Docking runs from the last-added control back: caption takes the top, the buttons and
		/// splitter stack up from the bottom, and bandArea, added first, fills the rest; 198 is 200
		/// less the border.
		/// </summary>
		private void InitializeComponent()
		{
			this.pane = new System.Windows.Forms.Panel();
			this.caption = new System.Windows.Forms.Label();
			this.bandArea = new System.Windows.Forms.Panel();
			this.splitter = new System.Windows.Forms.Splitter();
			this.button1 = new Nevron.UI.WinForm.Controls.NButton();
			this.button2 = new Nevron.UI.WinForm.Controls.NButton();
			this.button3 = new Nevron.UI.WinForm.Controls.NButton();
			this.pane.SuspendLayout();
			this.SuspendLayout();
			// 
			// pane
			// 
			this.pane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pane.Controls.Add(this.bandArea);
			this.pane.Controls.Add(this.splitter);
			this.pane.Controls.Add(this.button1);
			this.pane.Controls.Add(this.button2);
			this.pane.Controls.Add(this.button3);
			this.pane.Controls.Add(this.caption);
			this.pane.Location = new System.Drawing.Point(8, 8);
			this.pane.Name = "pane";
			this.pane.Size = new System.Drawing.Size(200, 280);
			// 
			// caption
			// 
			this.caption.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.caption.Dock = System.Windows.Forms.DockStyle.Top;
			this.caption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.caption.Name = "caption";
			this.caption.Size = new System.Drawing.Size(198, 24);
			this.caption.Text = "Band 1";
			this.caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bandArea
			// 
			this.bandArea.BackColor = System.Drawing.SystemColors.Window;
			this.bandArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bandArea.Name = "bandArea";
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(198, 5);
			// 
			// buttons
			// 
			this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(198, 28);
			this.button1.Text = "Band 1";
			this.button1.Click += new System.EventHandler(this.button_Click);
			this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(198, 28);
			this.button2.Text = "Band 2";
			this.button2.Click += new System.EventHandler(this.button_Click);
			this.button3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(198, 28);
			this.button3.Text = "Band 3";
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// NNavigationPanePreview
			// 
			this.Controls.Add(this.pane);
			this.Name = "NNavigationPanePreview";
			this.Size = new System.Drawing.Size(352, 296);
			this.pane.ResumeLayout(true);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
