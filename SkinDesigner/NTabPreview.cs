/*
 * Builds a skin preview panel that shows tabs in each alignment. Four NTabStrip controls with
 * three tabs each sit in the upper area, and four NTabControl controls with three empty pages each
 * sit below them. Each group has one member left at the default alignment and one each set to
 * Left, Right and Bottom. Every strip and tab control is Selectable, and each tab control starts
 * on page 0.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Classes;
using Nevron.UI.WinForm.Editors;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NTabPreview.
	/// </summary>
	[ToolboxItem(false)]
	internal class NTabPreview : NSkinControlPreview
	{
        /// <summary>
        /// The four strips frame one area: the left strip at (8,8) is 130 high, the default strip
        /// starts at x=48 and is 130 wide (ending at 178), the right strip is at x=192, and the
        /// bottom strip is at y=112.
        /// </summary>
        private NTabStrip nTabStrip1;
        private NTabStrip nTabStrip2;
        private NTabStrip nTabStrip3;
        private NTabStrip nTabStrip4;
        /// <summary>
        /// Holds nTabPage5, nTabPage6 and nTabPage2 in that order, so with SelectedIndex 0,
        /// nTabPage5 is the page shown first.
        /// </summary>
        private NTabControl ntabControl1;
        private NTabPage nTabPage5;
        private NTabPage nTabPage6;
        /// <summary>
        /// This control and the two after it reuse the captions "nTabPage5", "nTabPage6" and
        /// "nTabPage2", so all four tab controls show the same three tab texts.
        /// </summary>
        private NTabControl ntabControl2;
        private NTabPage nTabPage1;
        private NTabPage nTabPage3;
        private NTabPage nTabPage4;
        private NTabControl nTabControl3;
        private NTabPage nTabPage7;
        private NTabPage nTabPage8;
        private NTabPage nTabPage9;
        private NTabControl nTabControl4;
        private NTabPage nTabPage10;
        private NTabPage nTabPage11;
        private NTabPage nTabPage12;
        private NTabPage nTabPage2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NTabPreview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never created in InitializeComponent, so this branch disposes nothing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.nTabStrip1 = new Nevron.UI.WinForm.Controls.NTabStrip();
            this.nTabStrip2 = new Nevron.UI.WinForm.Controls.NTabStrip();
            this.nTabStrip3 = new Nevron.UI.WinForm.Controls.NTabStrip();
            this.nTabStrip4 = new Nevron.UI.WinForm.Controls.NTabStrip();
            this.ntabControl1 = new Nevron.UI.WinForm.Controls.NTabControl();
            this.nTabPage5 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage6 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage2 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.ntabControl2 = new Nevron.UI.WinForm.Controls.NTabControl();
            this.nTabPage1 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage3 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage4 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabControl3 = new Nevron.UI.WinForm.Controls.NTabControl();
            this.nTabPage7 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage8 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage9 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabControl4 = new Nevron.UI.WinForm.Controls.NTabControl();
            this.nTabPage10 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage11 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.nTabPage12 = new Nevron.UI.WinForm.Controls.NTabPage();
            this.ntabControl1.SuspendLayout();
            this.ntabControl2.SuspendLayout();
            this.nTabControl3.SuspendLayout();
            this.nTabControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // nTabStrip1
            // 
            this.nTabStrip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.nTabStrip1.Location = new System.Drawing.Point(48, 8);
            this.nTabStrip1.Name = "nTabStrip1";
            this.nTabStrip1.Selectable = true;
            this.nTabStrip1.Size = new System.Drawing.Size(130, 25);
            this.nTabStrip1.TabIndex = 0;
            this.nTabStrip1.Tabs.AddRange(new Nevron.UI.WinForm.Controls.NTab[] {
            new Nevron.UI.WinForm.Controls.NTab("Tab 1", null, -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 2", "", -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 3", null, -1)});
            this.nTabStrip1.Text = "nTabStrip1";
            // 
            // nTabStrip2
            // 
            this.nTabStrip2.Cursor = System.Windows.Forms.Cursors.Default;
            this.nTabStrip2.Location = new System.Drawing.Point(8, 8);
            this.nTabStrip2.Name = "nTabStrip2";
            this.nTabStrip2.Selectable = true;
            this.nTabStrip2.Size = new System.Drawing.Size(25, 130);
            this.nTabStrip2.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Left;
            this.nTabStrip2.TabIndex = 1;
            this.nTabStrip2.Tabs.AddRange(new Nevron.UI.WinForm.Controls.NTab[] {
            new Nevron.UI.WinForm.Controls.NTab("Tab 1", null, -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 2", "", -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 3", null, -1)});
            this.nTabStrip2.Text = "nTabStrip2";
            // 
            // nTabStrip3
            // 
            this.nTabStrip3.Cursor = System.Windows.Forms.Cursors.Default;
            this.nTabStrip3.Location = new System.Drawing.Point(192, 8);
            this.nTabStrip3.Name = "nTabStrip3";
            this.nTabStrip3.Selectable = true;
            this.nTabStrip3.Size = new System.Drawing.Size(25, 131);
            this.nTabStrip3.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Right;
            this.nTabStrip3.TabIndex = 2;
            this.nTabStrip3.Tabs.AddRange(new Nevron.UI.WinForm.Controls.NTab[] {
            new Nevron.UI.WinForm.Controls.NTab("Tab 1", null, -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 2", "", -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 3", null, -1)});
            this.nTabStrip3.Text = "nTabStrip3";
            // 
            // nTabStrip4
            // 
            this.nTabStrip4.Cursor = System.Windows.Forms.Cursors.Default;
            this.nTabStrip4.Location = new System.Drawing.Point(48, 112);
            this.nTabStrip4.Name = "nTabStrip4";
            this.nTabStrip4.Selectable = true;
            this.nTabStrip4.Size = new System.Drawing.Size(131, 25);
            this.nTabStrip4.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Bottom;
            this.nTabStrip4.TabIndex = 3;
            this.nTabStrip4.Tabs.AddRange(new Nevron.UI.WinForm.Controls.NTab[] {
            new Nevron.UI.WinForm.Controls.NTab("Tab 1", null, -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 2", "", -1),
            new Nevron.UI.WinForm.Controls.NTab("Tab 3", null, -1)});
            this.nTabStrip4.Text = "nTabStrip4";
            // 
            // ntabControl1
            // 
            this.ntabControl1.Controls.Add(this.nTabPage5);
            this.ntabControl1.Controls.Add(this.nTabPage6);
            this.ntabControl1.Controls.Add(this.nTabPage2);
            this.ntabControl1.Location = new System.Drawing.Point(8, 152);
            this.ntabControl1.Name = "ntabControl1";
            this.ntabControl1.Selectable = true;
            this.ntabControl1.SelectedIndex = 0;
            this.ntabControl1.Size = new System.Drawing.Size(248, 112);
            this.ntabControl1.TabIndex = 4;
            // 
            // nTabPage5
            // 
            this.nTabPage5.Name = "nTabPage5";
            this.nTabPage5.TabIndex = 5;
            this.nTabPage5.Text = "nTabPage5";
            // 
            // nTabPage6
            // 
            this.nTabPage6.Name = "nTabPage6";
            this.nTabPage6.TabIndex = 6;
            this.nTabPage6.Text = "nTabPage6";
            // 
            // nTabPage2
            // 
            this.nTabPage2.Name = "nTabPage2";
            this.nTabPage2.TabIndex = 7;
            this.nTabPage2.Text = "nTabPage2";
            // 
            // ntabControl2
            // 
            this.ntabControl2.Controls.Add(this.nTabPage1);
            this.ntabControl2.Controls.Add(this.nTabPage3);
            this.ntabControl2.Controls.Add(this.nTabPage4);
            this.ntabControl2.Location = new System.Drawing.Point(8, 280);
            this.ntabControl2.Name = "ntabControl2";
            this.ntabControl2.Selectable = true;
            this.ntabControl2.SelectedIndex = 0;
            this.ntabControl2.Size = new System.Drawing.Size(248, 112);
            this.ntabControl2.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Bottom;
            this.ntabControl2.TabIndex = 5;
            // 
            // nTabPage1
            // 
            this.nTabPage1.Name = "nTabPage1";
            this.nTabPage1.TabIndex = 5;
            this.nTabPage1.Text = "nTabPage5";
            // 
            // nTabPage3
            // 
            this.nTabPage3.Name = "nTabPage3";
            this.nTabPage3.TabIndex = 6;
            this.nTabPage3.Text = "nTabPage6";
            // 
            // nTabPage4
            // 
            this.nTabPage4.Name = "nTabPage4";
            this.nTabPage4.TabIndex = 7;
            this.nTabPage4.Text = "nTabPage2";
            // 
            // nTabControl3
            // 
            this.nTabControl3.Controls.Add(this.nTabPage7);
            this.nTabControl3.Controls.Add(this.nTabPage8);
            this.nTabControl3.Controls.Add(this.nTabPage9);
            this.nTabControl3.Location = new System.Drawing.Point(264, 152);
            this.nTabControl3.Name = "nTabControl3";
            this.nTabControl3.Selectable = true;
            this.nTabControl3.SelectedIndex = 0;
            this.nTabControl3.Size = new System.Drawing.Size(136, 256);
            this.nTabControl3.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Left;
            this.nTabControl3.TabIndex = 6;
            // 
            // nTabPage7
            // 
            this.nTabPage7.Name = "nTabPage7";
            this.nTabPage7.TabIndex = 5;
            this.nTabPage7.Text = "nTabPage5";
            // 
            // nTabPage8
            // 
            this.nTabPage8.Name = "nTabPage8";
            this.nTabPage8.TabIndex = 6;
            this.nTabPage8.Text = "nTabPage6";
            // 
            // nTabPage9
            // 
            this.nTabPage9.Name = "nTabPage9";
            this.nTabPage9.TabIndex = 7;
            this.nTabPage9.Text = "nTabPage2";
            // 
            // nTabControl4
            // 
            this.nTabControl4.Controls.Add(this.nTabPage10);
            this.nTabControl4.Controls.Add(this.nTabPage11);
            this.nTabControl4.Controls.Add(this.nTabPage12);
            this.nTabControl4.Location = new System.Drawing.Point(408, 152);
            this.nTabControl4.Name = "nTabControl4";
            this.nTabControl4.Selectable = true;
            this.nTabControl4.SelectedIndex = 0;
            this.nTabControl4.Size = new System.Drawing.Size(136, 256);
            this.nTabControl4.TabAlign = Nevron.UI.WinForm.Controls.TabAlign.Right;
            this.nTabControl4.TabIndex = 7;
            // 
            // nTabPage10
            // 
            this.nTabPage10.Name = "nTabPage10";
            this.nTabPage10.TabIndex = 5;
            this.nTabPage10.Text = "nTabPage5";
            // 
            // nTabPage11
            // 
            this.nTabPage11.Name = "nTabPage11";
            this.nTabPage11.TabIndex = 6;
            this.nTabPage11.Text = "nTabPage6";
            // 
            // nTabPage12
            // 
            this.nTabPage12.Name = "nTabPage12";
            this.nTabPage12.TabIndex = 7;
            this.nTabPage12.Text = "nTabPage2";
            // 
            // NTabPreview
            // 
            this.Controls.Add(this.nTabControl4);
            this.Controls.Add(this.nTabControl3);
            this.Controls.Add(this.ntabControl2);
            this.Controls.Add(this.ntabControl1);
            this.Controls.Add(this.nTabStrip4);
            this.Controls.Add(this.nTabStrip3);
            this.Controls.Add(this.nTabStrip2);
            this.Controls.Add(this.nTabStrip1);
            this.Name = "NTabPreview";
            this.Size = new System.Drawing.Size(552, 424);
            this.ntabControl1.ResumeLayout(false);
            this.ntabControl2.ResumeLayout(false);
            this.nTabControl3.ResumeLayout(false);
            this.nTabControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
