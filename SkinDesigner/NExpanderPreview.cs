/*
 * Shows two expanders in a padded panel. The shared caption_Click flips the Visible of whatever
 * body a caption's Tag names, and the top-docked stack closes up under a hidden body.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the expander elements: an explorer bar with two expanders, each a caption
	/// button that opens and closes its body.
	/// </summary>
	[ToolboxItem(false)]
	internal class NExpanderPreview : NSkinControlPreview
	{
		private Panel explorerBar;
		private NButton caption1;
		private Panel body1;
		private NButton caption2;
		private Panel body2;

		internal NExpanderPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The caption's Tag holds its body; a click shows or hides the body.
		/// </summary>
		private void caption_Click(object sender, EventArgs e)
		{
			Control body = (Control)((Control)sender).Tag;
			body.Visible = !body.Visible;
		}

		#region Component Designer generated code
		/// <summary>
		/// Controls are added bottom-up because WinForms docks the last-added control first, giving
		/// caption1, body1, caption2, body2 from the top; 200 wide less 8 padding on each side
		/// leaves the 184 they use.
		/// </summary>
		private void InitializeComponent()
		{
			this.explorerBar = new System.Windows.Forms.Panel();
			this.caption1 = new Nevron.UI.WinForm.Controls.NButton();
			this.body1 = new System.Windows.Forms.Panel();
			this.caption2 = new Nevron.UI.WinForm.Controls.NButton();
			this.body2 = new System.Windows.Forms.Panel();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.BackColor = System.Drawing.SystemColors.ControlDark;
			this.explorerBar.Controls.Add(this.body2);
			this.explorerBar.Controls.Add(this.caption2);
			this.explorerBar.Controls.Add(this.body1);
			this.explorerBar.Controls.Add(this.caption1);
			this.explorerBar.Location = new System.Drawing.Point(8, 8);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Padding = new System.Windows.Forms.Padding(8);
			this.explorerBar.Size = new System.Drawing.Size(200, 256);
			// 
			// caption1
			// 
			this.caption1.Dock = System.Windows.Forms.DockStyle.Top;
			this.caption1.Name = "caption1";
			this.caption1.Size = new System.Drawing.Size(184, 24);
			this.caption1.Tag = this.body1;
			this.caption1.Text = "Expander 1";
			this.caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.caption1.Click += new System.EventHandler(this.caption_Click);
			// 
			// body1
			// 
			this.body1.BackColor = System.Drawing.SystemColors.Window;
			this.body1.Dock = System.Windows.Forms.DockStyle.Top;
			this.body1.Name = "body1";
			this.body1.Size = new System.Drawing.Size(184, 80);
			// 
			// caption2
			// 
			this.caption2.Dock = System.Windows.Forms.DockStyle.Top;
			this.caption2.Name = "caption2";
			this.caption2.Size = new System.Drawing.Size(184, 24);
			this.caption2.Tag = this.body2;
			this.caption2.Text = "Expander 2";
			this.caption2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.caption2.Click += new System.EventHandler(this.caption_Click);
			// 
			// body2
			// 
			this.body2.BackColor = System.Drawing.SystemColors.Window;
			this.body2.Dock = System.Windows.Forms.DockStyle.Top;
			this.body2.Name = "body2";
			this.body2.Size = new System.Drawing.Size(184, 80);
			// 
			// NExpanderPreview
			// 
			this.Controls.Add(this.explorerBar);
			this.Name = "NExpanderPreview";
			this.Size = new System.Drawing.Size(352, 272);
			this.explorerBar.ResumeLayout(true);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
