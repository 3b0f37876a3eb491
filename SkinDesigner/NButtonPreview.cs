/*
 * Builds a fixed preview panel of a push button, a checked check box and two radio buttons.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the push button, check box and radio button elements.
	/// </summary>
	[ToolboxItem(false)]
	internal class NButtonPreview : NSkinControlPreview
	{
		private NButton nButton1;
		private NCheckBox nCheckBox1;
		/// <summary>
		/// Both radio buttons have this control as their parent, so they act as one group:
		/// radioButton1 starts checked, and checking radioButton2 clears it.
		/// </summary>
		private RadioButton radioButton1;
		private RadioButton radioButton2;

		internal NButtonPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
			this.nCheckBox1 = new Nevron.UI.WinForm.Controls.NCheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// nButton1
			// 
			this.nButton1.Location = new System.Drawing.Point(8, 8);
			this.nButton1.Name = "nButton1";
			this.nButton1.Size = new System.Drawing.Size(96, 32);
			this.nButton1.TabIndex = 0;
			this.nButton1.Text = "Push Button";
			// 
			// nCheckBox1
			// 
			this.nCheckBox1.Checked = true;
			this.nCheckBox1.Location = new System.Drawing.Point(8, 48);
			this.nCheckBox1.Name = "nCheckBox1";
			this.nCheckBox1.Size = new System.Drawing.Size(160, 24);
			this.nCheckBox1.TabIndex = 1;
			this.nCheckBox1.Text = "Check Box";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(8, 80);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(160, 24);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.Text = "Radio Button 1";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 104);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(160, 24);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "Radio Button 2";
			// 
			// NButtonPreview
			// 
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.nCheckBox1);
			this.Controls.Add(this.nButton1);
			this.Name = "NButtonPreview";
			this.Size = new System.Drawing.Size(352, 136);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
