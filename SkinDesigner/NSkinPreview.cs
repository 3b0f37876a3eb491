/*
 * Builds a control with a 24-pixel strip at the top holding an "Enabled" check box, and a panel
 * that fills the rest of the control below it. Ticking or clearing the box switches the lower
 * panel's Enabled state, so whatever other code puts into that panel can be viewed in both its
 * normal and disabled look. The box starts checked, so the panel starts enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Classes;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NSkinPreview.
	/// </summary>
	[ToolboxItem(false)]
	internal class NSkinPreview : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Docked to the top, 24 pixels high; fillPanel fills the space below it.
		/// </summary>
		private System.Windows.Forms.Panel topPanel;
		/// <summary>
		/// Internal, so other code in the assembly can add controls here; its Enabled state follows
		/// enableCheck.
		/// </summary>
		internal System.Windows.Forms.Panel fillPanel;
		private NCheckBox enableCheck;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal NSkinPreview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never creates components, so it stays null and this check is
			// what keeps disposal from throwing.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// A disabled WinForms panel also disables its child controls, so clearing the box greys
		/// out everything inside fillPanel at once.
		/// </summary>
		private void enableCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.fillPanel.Enabled = this.enableCheck.Checked;		
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.topPanel = new System.Windows.Forms.Panel();
            this.enableCheck = new NCheckBox();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.enableCheck);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(456, 24);
            this.topPanel.TabIndex = 0;
            // 
            // enableCheck
            // 
            this.enableCheck.ButtonProperties.BorderOffset = 2;
            this.enableCheck.Checked = true;
            this.enableCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableCheck.Location = new System.Drawing.Point(8, 0);
            this.enableCheck.Name = "enableCheck";
            this.enableCheck.Size = new System.Drawing.Size(160, 24);
            this.enableCheck.TabIndex = 0;
            this.enableCheck.Text = "Enabled";
            this.enableCheck.CheckedChanged += new System.EventHandler(this.enableCheck_CheckedChanged);
            // 
            // fillPanel
            // 
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 24);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(456, 264);
            this.fillPanel.TabIndex = 1;
            // 
            // NSkinPreview
            // 
            this.Controls.Add(this.fillPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "NSkinPreview";
            this.Size = new System.Drawing.Size(456, 288);
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
