/*
 * Builds a fixed docking layout for the skin preview. nDockZone1 fills the control and holds host
 * 1 and nDockZone2, which holds hosts 2 and 3 with the other orientation, and each host carries
 * one panel. Only nDockZone1 is added to Controls; the rest come in through AddChild.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI.WinForm.Docking;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the docking elements: two panel hosts with captions beside a third, split by
	/// splitters the mouse drags.
	/// </summary>
	[ToolboxItem(false)]
	internal class NDockingPreview : NSkinControlPreview
	{
		private NDockZone nDockZone1;
		private NDockZone nDockZone2;
		private NDockingPanelHost nDockingPanelHost1;
		private NDockingPanelHost nDockingPanelHost2;
		private NDockingPanelHost nDockingPanelHost3;
		private NDockingPanel nDockingPanel1;
		private NDockingPanel nDockingPanel2;
		private NDockingPanel nDockingPanel3;

		internal NDockingPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.nDockZone1 = new Nevron.UI.WinForm.Docking.NDockZone();
			this.nDockZone2 = new Nevron.UI.WinForm.Docking.NDockZone();
			this.nDockingPanelHost1 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			this.nDockingPanelHost2 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			this.nDockingPanelHost3 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			this.nDockingPanel1 = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.nDockingPanel2 = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.nDockingPanel3 = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.SuspendLayout();
			// 
			// nDockZone1
			// 
			this.nDockZone1.AddChild(this.nDockingPanelHost1);
			this.nDockZone1.AddChild(this.nDockZone2);
			this.nDockZone1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nDockZone1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.nDockZone1.Name = "nDockZone1";
			// 
			// nDockZone2
			// 
			this.nDockZone2.AddChild(this.nDockingPanelHost2);
			this.nDockZone2.AddChild(this.nDockingPanelHost3);
			this.nDockZone2.Index = 1;
			this.nDockZone2.Name = "nDockZone2";
			this.nDockZone2.Orientation = System.Windows.Forms.Orientation.Vertical;
			// 
			// nDockingPanelHosts
			// 
			this.nDockingPanelHost1.AddChild(this.nDockingPanel1);
			this.nDockingPanelHost1.Name = "nDockingPanelHost1";
			this.nDockingPanelHost2.AddChild(this.nDockingPanel2);
			this.nDockingPanelHost2.Name = "nDockingPanelHost2";
			this.nDockingPanelHost3.AddChild(this.nDockingPanel3);
			this.nDockingPanelHost3.Index = 1;
			this.nDockingPanelHost3.Name = "nDockingPanelHost3";
			// 
			// nDockingPanels
			// 
			this.nDockingPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.nDockingPanel1.Key = "Panel1";
			this.nDockingPanel1.Text = "Docking Panel 1";
			this.nDockingPanel2.BackColor = System.Drawing.SystemColors.Window;
			this.nDockingPanel2.Key = "Panel2";
			this.nDockingPanel2.Text = "Docking Panel 2";
			this.nDockingPanel3.BackColor = System.Drawing.SystemColors.Window;
			this.nDockingPanel3.Key = "Panel3";
			this.nDockingPanel3.Text = "Docking Panel 3";
			// 
			// NDockingPreview
			// 
			this.Controls.Add(this.nDockZone1);
			this.Name = "NDockingPreview";
			this.Size = new System.Drawing.Size(448, 264);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
