/*
 * Builds a fixed preview panel from three sample controls stacked at x 8: a bordered text box, a
 * three-item list box with its first item selected, and an option button holding two commands.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the border, list item and drop-down button elements.
	/// </summary>
	[ToolboxItem(false)]
	internal class NBorderPreview : NSkinControlPreview
	{
		private TextBox textBox1;
		private ListBox listBox1;
		private NOptionButton nOptionButton1;
		private NCommand nCommand1;
		private NCommand nCommand2;

		internal NBorderPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.nOptionButton1 = new Nevron.UI.WinForm.Controls.NOptionButton();
			this.nCommand1 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand2 = new Nevron.UI.WinForm.Controls.NCommand();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Location = new System.Drawing.Point(8, 8);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(160, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "Bordered text";
			// 
			// listBox1
			// 
			this.listBox1.Items.AddRange(new object[] {"List Item 1", "List Item 2", "List Item 3"});
			this.listBox1.Location = new System.Drawing.Point(8, 40);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(160, 56);
			this.listBox1.TabIndex = 1;
			// 
			// nOptionButton1
			// 
			this.nOptionButton1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {this.nCommand1, this.nCommand2});
			this.nOptionButton1.Location = new System.Drawing.Point(8, 104);
			this.nOptionButton1.Name = "nOptionButton1";
			this.nOptionButton1.Size = new System.Drawing.Size(160, 28);
			this.nOptionButton1.TabIndex = 2;
			this.nOptionButton1.Text = "Drop-Down Button";
			this.nCommand1.Properties.Text = "Item 1";
			this.nCommand2.Properties.Text = "Item 2";
			// 
			// NBorderPreview
			// 
			this.Controls.Add(this.nOptionButton1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.textBox1);
			this.Name = "NBorderPreview";
			this.Size = new System.Drawing.Size(352, 144);
			this.ResumeLayout(false);
			this.listBox1.SelectedIndex = 0;
		}
		#endregion
	}
}
