/*
 * Hosts a skinned NForm with one button as a child control of the preview.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the form frame and its caption buttons: a skinned form shown inside the preview.
	/// </summary>
	[ToolboxItem(false)]
	internal class NFormPreview : NSkinControlPreview
	{
		private NForm nForm1;
		private NButton nButton1;

		internal NFormPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// A form made non-top-level stays hidden until shown, so this must run after
			// InitializeComponent has created it.
			this.nForm1.Show();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.nForm1 = new Nevron.UI.WinForm.Controls.NForm();
			this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
			this.nForm1.SuspendLayout();
			this.SuspendLayout();
			// 
			// nForm1
			// 
			this.nForm1.TopLevel = false;
			this.nForm1.Controls.Add(this.nButton1);
			this.nForm1.EnableSkinning = true;
			this.nForm1.HelpButton = true;
			this.nForm1.Location = new System.Drawing.Point(8, 8);
			this.nForm1.Name = "nForm1";
			this.nForm1.Size = new System.Drawing.Size(280, 160);
			this.nForm1.Text = "Skinned Form";
			// 
			// nButton1
			// 
			this.nButton1.Location = new System.Drawing.Point(8, 8);
			this.nButton1.Name = "nButton1";
			this.nButton1.Size = new System.Drawing.Size(96, 32);
			this.nButton1.TabIndex = 0;
			this.nButton1.Text = "Button";
			// 
			// NFormPreview
			// 
			this.Controls.Add(this.nForm1);
			this.Name = "NFormPreview";
			this.Size = new System.Drawing.Size(352, 184);
			this.nForm1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
