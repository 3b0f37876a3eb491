using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Presentation;
using Nevron.Reflection;
using Nevron.Diagram.Layout;
using Nevron.Diagram.Shapes;
using Nevron.Diagram.Templates;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// NDiagramCommandBarsManager is a class designed to provide command manager 
	/// functionality for NevronDiagram for .NET.
    /// This component should be considered as a black box. It should not be
	/// dynamically modified (e.g. its controls, event handlers or other related objects).
    /// All changes should be performed through its provided methods and properties.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(NDiagramCommandBarsManager), "Images.DiagramCommandBarsManagerIcon.bmp")]
	[LicenseProvider(typeof(NDWFCLicenseProvider))]
	public class NDiagramCommandBarsManager : 
		NCommandBarsManager, 
		INReferenceHolder,
		INReferenceProvider
	{
		#region Constructors

		/// <summary>
		/// Sets up the commander and builders, starts the refresh timer and builds the bars once;
		/// View and the other targets start out null and are attached later through the properties.
		/// </summary>
		public NDiagramCommandBarsManager()
		{
			// Init the NetReflection
			new NSystemLoadAssemblyType();
			new NPresentationLoadAssemblyType();
			new NDiagramLoadAssemblyType();
			new NDiagramLayoutLoadAssemblyType();
			new NDiagramShapesLoadAssemblyType();
			new NDiagramWinFormLoadAssemblyType();
			new NDiagramTemplatesLoadAssemblyType();

			// License check for the component type, done before any other work.
			LicenseManager.IsValid(this.GetType());
			
			this.m_View = null;
			this.m_StatusBar = null;
			this.m_PropertyBrowser = null;
            this.m_PanAndZoomControl = null;
            this.m_LibraryBrowser = null;

			// Cleared before any command contexts are added by Recreate.
			Contexts.UniqueIDOnly = false;

			this.m_Commander = new NDiagramCommander();
			// The commander gets this manager as its reference provider, so it can look the
			// manager up through ProvideReference.
			this.m_Commander.UpdateReferences(this);
			this.m_Commander.DelegateShowCustomizeDialog += new SimpleMethod(ShowEditor);	

			this.m_ContextMenuBuilder = new NDiagramContextMenuBuilder();
			this.m_ContextMenuBuilder.UpdateReferences(this);

			this.m_MainMenuBuilder = new NDiagramMainMenuBuilder();
			this.m_MainMenuBuilder.UpdateReferences(this);

			this.m_ToolbarsBuilder = new NDiagramToolbarsBuilder();
			this.m_ToolbarsBuilder.UpdateReferences(this);

			this.m_Timer = new Timer();
			// The command bars poll their command states every 300 ms; see OnTimerTick for when a
			// tick is skipped.
			this.m_Timer.Interval = 300;
			this.m_Timer.Tick += new EventHandler(this.OnTimerTick);
			this.m_Timer.Start();

			// Runs last, because it needs the commander and all three builders to be in place.
			this.Recreate();
		} 

		#endregion

		#region Public Methods

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			// The provider argument is ignored: the manager always passes itself, because it is
			// the root of the reference chain.
			NReflector.UpdateReferences(this, this);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void CreateNonSerializedObjects()
		{
			NReflector.CreateNonSerializedObjects(this);
		}

		/// <summary>
 		/// Provides a reference provider used for serialization purposes.
		/// </summary>
		/// <returns>An INReferenceProvider.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual INReferenceProvider GetReferenceProvider()
		{
			// Returns null because the manager is the top of the chain and has no parent provider.
			return null;
		}
		/// <summary>
		/// Provides a reference to the framework's data object.
		/// </summary>
		/// <param name="parentType">Type</param>
		/// <returns>An object.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual object ProvideReference(Type parentType)
		{
			if(parentType.IsInstanceOfType(this))
			{
				return this;
			}

			return null;
		} 

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets/sets the controlled view.
		/// </summary>
		[Browsable(true), Category("Nevron.DiagramCommandBarsManager"), Description("Gets/sets the controlled view")]
		public NDrawingView View
		{
			get
			{
				return this.m_View;
			}
			set
			{
				// Detach runs before the field is replaced, so the context-menu delegate comes off
				// the old view and is not left hooked twice.
				this.DetachFromView();
				
				this.m_View = value;
				this.m_Commander.View = value;
				
				this.AttachToView();
				
				this.UpdateReferences(null);
				// Refresh brings the enabled and checked states up to date at once instead of
				// waiting for the next timer tick.
				this.Refresh();
			}
		} 
		/// <summary>
		/// Gets/sets the controlled status bar.
		/// </summary>
		[Browsable(true), Category("Nevron.DiagramCommandBarsManager"), Description("Gets/sets the controlled status bar")]
		public NDiagramStatusBar StatusBar
		{
			get
			{
				return this.m_StatusBar;
			}
			set
			{
				this.m_StatusBar = value;
				this.m_Commander.StatusBar = value;

				this.UpdateReferences(null);
				this.Refresh();
			}
		} 
		/// <summary>
		/// Gets/sets the controlled property browser.
		/// </summary>
		[Browsable(true), Category("Nevron.DiagramCommandBarsManager"), Description("Gets/sets the controlled property browser")]
		public NPropertyBrowser PropertyBrowser
		{
			get
			{
				return this.m_PropertyBrowser;
			}
			set
			{
				this.m_PropertyBrowser = value;
				this.m_Commander.PropertyBrowser = value;

				this.UpdateReferences(null);
				this.Refresh();
			}
		}
		/// <summary>
		/// Gets/sets the controlled library browser.
		/// </summary>
		[Browsable(true), Category("Nevron.DiagramCommandBarsManager"), Description("Gets/sets the controlled library browser")]
		public NLibraryBrowser LibraryBrowser
		{
			get
			{
				return this.m_LibraryBrowser;
			}
			set
			{
				this.DetachFromLibraryBrowser();

				this.m_LibraryBrowser = value;
				this.m_Commander.LibraryBrowser = value;

				this.AttachToLibraryBrowser();
				
				this.UpdateReferences(null);
				this.Refresh();
			}
		} 
		/// <summary>
		/// Gets/sets the controlled pan and zoom control.
		/// </summary>
		[Browsable(true), Category("Nevron.DiagramCommandBarsManager"), Description("Gets/sets the controlled pan and zoom control")]
		public NPanAndZoomControl PanAndZoomControl
		{
			get
			{
				return this.m_PanAndZoomControl;
			}
			set
			{
				this.m_PanAndZoomControl = value;
				this.m_Commander.PanAndZoomControl = value;

				this.UpdateReferences(null);
				this.Refresh();
			}
		}
		

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NDiagramCommander Commander
		{
			get 
			{
				return this.m_Commander;
			}
			set
			{
				// The old commander is cleared of its targets before being replaced, so it holds
				// no references to the controls any more.
				this.DetachFromCommander();

				this.m_Commander = value;
				
				this.AttachToCommander();
				
				this.UpdateReferences(null);
				this.Refresh();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NDiagramContextMenuBuilder ContextMenuBuilder
		{
			get 
			{
				return this.m_ContextMenuBuilder;
			}
			set
			{
				// The context-menu delegate is bound to the builder instance, so it has to be
				// removed with the old builder and added again with the new one.
				this.DetachFromView();
				this.DetachFromLibraryBrowser();

				this.m_ContextMenuBuilder = value;

				this.AttachToView();
				this.AttachToLibraryBrowser();

				this.UpdateReferences(null);
				this.Refresh();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NDiagramMainMenuBuilder MainMenuBuilder
		{
			get 
			{
				return this.m_MainMenuBuilder;
			}
			set
			{
				// Takes effect only on the next Recreate; the menus already built are not rebuilt
				// here.
				this.m_MainMenuBuilder = value;

				this.UpdateReferences(null);
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NDiagramToolbarsBuilder ToolbarsBuilder
		{
			get 
			{
				return this.m_ToolbarsBuilder;
			}
			set
			{
				this.m_ToolbarsBuilder = value;

				this.UpdateReferences(null);
			}
		}

		[Browsable(false)]
		public int RefreshInterval
		{
			get
			{
				return this.m_Timer.Interval;
			}
			set
			{
				// Winforms Timer interval in milliseconds; it must be greater than zero.
				this.m_Timer.Interval = value;
			}
		}
		[Browsable(false)]
		public bool AutoRefresh
		{
			get
			{
				return this.m_Timer.Enabled;
			}
			set
			{
				// Turning this off stops the polling; after that, command states change only on an
				// explicit Refresh.
				this.m_Timer.Enabled = value;
			}
		}

		/// <summary>
		/// Gets the collection of command contexts for the framework.
		/// </summary>
		[Category("Nevron.CommandBarsManager")]
		[Description("Gets the collection of command contexts for the framework.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override NCommandContextCollection Contexts
		{
			get
			{
				return base.Contexts;
			}
		} 

		/// <summary>
		/// Gets the collection of command context ranges for the framework.
		/// </summary>
		[Category("Nevron.CommandBarsManager")]
		[Description("Gets the collection of command context ranges for the framework.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override NRangeCollection Ranges
		{
			get
			{
				return base.Ranges;
			}
		} 


		public virtual void Recreate()
		{
			// Everything is cleared first, so calling Recreate again rebuilds from scratch and
			// nothing gets duplicated.
			this.Contexts.Clear();
			this.Ranges.Clear();
			this.Toolbars.Clear();

			// create the command contexts
			if (this.m_Commander != null)
			{
				foreach (DiagramCommandRange contextId in Enum.GetValues(typeof(DiagramCommandRange)))
				{
					// SubmenuItem is not turned into a range of its own.
					if (contextId != DiagramCommandRange.SubmenuItem)
					{
						NRange range = new NRange();

						range.ID = (int)contextId;
						range.Name = contextId.ToString();

						this.Ranges.Add(range);
                    }
                }

				if(m_Commander.Commands != null)
				{

					for(int i = 0; i < m_Commander.Commands.Count; i++)
					{
						// A command that is not an NDiagramCommand makes cmd null, and the call
						// below then throws.
						NDiagramCommand cmd = this.m_Commander.m_Commands[i] as NDiagramCommand;

						// Commands whose CreateUICommand returns null (for example, with no
						// commander) get no context.
						NCommandContext context = cmd.CreateUICommand() as NCommandContext;

						if(context != null)
						{
							this.Contexts.Add(context);
						}
					}
				}
			}

			if(this.m_MainMenuBuilder != null)
			{
				// The main menu is added first, so it comes before the toolbars in the collection.
				NMenuBar menu = this.m_MainMenuBuilder.BuildMainMenu();

				this.Toolbars.Add(menu);
			}

			if(this.m_ToolbarsBuilder != null)
			{
				NDockingToolbar[] toolbars = this.m_ToolbarsBuilder.BuildToolbars();

				for(int i = 0; i < toolbars.Length; i++)
				{
					this.Toolbars.Add(toolbars[i]);
				}
			}
		} 

		/// <summary>
		/// Attaches to the commander.
		/// </summary>
		protected virtual void AttachToCommander()
		{
			if (this.m_Commander == null)
				return;
			
			this.m_Commander.View = this.m_View;
			this.m_Commander.StatusBar = this.m_StatusBar;
			this.m_Commander.PropertyBrowser = this.m_PropertyBrowser;
			this.m_Commander.LibraryBrowser = this.m_LibraryBrowser;
			this.m_Commander.PanAndZoomControl = this.m_PanAndZoomControl;
		}
		/// <summary>
		/// Dettaches from the commander.
		/// </summary>
		protected virtual void DetachFromCommander()
		{
			if (this.m_Commander == null)
				return;
			
			this.m_Commander.View = null;
			this.m_Commander.StatusBar = null;
			this.m_Commander.PropertyBrowser = null;
			this.m_Commander.LibraryBrowser = null;
			this.m_Commander.PanAndZoomControl = null;
		}
		/// <summary>
		/// Attaches the command bar framework to the controlled view.
		/// </summary>
		protected virtual void AttachToView()
		{
			if (this.m_View == null || this.m_ContextMenuBuilder == null)
				return;

			// The view calls this delegate to get its context menu, so the builder has to be
			// attached to each view.
			this.m_View.DelegateBuildContextMenu += new BuildContextMenu(m_ContextMenuBuilder.BuildContextMenu);
		}
		/// <summary>
		/// Detaches the command bar framework from the controlled view.
		/// </summary>
		protected virtual void DetachFromView()
		{
			if (this.m_View == null || this.m_ContextMenuBuilder == null)
				return;

			// Removing with a new delegate instance works because delegate equality compares
			// target and method.
			this.m_View.DelegateBuildContextMenu -= new BuildContextMenu(m_ContextMenuBuilder.BuildContextMenu);
		}
		/// <summary>
		/// Attaches the command bar framework to the controlled library browser.
		/// </summary>
		protected virtual void AttachToLibraryBrowser()
		{
			if (this.m_LibraryBrowser == null || this.m_ContextMenuBuilder == null)
				return;

			this.m_LibraryBrowser.DelegateBuildContextMenu += new BuildContextMenu(m_ContextMenuBuilder.BuildContextMenu);
		}
		/// <summary>
		/// Detaches the command bar framework from the controlled library browser.
		/// </summary>
		protected virtual void DetachFromLibraryBrowser()
		{
			if (this.m_LibraryBrowser == null || this.m_ContextMenuBuilder == null)
				return;

			this.m_LibraryBrowser.DelegateBuildContextMenu -= new BuildContextMenu(m_ContextMenuBuilder.BuildContextMenu);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.m_Timer != null)
				{
					// Stopped and released, so ticks no longer arrive after the component is
					// disposed.
					this.m_Timer.Dispose();
					this.m_Timer = null;
				}
			}
			
			base.Dispose (disposing);
		} 
		protected override bool OnCommandContextExecuted(CommandContextEventArgs e)
		{
			if (this.m_Commander == null || this.m_Commander.m_Commands == null || e.Context == null)
				return false;

			// Looks the command up by context ID, which relies on the command IDs being unique in
			// the collection.
			NDiagramCommand cmd = this.m_Commander.m_Commands.GetCommandFromId(e.Context.Properties.ID);

			if (cmd == null)
				return false;
		
			// if the command is button command execute it
			INDiagramButtonCommand btnCmd = cmd as INDiagramButtonCommand;

			// One command could implement both interfaces, so the two checks are separate rather
			// than else-if.
			if (btnCmd != null)
				btnCmd.Execute();

			// if the command is combo command execute it, passing the current combo box text
			INDiagramComboCommand comboCmd = cmd as INDiagramComboCommand;

			if (comboCmd != null)
				comboCmd.Execute(((NComboBoxCommandContext)e.Context).ComboBox.Text);
			
			return true;
		}
		/// <summary>
		/// Called by the command bars for every context when they refresh (Refresh, SmartRefresh):
		/// the context takes its command's enabled and checked state, the combo's edit text and
		/// the option menu's image.
		/// </summary>
		protected override void OnCommandContextRefreshing(CommandContextEventArgs e)
		{
			if (this.m_Commander == null || this.m_Commander.m_Commands == null || e.Context == null)
				return;

			NDiagramCommand cmd = this.m_Commander.m_Commands.GetCommandFromId(e.Context.Properties.ID);

			if (cmd == null)
				return;

			e.Context.Properties.Enabled = cmd.Enabled;

			INDiagramCheckButtonCommand checkCmd = cmd as INDiagramCheckButtonCommand;

			if (checkCmd != null)
				e.Context.Properties.Checked = checkCmd.Checked;

			// The edit text is left alone while the user types in the combo box.
			INDiagramComboCommand comboCmd = cmd as INDiagramComboCommand;
			NComboBoxCommandContext comboContext = e.Context as NComboBoxCommandContext;

			if (comboCmd != null && comboContext != null && !comboContext.ComboBox.Focused)
				comboContext.ComboBox.Text = comboCmd.GetEditText();

			INDiagramOptionMenuCommand optionCmd = cmd as INDiagramOptionMenuCommand;
			ImageList imageList;
			int imageIndex;

			if (optionCmd != null && optionCmd.GetSelectedItemImageInfo(out imageList, out imageIndex))
			{
				e.Context.Properties.ImageList = imageList;
				e.Context.Properties.ImageIndex = imageIndex;
			}
		}
		private void OnTimerTick(object sender, System.EventArgs e)
		{
			// Check if we have any running loops (i.e. active trackers)
			// If we do, skip this call.
			// Additionally, if the mouse is captured by any control, skip this call
			try
			{
                // Skipped while a tracking loop is running, so the refresh does not get in the way
                // of a drag in progress.
                if(Nevron.UI.WinForm.Controls.NLoopTracker.RunningLoops > 0)
                {
                    return;
                }

                // Also skipped while any window holds the mouse capture, for the same reason.
                if(Nevron.Interop.Win32.NUser32.GetCapture() != IntPtr.Zero)
				{
					return;
				}

				this.SmartRefresh();
			}
			catch(Exception ex)
			{
				// A failed refresh is only traced, so the timer keeps firing on later ticks.
				System.Diagnostics.Trace.WriteLine("Failed to refresh the commands bars. Exception was: " + ex.Message);
			}
		} 

		#endregion

		#region Fields
		internal NDiagramCommander m_Commander;
		internal NDiagramContextMenuBuilder m_ContextMenuBuilder;
		internal NDiagramMainMenuBuilder m_MainMenuBuilder;
		internal NDiagramToolbarsBuilder m_ToolbarsBuilder;
        [NonSerialized]
		internal Timer m_Timer;
		/// <summary>
		/// View and the other targets are not serialized; they are restored through the reference
		/// mechanism.
		/// </summary>
		[NonSerialized, NReferenceField]
		internal NDrawingView m_View;
		[NonSerialized, NReferenceField]
		internal NDiagramStatusBar m_StatusBar;
		[NonSerialized, NReferenceField]
		internal NPropertyBrowser m_PropertyBrowser;
		[NonSerialized, NReferenceField]
		internal NPanAndZoomControl m_PanAndZoomControl;
		[NonSerialized, NReferenceField]
		internal NLibraryBrowser m_LibraryBrowser;
		#endregion
	}
}
