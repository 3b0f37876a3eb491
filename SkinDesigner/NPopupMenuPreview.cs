/*
 * Builds a skin preview panel with a top-docked toolbar of nested drop-down commands, an option
 * button with four entries and a rich text label that opens a context menu. InitializeComponent
 * creates every command, nests them, places the three controls and hooks the label's MouseUp to
 * the handler. The handler builds a fresh ten-entry NContextMenu for each single right-button
 * release and shows it at the cursor.
 */
using Nevron.GraphicsCore;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Summary description for NPopupMenuPreview.
	/// </summary>
	internal class NPopupMenuPreview : NSkinControlPreview
	{
		/// <summary>
		/// The toolbar holds nCommand1 and nCommand11. nCommand1 opens nCommand2 to nCommand6, and
		/// nCommand6 nests nCommand7 to nCommand10. The option button holds nCommand14 to
		/// nCommand17.
		/// </summary>
		private NToolbar nToolbar1;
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
		/// <summary>
		/// Second toolbar entry; it carries an image from the resource file and opens nCommand12
		/// and nCommand13.
		/// </summary>
		private NCommand nCommand11;
		private NCommand nCommand12;
		private NCommand nCommand13;
		/// <summary>
		/// Sits below the toolbar at (8, 48) and lists nCommand14 to nCommand17 behind a 14-pixel
		/// arrow.
		/// </summary>
		private NOptionButton nOptionButton1;
		private NCommand nCommand14;
		private NCommand nCommand15;
		private NCommand nCommand16;
		private NCommand nCommand17;
		/// <summary>
		/// Its text uses bold markup, and its MouseUp handler is the only code here that opens a
		/// context menu.
		/// </summary>
		private NRichTextLabel nRichTextLabel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//--------------------------------------------------------------------------
		internal NPopupMenuPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if(components != null)
                {
                    components.Dispose();
                }
			}

			// Runs in both paths so the base class always releases its own resources.
			base.Dispose( disposing );
		}

		//--------------------------------------------------------------------------
		private void nRichTextLabel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a single right-button release opens the menu. Other buttons and double clicks
			// are ignored.
			if(e.Button != MouseButtons.Right || e.Clicks != 1)
			{
				return;
			}

			// The menu is local to this handler, so separate clicks share no menu state.
			NContextMenu menu = new NContextMenu();
			{
				NCommand command;
				// The bounds 1 to 10 give ten entries, numbered "Sub Command 1" to "Sub Command
				// 10".
				for(int i = 1; i < 11; i++)
				{
					// A new command per entry, owned by the menu's Commands collection rather than
					// by a field.
					command = new NCommand();
					command.Properties.Text = "Sub Command " + i;
					menu.Commands.Add(command);
				}
			}
			// Control.MousePosition is in screen coordinates, so the menu opens at the cursor and
			// not relative to the label.
			menu.Show(Control.MousePosition);
			// Each right-click builds and disposes its own menu, and no instance is kept between
			// clicks.
			menu.Dispose();
		}

		//--------------------------------------------------------------------------
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NPopupMenuPreview));
			this.nToolbar1 = new Nevron.UI.WinForm.Controls.NToolbar();
			this.nCommand1 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand2 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand3 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand4 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand5 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand6 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand7 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand8 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand9 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand10 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand11 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand12 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand13 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nOptionButton1 = new Nevron.UI.WinForm.Controls.NOptionButton();
			this.nCommand14 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand15 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand16 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nCommand17 = new Nevron.UI.WinForm.Controls.NCommand();
			this.nRichTextLabel1 = new Nevron.UI.WinForm.Controls.NRichTextLabel();
			((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// nToolbar1
			// 
			this.nToolbar1.AutoSize = false;
			this.nToolbar1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							 this.nCommand1,
																							 this.nCommand11});
			this.nToolbar1.DefaultCommandStyle = Nevron.UI.WinForm.Controls.CommandStyle.DropDown;
			this.nToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.nToolbar1.Location = new System.Drawing.Point(0, 0);
			this.nToolbar1.Name = "nToolbar1";
			this.nToolbar1.Size = new System.Drawing.Size(456, 32);
			this.nToolbar1.Text = "nToolbar1";
			//
			// nCommand1
			// 
			this.nCommand1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							this.nCommand2,
																							this.nCommand3,
																							this.nCommand4,
																							this.nCommand5,
																							this.nCommand6});
			this.nCommand1.Properties.Text = "Command 1";
			// 
			// nCommand2
			// 
			this.nCommand2.Checked = true;
			this.nCommand2.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt);
			this.nCommand2.Properties.Text = "Sub Command 1";
			// 
			// nCommand3
			// 
			this.nCommand3.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this.nCommand3.Properties.Text = "Sub Command 2";
			// 
			// nCommand4
			// 
			this.nCommand4.Properties.Text = "Sub Command 3";
			// 
			// nCommand5
			// 
			this.nCommand5.Checked = true;
			this.nCommand5.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this.nCommand5.Properties.Text = "Sub Command 4";
			// 
			// nCommand6
			// 
			this.nCommand6.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																						   this.nCommand7,
																						   this.nCommand8,
																						   this.nCommand9,
																						   this.nCommand10});
			this.nCommand6.Properties.Text = "Sub Command 5";
			// 
			// nCommand7
			// 
			this.nCommand7.Properties.Text = "Sub Sub Command 1";
			// 
			// nCommand8
			// 
			this.nCommand8.Properties.Text = "Sub Sub Command 2";
			// 
			// nCommand9
			// 
			this.nCommand9.Properties.Text = "Sub Sub Command 3";
			// 
			// nCommand10
			// 
			this.nCommand10.Properties.Text = "Sub Sub Command 4";
			// 
			// nCommand11
			// 
			this.nCommand11.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																							this.nCommand12,
																							this.nCommand13});
			this.nCommand11.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
			this.nCommand11.Properties.Text = "Command 2";
			// 
			// nCommand12
			// 
			this.nCommand12.Properties.Text = "Sub Command 1";
			// 
			// nCommand13
			// 
			this.nCommand13.Properties.Text = "Sub Command 2";
			// 
			// nOptionButton1
			// 
			this.nOptionButton1.ArrowWidth = 14;
			this.nOptionButton1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
																								this.nCommand14,
																								this.nCommand15,
																								this.nCommand16,
																								this.nCommand17});
			this.nOptionButton1.Location = new System.Drawing.Point(8, 48);
			this.nOptionButton1.Name = "nOptionButton1";
			this.nOptionButton1.Size = new System.Drawing.Size(160, 32);
			this.nOptionButton1.TabIndex = 1;
			this.nOptionButton1.Text = "Option Button";
			//
			// nCommand14
			// 
			this.nCommand14.Properties.Text = "Sub Command 1";
			// 
			// nCommand15
			// 
			this.nCommand15.Properties.Text = "Sub Command 2";
			// 
			// nCommand16
			// 
			this.nCommand16.Properties.Text = "Sub Command 3";
			// 
			// nCommand17
			// 
			this.nCommand17.Properties.Text = "Sub Command 4";
			// 
			// nRichTextLabel1
			// 
			this.nRichTextLabel1.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.nRichTextLabel1.Location = new System.Drawing.Point(184, 48);
			this.nRichTextLabel1.Name = "nRichTextLabel1";
			this.nRichTextLabel1.Size = new System.Drawing.Size(184, 64);
			this.nRichTextLabel1.TabIndex = 2;
			this.nRichTextLabel1.Text = "<b>Right-click</b> for a context menu";
			this.nRichTextLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(nRichTextLabel1_MouseUp);
			// 
			// NPopupMenuPreview
			// 
			this.Controls.Add(this.nRichTextLabel1);
			this.Controls.Add(this.nOptionButton1);
			this.Controls.Add(this.nToolbar1);
			this.Name = "NPopupMenuPreview";
			this.Size = new System.Drawing.Size(456, 136);
			((System.ComponentModel.ISupportInitialize)(this.nRichTextLabel1)).EndInit();
			this.ResumeLayout(false);
		}

		//--------------------------------------------------------------------------
		#endregion
	}
}
