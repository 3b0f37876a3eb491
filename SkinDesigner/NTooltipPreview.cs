/*
 * Builds a skin preview panel with an NDataNavigator and an NRichTextLabel. The label's
 * TooltipInfo is filled with bold caption markup, content text, a content image and a footer, so
 * the label carries a tooltip that uses all four parts. The image is read through a
 * ResourceManager bound to this type, so a resource with that exact name must ship with the class.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Classes;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NTooltipPreview.
	/// </summary>
	internal class NTooltipPreview : NSkinControlPreview
	{
        /// <summary>
        /// Given fixed colors: a light grey background and black text.
        /// </summary>
        private NDataNavigator nDataNavigator1;
        /// <summary>
        /// Its tooltip image is taken from the resources under the name
        /// "nRichTextLabel1.TooltipInfo.ContentImage" and set to a 32x32 ContentImageSize.
        /// </summary>
        private NRichTextLabel nRichTextLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal NTooltipPreview()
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
			// components stays null here, so disposal only reaches the base class.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NTooltipPreview));
            this.nDataNavigator1 = new Nevron.UI.WinForm.Controls.NDataNavigator();
            this.nRichTextLabel1 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // nDataNavigator1
            // 
            this.nDataNavigator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.nDataNavigator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nDataNavigator1.Location = new System.Drawing.Point(8, 8);
            this.nDataNavigator1.Name = "nDataNavigator1";
            this.nDataNavigator1.Size = new System.Drawing.Size(229, 24);
            this.nDataNavigator1.TabIndex = 0;
            this.nDataNavigator1.Text = "nDataNavigator1";
            // 
            // nRichTextLabel1
            // 
            this.nRichTextLabel1.Location = new System.Drawing.Point(8, 40);
            this.nRichTextLabel1.Name = "nRichTextLabel1";
            this.nRichTextLabel1.Size = new System.Drawing.Size(184, 88);
            this.nRichTextLabel1.TabIndex = 1;
            this.nRichTextLabel1.Text = "nRichTextLabel1";
            this.nRichTextLabel1.TooltipInfo.CaptionText = "<b>Sample Caption Text</b>";
            this.nRichTextLabel1.TooltipInfo.ContentImage = ((System.Drawing.Image)(resources.GetObject("nRichTextLabel1.TooltipInfo.ContentImage")));
            this.nRichTextLabel1.TooltipInfo.ContentImageSize = new Nevron.GraphicsCore.NSize(32, 32);
            this.nRichTextLabel1.TooltipInfo.ContentText = "This is sample tooltip over a rich text label";
            this.nRichTextLabel1.TooltipInfo.FooterText = "Sample footer";
            // 
            // NTooltipPreview
            // 
            this.Controls.Add(this.nRichTextLabel1);
            this.Controls.Add(this.nDataNavigator1);
            this.Name = "NTooltipPreview";
            this.Size = new System.Drawing.Size(384, 176);
            ((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
