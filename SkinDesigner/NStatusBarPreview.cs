/*
 * Builds a skin preview panel holding one NStatusBar with three panels. ShowPanels is true, so the
 * bar draws its panels instead of its own Text. The first two panels size to their text, and the
 * third takes whatever width is left.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Classes;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NStatusBarPreview.
	/// </summary>
	internal class NStatusBarPreview : NSkinControlPreview
	{
		/// <summary>
		/// AutoSize is Contents, so this panel's width follows its text; the 106 set in
		/// InitializeComponent is only a starting value.
		/// </summary>
		private NStatusBarPanel nStatusBarPanel1;
		private NStatusBarPanel nStatusBarPanel2;
		/// <summary>
		/// Spring makes this panel take the width left after the first two panels, so the 324 width
		/// changes as the bar is resized.
		/// </summary>
		private NStatusBarPanel nStatusBarPanel3;
		/// <summary>
		/// Placed at y=176 with a height of 24 in a 200-pixel-high control (176+24=200), so the bar
		/// lies along the bottom edge.
		/// </summary>
		private NStatusBar nStatusBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal NStatusBarPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.nStatusBar1 = new Nevron.UI.WinForm.Controls.NStatusBar();
            this.nStatusBarPanel1 = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
            this.nStatusBarPanel2 = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
            this.nStatusBarPanel3 = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // nStatusBar1
            // 
            this.nStatusBar1.Location = new System.Drawing.Point(0, 176);
            this.nStatusBar1.Name = "nStatusBar1";
            this.nStatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.nStatusBarPanel1,
            this.nStatusBarPanel2,
            this.nStatusBarPanel3});
            this.nStatusBar1.ShowPanels = true;
            this.nStatusBar1.Size = new System.Drawing.Size(552, 24);
            this.nStatusBar1.TabIndex = 0;
            this.nStatusBar1.Text = "nStatusBar1";
            // 
            // nStatusBarPanel1
            // 
            this.nStatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.nStatusBarPanel1.ImageIndex = 0;
            this.nStatusBarPanel1.Text = "nStatusBarPanel1";
            this.nStatusBarPanel1.Width = 106;
            // 
            // nStatusBarPanel2
            // 
            this.nStatusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.nStatusBarPanel2.ImageIndex = 1;
            this.nStatusBarPanel2.Text = "nStatusBarPanel2";
            this.nStatusBarPanel2.Width = 106;
            // 
            // nStatusBarPanel3
            // 
            this.nStatusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.nStatusBarPanel3.ImageIndex = 2;
            this.nStatusBarPanel3.Text = "nStatusBarPanel3";
            this.nStatusBarPanel3.Width = 324;
            // 
            // NStatusBarPreview
            // 
            this.Controls.Add(this.nStatusBar1);
            this.Name = "NStatusBarPreview";
            this.Size = new System.Drawing.Size(552, 200);
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusBarPanel3)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
