/*
 * Builds a skin preview panel with two NNumericUpDown spin controls stacked at (8,8) and (8,40),
 * so the same control is shown at two sizes. It does nothing beyond building its controls and
 * disposing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Classes;
using Nevron.UI.WinForm.Editors;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NSpinPreview.
	/// </summary>
	internal class NSpinPreview : NSkinControlPreview
	{
		/// <summary>
		/// Keeps the default font at 72x18.
		/// </summary>
		private NNumericUpDown nNumericUpDown1;
		/// <summary>
		/// Gets a 12-point font and a 24-pixel height, so its text and spin buttons are drawn
		/// larger than the first one's.
		/// </summary>
		private NNumericUpDown nNumericUpDown2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal NSpinPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned here, so in practice only base.Dispose does any work.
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
            this.nNumericUpDown1 = new Nevron.UI.WinForm.Controls.NNumericUpDown();
            this.nNumericUpDown2 = new Nevron.UI.WinForm.Controls.NNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNumericUpDown2)).BeginInit();
            this.SuspendLayout();
            // 
            // nNumericUpDown1
            // 
            this.nNumericUpDown1.Location = new System.Drawing.Point(8, 8);
            this.nNumericUpDown1.Name = "nNumericUpDown1";
            this.nNumericUpDown1.Size = new System.Drawing.Size(72, 18);
            this.nNumericUpDown1.TabIndex = 0;
            // 
            // nNumericUpDown2
            // 
            this.nNumericUpDown2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nNumericUpDown2.Location = new System.Drawing.Point(8, 40);
            this.nNumericUpDown2.Name = "nNumericUpDown2";
            this.nNumericUpDown2.Size = new System.Drawing.Size(72, 24);
            this.nNumericUpDown2.TabIndex = 1;
            // 
            // NSpinPreview
            // 
            this.Controls.Add(this.nNumericUpDown2);
            this.Controls.Add(this.nNumericUpDown1);
            this.Name = "NSpinPreview";
            this.Size = new System.Drawing.Size(344, 216);
            ((System.ComponentModel.ISupportInitialize)(this.nNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNumericUpDown2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
