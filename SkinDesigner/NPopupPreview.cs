/*
 * Preview panel with five buttons in a row, each opening its own popup whose PlacementTarget is
 * that button. The popups differ only in SizeStyle: default, FitWidth, FitHeight,
 * FitHeightWithHeader and FitHeightWithMargin. This lets one skin be checked under every sizing
 * mode. Button i's Click handler calls Display on popup i, and InitializeComponent wires the pairs
 * by setting PlacementTarget and the Click handlers. The popups are not child controls, so Dispose
 * releases each one itself.
 */
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NPopupPreview.
	/// </summary>
	internal class NPopupPreview : NSkinControlPreview
	{
		/// <summary>
		/// nPopup1 keeps the default SizeStyle, while nPopup2 to nPopup5 each set one of the other
		/// modes.
		/// </summary>
		private NPopup nPopup1;
		private NPopup nPopup2;
		private NPopup nPopup3;
		private NPopup nPopup4;
		private NPopup nPopup5;
		private NButton nButton1;
		private NButton nButton2;
		private NButton nButton3;
		private NButton nButton4;
		private NButton nButton5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//--------------------------------------------------------------------------
		internal NPopupPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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
				// None of the five popups is in Controls or components, so each must be disposed
				// here; a new popup needs its own line.
				nPopup1.Dispose();
				nPopup2.Dispose();
				nPopup3.Dispose();
				nPopup4.Dispose();
				nPopup5.Dispose();
			}
			base.Dispose( disposing );
		}

		//--------------------------------------------------------------------------
		private void nButton1_Click(object sender, System.EventArgs e)
		{
			// Opens the popup whose PlacementTarget is nButton1; the other handlers follow the
			// same pairing by number.
			nPopup1.Display();
		}
		//--------------------------------------------------------------------------
		private void nButton2_Click(object sender, System.EventArgs e)
		{
			nPopup2.Display();
		}

		//--------------------------------------------------------------------------
		private void nButton3_Click(object sender, System.EventArgs e)
		{
			nPopup3.Display();
		}

		//--------------------------------------------------------------------------
		private void nButton4_Click(object sender, System.EventArgs e)
		{
			nPopup4.Display();
		}

		//--------------------------------------------------------------------------
		private void nButton5_Click(object sender, System.EventArgs e)
		{
			nPopup5.Display();
		}

		//--------------------------------------------------------------------------
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nPopup1 = new Nevron.UI.WinForm.Controls.NPopup();
			this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
			this.nPopup2 = new Nevron.UI.WinForm.Controls.NPopup();
			this.nButton2 = new Nevron.UI.WinForm.Controls.NButton();
			this.nPopup3 = new Nevron.UI.WinForm.Controls.NPopup();
			this.nButton3 = new Nevron.UI.WinForm.Controls.NButton();
			this.nPopup4 = new Nevron.UI.WinForm.Controls.NPopup();
			this.nButton4 = new Nevron.UI.WinForm.Controls.NButton();
			this.nPopup5 = new Nevron.UI.WinForm.Controls.NPopup();
			this.nButton5 = new Nevron.UI.WinForm.Controls.NButton();
			this.SuspendLayout();
			// 
			// nPopup1
			// 
			this.nPopup1.PlacementTarget = this.nButton1;
			// 
			// nButton1
			// 
			this.nButton1.Location = new System.Drawing.Point(8, 8);
			this.nButton1.Name = "nButton1";
			this.nButton1.Size = new System.Drawing.Size(80, 32);
			this.nButton1.TabIndex = 0;
			this.nButton1.Text = "Popup 1";
			this.nButton1.Click += new System.EventHandler(this.nButton1_Click);
			// 
			// nPopup2
			// 
			this.nPopup2.PlacementTarget = this.nButton2;
			this.nPopup2.SizeStyle = Nevron.UI.PopupSizeStyle.FitWidth;
			// 
			// nButton2
			// 
			this.nButton2.Location = new System.Drawing.Point(96, 8);
			this.nButton2.Name = "nButton2";
			this.nButton2.Size = new System.Drawing.Size(80, 32);
			this.nButton2.TabIndex = 1;
			this.nButton2.Text = "Popup 2";
			this.nButton2.Click += new System.EventHandler(this.nButton2_Click);
			// 
			// nPopup3
			// 
			this.nPopup3.PlacementTarget = this.nButton3;
			this.nPopup3.SizeStyle = Nevron.UI.PopupSizeStyle.FitHeight;
			// 
			// nButton3
			// 
			this.nButton3.Location = new System.Drawing.Point(184, 8);
			this.nButton3.Name = "nButton3";
			this.nButton3.Size = new System.Drawing.Size(80, 32);
			this.nButton3.TabIndex = 2;
			this.nButton3.Text = "Popup 3";
			this.nButton3.Click += new System.EventHandler(this.nButton3_Click);
			// 
			// nPopup4
			// 
			this.nPopup4.PlacementTarget = this.nButton4;
			this.nPopup4.SizeStyle = Nevron.UI.PopupSizeStyle.FitHeightWithHeader;
			// 
			// nButton4
			// 
			this.nButton4.Location = new System.Drawing.Point(272, 8);
			this.nButton4.Name = "nButton4";
			this.nButton4.Size = new System.Drawing.Size(80, 32);
			this.nButton4.TabIndex = 3;
			this.nButton4.Text = "Popup 4";
			this.nButton4.Click += new System.EventHandler(this.nButton4_Click);
			// 
			// nPopup5
			// 
			this.nPopup5.PlacementTarget = this.nButton5;
			this.nPopup5.SizeStyle = Nevron.UI.PopupSizeStyle.FitHeightWithMargin;
			// 
			// nButton5
			// 
			this.nButton5.Location = new System.Drawing.Point(360, 8);
			this.nButton5.Name = "nButton5";
			this.nButton5.Size = new System.Drawing.Size(80, 32);
			this.nButton5.TabIndex = 4;
			this.nButton5.Text = "Popup 5";
			this.nButton5.Click += new System.EventHandler(this.nButton5_Click);
			// 
			// NPopupPreview
			// 
			this.Controls.Add(this.nButton5);
			this.Controls.Add(this.nButton4);
			this.Controls.Add(this.nButton3);
			this.Controls.Add(this.nButton2);
			this.Controls.Add(this.nButton1);
			this.Name = "NPopupPreview";
			this.Size = new System.Drawing.Size(456, 48);
			this.ResumeLayout(false);

		}
		//--------------------------------------------------------------------------
		#endregion
	}
}
