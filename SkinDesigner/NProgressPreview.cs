/*
 * Preview panel that animates a horizontal and a vertical progress bar and runs two waiting bars
 * in both orientations. The constructor starts both waiting bars and registers the panel with the
 * shared timer manager. From then on, OnTimerTick moves both progress bars one step per tick,
 * bouncing between Minimum and Maximum, with the direction kept in m_bIncrement. Dispose calls
 * StopAll for this panel, so ticks end with the control.
 */
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NProgressPreview.
	/// </summary>
	/// 
    [ToolboxItem(false)]
	internal class NProgressPreview : NSkinControlPreview, INTimerCallBack
	{
		//--------------------------------------------------------------------------
		internal bool m_bIncrement;
		private NProgressBar nProgressBar1;
		private NProgressBar nProgressBar2;
		private NWaitingBar nWaitingBar1;
		private NWaitingBar nWaitingBar2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//--------------------------------------------------------------------------
		internal NProgressPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Timer initialization
			this.nWaitingBar1.BeginWait();
			this.nWaitingBar2.BeginWait();

			// Registers this panel as the callback, so ticks arrive in OnTimerTick until Dispose
			// calls StopAll.
			NTimerManager.Instance.StartTimer(this, 30, -1, null);
		}

		//--------------------------------------------------------------------------
		#region INTimerCallBack Members

		public void OnTimerTick(object sender, System.EventArgs e)
		{
			// While nProgressBar1 is disabled, ticks are skipped and both bars keep their values.
			if (!this.nProgressBar1.Enabled)
			{
				return;
			}

			int value = this.nProgressBar1.Properties.Value;

			// Direction flips only at the ends and otherwise keeps its last setting. With Minimum
			// 0 and Maximum 100, a value of 100 becomes 99, then 98, down to 0, then 1.
			if (value == this.nProgressBar1.Properties.Maximum)
			{
				m_bIncrement = false;
			}
			else if (value == this.nProgressBar1.Properties.Minimum)
			{
				m_bIncrement = true;
			}

			// m_bIncrement starts false, so a first tick from a middle value steps downward.
			if (m_bIncrement)
			{
				value++;
			}
			else
			{
				value--;
			}
            nProgressBar1.Properties.Value = value;
            // Bar 2 takes bar 1's value instead of stepping on its own, so both always show the
            // same position.
            nProgressBar2.Properties.Value = value;
		}

		//--------------------------------------------------------------------------
		#endregion

		//--------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			    // Stops the timer registered in the constructor for this panel.
			    NTimerManager.Instance.StopAll(this);
			}
			base.Dispose( disposing );
		}

		//--------------------------------------------------------------------------
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.nProgressBar1 = new Nevron.UI.WinForm.Controls.NProgressBar();
            this.nProgressBar2 = new Nevron.UI.WinForm.Controls.NProgressBar();
            this.nWaitingBar1 = new Nevron.UI.WinForm.Controls.NWaitingBar();
            this.nWaitingBar2 = new Nevron.UI.WinForm.Controls.NWaitingBar();
            this.SuspendLayout();
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Location = new System.Drawing.Point(8, 8);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Properties.ShowText = true;
            this.nProgressBar1.Size = new System.Drawing.Size(256, 24);
            this.nProgressBar1.TabIndex = 0;
            this.nProgressBar1.Text = "nProgressBar1";
            // 
            // nProgressBar2
            // 
            this.nProgressBar2.Location = new System.Drawing.Point(8, 40);
            this.nProgressBar2.Name = "nProgressBar2";
            this.nProgressBar2.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.nProgressBar2.Properties.ShowText = true;
            this.nProgressBar2.Size = new System.Drawing.Size(24, 256);
            this.nProgressBar2.TabIndex = 1;
            this.nProgressBar2.Text = "nProgressBar2";
            // 
            // nWaitingBar1
            // 
            this.nWaitingBar1.Location = new System.Drawing.Point(48, 40);
            this.nWaitingBar1.Name = "nWaitingBar1";
            this.nWaitingBar1.Properties.Text = "Installing...Please, wait";
            this.nWaitingBar1.Size = new System.Drawing.Size(248, 24);
            this.nWaitingBar1.TabIndex = 2;
            this.nWaitingBar1.Text = "nWaitingBar1";
            // 
            // nWaitingBar2
            // 
            this.nWaitingBar2.Location = new System.Drawing.Point(48, 72);
            this.nWaitingBar2.Name = "nWaitingBar2";
            this.nWaitingBar2.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.nWaitingBar2.Properties.Text = "Installing...Please, wait";
            this.nWaitingBar2.Size = new System.Drawing.Size(24, 248);
            this.nWaitingBar2.TabIndex = 3;
            this.nWaitingBar2.Text = "nWaitingBar2";
            // 
            // NProgressPreview
            // 
            this.Controls.Add(this.nWaitingBar2);
            this.Controls.Add(this.nWaitingBar1);
            this.Controls.Add(this.nProgressBar2);
            this.Controls.Add(this.nProgressBar1);
            this.Name = "NProgressPreview";
            this.Size = new System.Drawing.Size(352, 328);
            this.ResumeLayout(false);
        }

		//--------------------------------------------------------------------------
		#endregion
	}
}
