/*
 * Preview panel with one button that shows a popup notification. On click, the notification gets
 * 200 by 80 pixel bounds in the bottom-right corner of the panel's screen area, and then it is
 * shown. The notification is never added to Controls, so Dispose releases it by hand.
 */
using Nevron.UI.WinForm.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NPopupNotifyPreview.
	/// </summary>
	internal class NPopupNotifyPreview : NSkinControlPreview
	{
		private NPopupNotify nPopupNotify1;
		private NButton nButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//--------------------------------------------------------------------------
		internal NPopupNotifyPreview()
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
				// nPopupNotify1 is in neither Controls nor components, so base disposal would not
				// reach it.
				nPopupNotify1.Dispose();
			}
			base.Dispose( disposing );
		}
		//--------------------------------------------------------------------------
		private void nButton1_Click(object sender, System.EventArgs e)
		{
			// Bounds is in the parent's client coordinates, so the parent converts it to screen
			// space; this needs the panel to be hosted, since Parent is used without a null check.
			Rectangle rect = this.Parent.RectangleToScreen(this.Bounds);
			// For a panel spanning screen x 100 to 532 and y 50 to 290, the popup lands at (332,
			// 210), sized 200 by 80.
			nPopupNotify1.PreferredBounds = new Rectangle(rect.Right - 200, rect.Bottom - 80, 200, 80);
			nPopupNotify1.Show();
		}

		//--------------------------------------------------------------------------
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nPopupNotify1 = new Nevron.UI.WinForm.Controls.NPopupNotify();
			this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
			this.SuspendLayout();
			// 
			// nPopupNotify1
			// 
			this.nPopupNotify1.Caption.ButtonsAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nPopupNotify1.Caption.ButtonSize = new Nevron.GraphicsCore.NSize(15, 15);
			this.nPopupNotify1.Caption.ButtonsMargins = new Nevron.UI.NPadding(0, 0, 0, 0);
			this.nPopupNotify1.Caption.ButtonSpacing = 1;
			this.nPopupNotify1.Caption.CaptionStyle = Nevron.UI.CaptionStyle.Close;
			this.nPopupNotify1.Caption.Content.AutoSizeMask = Nevron.UI.AutoSizeMask.None;
			this.nPopupNotify1.Caption.Content.KeyboardInputEnabled = false;
			this.nPopupNotify1.Caption.Content.MouseInputEnabled = false;
			this.nPopupNotify1.Caption.Content.Style.TextFillStyle = new Nevron.GraphicsCore.NColorFillStyle(((Nevron.GraphicsCore.NColor)(new Nevron.GraphicsCore.NArgbColor(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255))))));
			this.nPopupNotify1.Caption.Content.Text = "Nevron Popup Notify";
			this.nPopupNotify1.Caption.Content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nPopupNotify1.Caption.Content.TreatAsOneEntity = false;
			this.nPopupNotify1.Caption.DefaultItemStyle = Nevron.UI.ItemStyle.Button;
			this.nPopupNotify1.Caption.ItemLayout = Nevron.UI.ToolStrips.ItemLayout.Horizontal;
			this.nPopupNotify1.Caption.ItemSize = new Nevron.GraphicsCore.NSize(0, 0);
			this.nPopupNotify1.Content.ContentAlign = System.Drawing.ContentAlignment.TopLeft;
			this.nPopupNotify1.Content.Padding = new Nevron.UI.NPadding(4);
			this.nPopupNotify1.Content.Text = "<b>Sample notification text</b><br/>Put <font color=\'red\'>XML-formatted</font> te" +
				"xt here";
			this.nPopupNotify1.EnableSkinning = true;
			this.nPopupNotify1.PredefinedStyle = Nevron.UI.WinForm.Controls.PredefinedPopupStyle.Default;
			this.nPopupNotify1.ShapeTransparentColor = System.Drawing.Color.Empty;
			// 
			// nButton1
			// 
			this.nButton1.Location = new System.Drawing.Point(8, 8);
			this.nButton1.Name = "nButton1";
			this.nButton1.Size = new System.Drawing.Size(96, 32);
			this.nButton1.TabIndex = 0;
			this.nButton1.Text = "Display Popup";
			this.nButton1.Click += new System.EventHandler(this.nButton1_Click);
			// 
			// NPopupNotifyPreview
			// 
			this.Controls.Add(this.nButton1);
			this.Name = "NPopupNotifyPreview";
			this.Size = new System.Drawing.Size(432, 240);
			this.ResumeLayout(false);
		}

		//--------------------------------------------------------------------------
		#endregion
	}
}
