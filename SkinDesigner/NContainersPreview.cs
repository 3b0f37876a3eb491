/*
 * Builds a fixed preview panel of a group box holding a check box and a button; the children's
 * locations are relative to the group box, not to the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the group box element.
	/// </summary>
	[ToolboxItem(false)]
	internal class NContainersPreview : NSkinControlPreview
	{
		private GroupBox groupBox1;
		private NCheckBox nCheckBox1;
		private NButton nButton1;

		internal NContainersPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nCheckBox1 = new Nevron.UI.WinForm.Controls.NCheckBox();
			this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nButton1);
			this.groupBox1.Controls.Add(this.nCheckBox1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(240, 112);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Group Box";
			// 
			// nCheckBox1
			// 
			this.nCheckBox1.Location = new System.Drawing.Point(16, 24);
			this.nCheckBox1.Name = "nCheckBox1";
			this.nCheckBox1.Size = new System.Drawing.Size(160, 24);
			this.nCheckBox1.TabIndex = 0;
			this.nCheckBox1.Text = "Check Box";
			// 
			// nButton1
			// 
			this.nButton1.Location = new System.Drawing.Point(16, 64);
			this.nButton1.Name = "nButton1";
			this.nButton1.Size = new System.Drawing.Size(96, 32);
			this.nButton1.TabIndex = 1;
			this.nButton1.Text = "Button";
			// 
			// NContainersPreview
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "NContainersPreview";
			this.Size = new System.Drawing.Size(352, 136);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
