/*
 * Builds a fixed preview panel of two combo boxes with the same three items: an editable one
 * showing the text Editable, and a drop-down list with its first item selected.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the combo box body and button: an editable and a drop-down list combo box.
	/// </summary>
	[ToolboxItem(false)]
	internal class NComboBoxPreview : NSkinControlPreview
	{
		private ComboBox comboBox1;
		private ComboBox comboBox2;

		internal NComboBoxPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.Items.AddRange(new object[] {"Item 1", "Item 2", "Item 3"});
			this.comboBox1.Location = new System.Drawing.Point(8, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(160, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Text = "Editable";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {"Item 1", "Item 2", "Item 3"});
			this.comboBox2.Location = new System.Drawing.Point(8, 40);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(160, 21);
			this.comboBox2.TabIndex = 1;
			// 
			// NComboBoxPreview
			// 
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.comboBox1);
			this.Name = "NComboBoxPreview";
			this.Size = new System.Drawing.Size(352, 80);
			this.ResumeLayout(false);
			this.comboBox2.SelectedIndex = 0;
		}
		#endregion
	}
}
