/*
 * Shows one object in a property grid, handed in and read back through Properties; OK and Cancel
 * close the dialog with their DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Edits skin properties in a property grid; OK keeps the edits, Cancel drops them.
	/// </summary>
	internal class NSkinPropertiesDialog : Form
	{
		#region Constructors

		internal NSkinPropertiesDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		internal NSkinProperties Properties
		{
			get
			{
				// The as cast gives null when the grid holds no object or one of another type.
				return m_Grid.SelectedObject as NSkinProperties;
			}
			set
			{
				m_Grid.SelectedObject = value;
			}
		}

		#endregion

		#region Generated Code

		private void InitializeComponent()
		{
			this.m_Grid = new PropertyGrid();
			this.m_OkButton = new Button();
			this.m_CancelButton = new Button();
			this.SuspendLayout();
			// 
			// m_Grid
			// 
			this.m_Grid.Location = new Point(8, 8);
			this.m_Grid.Name = "m_Grid";
			this.m_Grid.Size = new Size(304, 240);
			this.m_Grid.ToolbarVisible = false;
			// 
			// m_OkButton
			// 
			this.m_OkButton.DialogResult = DialogResult.OK;
			this.m_OkButton.Location = new Point(152, 256);
			this.m_OkButton.Name = "m_OkButton";
			this.m_OkButton.Size = new Size(75, 24);
			this.m_OkButton.Text = "OK";
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = DialogResult.Cancel;
			this.m_CancelButton.Location = new Point(237, 256);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new Size(75, 24);
			this.m_CancelButton.Text = "Cancel";
			// 
			// NSkinPropertiesDialog
			// 
			this.AcceptButton = this.m_OkButton;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new Size(320, 288);
			this.Controls.Add(this.m_Grid);
			this.Controls.Add(this.m_OkButton);
			this.Controls.Add(this.m_CancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "NSkinPropertiesDialog";
			this.Text = "Skin Properties";
			this.ResumeLayout(false);
		}

		#endregion

		#region Fields

		internal PropertyGrid m_Grid;
		internal Button m_OkButton;
		internal Button m_CancelButton;

		#endregion
	}
}
