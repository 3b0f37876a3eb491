/*
 * Builds a fixed 352x160 panel of six NTrackBar controls so a skin's track bar drawing can be seen
 * in each layout: three horizontal ones on the left and three vertical ones on the right. Each
 * group shows the default tick setting, TopLeft ticks and ticks on both sides. All setup runs
 * once, from the constructor, through InitializeComponent.
 */
using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	
#region NTrackBarPreview
    /// <summary>
    /// This class provides preview for the NTrackBar element.
    /// </summary>
    internal class NTrackBarPreview : NSkinControlPreview
    {
#region Constructors
        internal NTrackBarPreview()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
#endregion

#region Implementation

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// BeginInit and EndInit bracket the property assignments of all six track bars, and layout
        /// stays suspended until every bar has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.nTrackBar1 = new Nevron.UI.WinForm.Controls.NTrackBar();
            this.nTrackBar2 = new Nevron.UI.WinForm.Controls.NTrackBar();
            this.nTrackBar3 = new Nevron.UI.WinForm.Controls.NTrackBar();
            this.nTrackBar4 = new Nevron.UI.WinForm.Controls.NTrackBar();
            this.nTrackBar5 = new Nevron.UI.WinForm.Controls.NTrackBar();
            this.nTrackBar6 = new Nevron.UI.WinForm.Controls.NTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar6)).BeginInit();
            this.SuspendLayout();
            // 
            // nTrackBar1
            // 
            this.nTrackBar1.Location = new System.Drawing.Point(8, 8);
            this.nTrackBar1.Name = "nTrackBar1";
            this.nTrackBar1.Size = new System.Drawing.Size(160, 41);
            this.nTrackBar1.TabIndex = 0;
            this.nTrackBar1.Text = "nTrackBar1";
            // 
            // nTrackBar2
            // 
            this.nTrackBar2.Location = new System.Drawing.Point(8, 112);
            this.nTrackBar2.Name = "nTrackBar2";
            this.nTrackBar2.Size = new System.Drawing.Size(160, 41);
            this.nTrackBar2.TabIndex = 1;
            this.nTrackBar2.Text = "nTrackBar2";
            this.nTrackBar2.TrackBarElement.TickInfo = new Nevron.UI.NTickInfo(3, 1, System.Windows.Forms.TickStyle.TopLeft);
            // 
            // nTrackBar3
            // 
            this.nTrackBar3.Location = new System.Drawing.Point(8, 56);
            this.nTrackBar3.Name = "nTrackBar3";
            this.nTrackBar3.Size = new System.Drawing.Size(160, 46);
            this.nTrackBar3.TabIndex = 2;
            this.nTrackBar3.Text = "nTrackBar3";
            this.nTrackBar3.TrackBarElement.TickInfo = new Nevron.UI.NTickInfo(3, 1, System.Windows.Forms.TickStyle.Both);
            // 
            // nTrackBar4
            // 
            this.nTrackBar4.Location = new System.Drawing.Point(288, 8);
            this.nTrackBar4.Name = "nTrackBar4";
            this.nTrackBar4.Size = new System.Drawing.Size(46, 144);
            this.nTrackBar4.TabIndex = 5;
            this.nTrackBar4.Text = "nTrackBar4";
            this.nTrackBar4.TrackBarElement.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.nTrackBar4.TrackBarElement.TickInfo = new Nevron.UI.NTickInfo(3, 1, System.Windows.Forms.TickStyle.Both);
            // 
            // nTrackBar5
            // 
            this.nTrackBar5.Location = new System.Drawing.Point(232, 8);
            this.nTrackBar5.Name = "nTrackBar5";
            this.nTrackBar5.Size = new System.Drawing.Size(41, 144);
            this.nTrackBar5.TabIndex = 4;
            this.nTrackBar5.Text = "nTrackBar5";
            this.nTrackBar5.TrackBarElement.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.nTrackBar5.TrackBarElement.TickInfo = new Nevron.UI.NTickInfo(3, 1, System.Windows.Forms.TickStyle.TopLeft);
            // 
            // nTrackBar6
            // 
            this.nTrackBar6.Location = new System.Drawing.Point(176, 8);
            this.nTrackBar6.Name = "nTrackBar6";
            this.nTrackBar6.Size = new System.Drawing.Size(41, 144);
            this.nTrackBar6.TabIndex = 3;
            this.nTrackBar6.Text = "nTrackBar6";
            this.nTrackBar6.TrackBarElement.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // NTrackBarPreview
            // 
            this.Controls.Add(this.nTrackBar4);
            this.Controls.Add(this.nTrackBar5);
            this.Controls.Add(this.nTrackBar6);
            this.Controls.Add(this.nTrackBar3);
            this.Controls.Add(this.nTrackBar2);
            this.Controls.Add(this.nTrackBar1);
            this.Name = "NTrackBarPreview";
            this.Size = new System.Drawing.Size(352, 160);
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTrackBar6)).EndInit();
            this.ResumeLayout(false);

        }
#endregion

#region Fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private NTrackBar nTrackBar1;
        private NTrackBar nTrackBar2;
        private NTrackBar nTrackBar3;
        private NTrackBar nTrackBar4;
        private NTrackBar nTrackBar5;
        private NTrackBar nTrackBar6;
#endregion
    }
#endregion
}
