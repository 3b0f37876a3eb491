/*
 * Builds a fixed menu bar (File and Help menus) and three icon-only toolbars inside a preview
 * control. When the control loads, it copies the application's current palette into the command
 * bars manager so the bars show the skin being designed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Preview of the command bars (menu bar and toolbars) for the current skin
	/// </summary>

	internal class NCommandBarsPreview : NSkinControlPreview
	{
		/// <summary>
		/// The manager is created with the components container, so disposing components also
		/// releases it.
		/// </summary>
		private NCommandBarsManager nCommandBarsManager1;
		private NMenuBar nMenuBar1;
		private NDockingToolbar nDockingToolbar1;
		private NDockingToolbar nDockingToolbar2;
		private NDockingToolbar nDockingToolbar3;
		private NCommand nCommand1;
		private NCommand nCommand2;
		private NCommand nCommand3;
		private NCommand nCommand4;
		private NCommand nCommand5;
		private NCommand nCommand6;
		private NCommand nCommand7;
		private NCommand nCommand8;
		private NCommand nCommand9;
		private NCommand nCommand10;
		private NCommand nCommand11;
		private NCommand nCommand12;
		private NCommand nCommand13;
		private NCommand nCommand14;
		private NCommand nCommand16;
		private NCommand nCommand18;
		private NCommand nCommand19;
		private NCommand nCommand20;
		private NCommand nCommand21;
		private NCommand nCommand22;
		private NCommand nCommand23;
		private NCommand nCommand15;
		private System.ComponentModel.IContainer components;
	
		internal NCommandBarsPreview()
		{
			InitializeComponent();
		}

		#region Protected Interface

		/// <summary>
		/// Overriden to dispose the component
		/// </summary>

		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Overriden to apply the current palette to the command bars
		/// </summary>

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// The palette is copied once per load, so later palette changes are not picked up
			// here.
			this.nCommandBarsManager1.Palette.Copy(NUIManager.Palette);
		}

		#endregion

		#region Implementation

        /// <summary>
        /// BeginInit and EndInit let the manager defer processing until every toolbar and command
        /// is configured.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NCommandBarsPreview));
			this.nCommandBarsManager1 = new Nevron.UI.WinForm.Controls.NCommandBarsManager(this.components);
			this.nMenuBar1 = new Nevron.UI.WinForm.Controls.NMenuBar();
			this.nCommand14 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand18 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand19 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand20 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand21 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand22 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand23 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand16 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand15 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nDockingToolbar1 = new Nevron.UI.WinForm.Controls.NDockingToolbar();
			this.nCommand1 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand2 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand8 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand9 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand10 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand11 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand12 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand13 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nDockingToolbar2 = new Nevron.UI.WinForm.Controls.NDockingToolbar();
			this.nCommand3 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand4 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nDockingToolbar3 = new Nevron.UI.WinForm.Controls.NDockingToolbar();
			this.nCommand5 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand6 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand7 = new Nevron.UI.WinForm.Controls.NCommand();
			((System.ComponentModel.ISupportInitialize)(this.nCommandBarsManager1)).BeginInit();
			this.nCommandBarsManager1.ParentControl = this;
			this.nCommandBarsManager1.Toolbars.Add(this.nMenuBar1);
			this.nCommandBarsManager1.Toolbars.Add(this.nDockingToolbar1);
			this.nCommandBarsManager1.Toolbars.Add(this.nDockingToolbar2);
			this.nCommandBarsManager1.Toolbars.Add(this.nDockingToolbar3);
			// 
			// nMenuBar1
			// 
			this.nMenuBar1.AutoDropDownDelay = false;
			this.nMenuBar1.BackgroundType = Nevron.UI.WinForm.Controls.BackgroundType.Gradient;
			this.nMenuBar1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							this.nCommand14,
																							this.nCommand16});
			this.nMenuBar1.DefaultCommandStyle = Nevron.UI.WinForm.Controls.CommandStyle.List;
			this.nMenuBar1.DefaultLocation = new System.Drawing.Point(0, 0);
			this.nMenuBar1.HasPendantCommand = false;
			this.nMenuBar1.Name = "nMenuBar1";
			this.nMenuBar1.PrefferedRowIndex = 0;
			this.nMenuBar1.RowIndex = 0;
			this.nMenuBar1.ShowTooltips = false;
			this.nMenuBar1.Text = "Menu Bar";
			// 
			// nCommand14
			// 
			this.nCommand14.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							this.nCommand18,
																							this.nCommand19,
																							this.nCommand20,
																							this.nCommand21,
																							this.nCommand22,
																							this.nCommand23});
			this.nCommand14.Properties.ShowArrowStyle = Nevron.UI.WinForm.Controls.ShowArrowStyle.Normal;
			this.nCommand14.Properties.Text = "&File";
			// 
			// nCommand18
			// 
			this.nCommand18.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this.nCommand18.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.N, System.Windows.Forms.Keys.Control);
			this.nCommand18.Properties.Text = "&New";
			// 
			// nCommand19
			// 
			this.nCommand19.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this.nCommand19.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control);
			this.nCommand19.Properties.Text = "&Open...";
			// 
			// nCommand20
			// 
			this.nCommand20.Properties.Text = "&Close";
			// 
			// nCommand21
			// 
			this.nCommand21.Properties.BeginGroup = true;
			this.nCommand21.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
			this.nCommand21.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control);
			this.nCommand21.Properties.Text = "&Save";
			// 
			// nCommand22
			// 
			this.nCommand22.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
			this.nCommand22.Properties.Text = "Save &As...";
			// 
			// nCommand23
			// 
			this.nCommand23.Properties.BeginGroup = true;
			this.nCommand23.Properties.Text = "E&xit";
			// 
			// nCommand16
			// 
			this.nCommand16.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							this.nCommand15});
			this.nCommand16.Properties.ShowArrowStyle = Nevron.UI.WinForm.Controls.ShowArrowStyle.Normal;
			this.nCommand16.Properties.Text = "&Help";
			// 
			// nCommand15
			// 
			this.nCommand15.Properties.Text = "&About";
			// 
			// nDockingToolbar1
			// 
			this.nDockingToolbar1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																								  this.nCommand1,
																								  this.nCommand2,
																								  this.nCommand8,
																								  this.nCommand9,
																								  this.nCommand10,
																								  this.nCommand11,
																								  this.nCommand12,
																								  this.nCommand13});
			this.nDockingToolbar1.DefaultLocation = new System.Drawing.Point(68, 26);
			this.nDockingToolbar1.Name = "nDockingToolbar1";
			this.nDockingToolbar1.PrefferedRowIndex = 1;
			this.nDockingToolbar1.RowIndex = 1;
			this.nDockingToolbar1.Text = "Custom 1";
			// 
			// nCommand1
			// 
			this.nCommand1.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
			// 
			// nCommand2
			// 
			this.nCommand2.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
			// 
			// nCommand8
			// 
			this.nCommand8.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
			// 
			// nCommand9
			// 
			this.nCommand9.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
			// 
			// nCommand10
			// 
			this.nCommand10.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
			// 
			// nCommand11
			// 
			this.nCommand11.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image8")));
			// 
			// nCommand12
			// 
			this.nCommand12.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image9")));
			// 
			// nCommand13
			// 
			this.nCommand13.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image10")));
			// 
			// nDockingToolbar2
			// 
			this.nDockingToolbar2.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																								  this.nCommand3,
																								  this.nCommand4});
			this.nDockingToolbar2.DefaultLocation = new System.Drawing.Point(0, 12);
			this.nDockingToolbar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.nDockingToolbar2.Name = "nDockingToolbar2";
			this.nDockingToolbar2.PrefferedRowIndex = 0;
			this.nDockingToolbar2.RowIndex = 0;
			this.nDockingToolbar2.Text = "Custom 2";
			// 
			// nCommand3
			// 
			this.nCommand3.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image11")));
			// 
			// nCommand4
			// 
			this.nCommand4.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image12")));
			// 
			// nDockingToolbar3
			// 
			this.nDockingToolbar3.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																								  this.nCommand5,
																								  this.nCommand6,
																								  this.nCommand7});
			this.nDockingToolbar3.DefaultLocation = new System.Drawing.Point(27, 66);
			this.nDockingToolbar3.Dock = System.Windows.Forms.DockStyle.Left;
			this.nDockingToolbar3.Name = "nDockingToolbar3";
			this.nDockingToolbar3.PrefferedRowIndex = 1;
			this.nDockingToolbar3.RowIndex = 1;
			this.nDockingToolbar3.Text = "Custom 3";
			// 
			// nCommand5
			// 
			this.nCommand5.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image13")));
			// 
			// nCommand6
			// 
			this.nCommand6.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image14")));
			// 
			// nCommand7
			// 
			this.nCommand7.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image15")));
			// 
			// NCommandBarsPreview
			// 
			this.Name = "NCommandBarsPreview";
			this.Size = new System.Drawing.Size(448, 264);
			((System.ComponentModel.ISupportInitialize)(this.nCommandBarsManager1)).EndInit();

		}

		#endregion
	}
}
