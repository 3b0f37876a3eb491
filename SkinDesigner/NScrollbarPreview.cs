/*
 * Static preview panel showing two horizontal and two vertical skinned scroll bars, 17 and 24
 * pixels thick, with no event handling.
 */
using Nevron.UI.WinForm.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NScrollbarPreview.
	/// </summary>
	/// 
    [ToolboxItem(false)]
	internal class NScrollbarPreview : NSkinControlPreview
	{
		private NHScrollBar hScrollBar1;
		private NVScrollBar vScrollBar1;

		internal NScrollbarPreview()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Created in InitializeComponent with the others; all four are child controls, so Dispose
		/// needs no explicit release.
		/// </summary>
		private NVScrollBar vScrollBar2;
		private NHScrollBar hScrollBar2;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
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
			this.hScrollBar1 = new Nevron.UI.WinForm.Controls.NHScrollBar();
			this.vScrollBar1 = new Nevron.UI.WinForm.Controls.NVScrollBar();
			this.vScrollBar2 = new Nevron.UI.WinForm.Controls.NVScrollBar();
			this.hScrollBar2 = new Nevron.UI.WinForm.Controls.NHScrollBar();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(8, 8);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(344, 17);
			this.hScrollBar1.TabIndex = 0;
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(8, 64);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 240);
			this.vScrollBar1.TabIndex = 1;
			// 
			// vScrollBar2
			// 
			this.vScrollBar2.Location = new System.Drawing.Point(40, 64);
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new System.Drawing.Size(24, 240);
			this.vScrollBar2.TabIndex = 3;
			// 
			// hScrollBar2
			// 
			this.hScrollBar2.Location = new System.Drawing.Point(8, 32);
			this.hScrollBar2.Name = "hScrollBar2";
			this.hScrollBar2.Size = new System.Drawing.Size(344, 24);
			this.hScrollBar2.TabIndex = 4;
			// 
			// NScrollbarPreview
			// 
			this.Controls.Add(this.hScrollBar2);
			this.Controls.Add(this.vScrollBar2);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.hScrollBar1);
			this.Name = "NScrollbarPreview";
			this.Size = new System.Drawing.Size(368, 312);
			this.ResumeLayout(false);
		}
		#endregion
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
    }



}
