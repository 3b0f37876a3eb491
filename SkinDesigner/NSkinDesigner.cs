/*
 * Hosts the skin designer window: a dockable skin explorer tree, a control preview, a state
 * preview and a property grid for the selected state, all driven by menu commands. The form keeps
 * one current skin, the file path it came from and a modified flag. Each command that replaces the
 * skin first goes through PromptForSave, then resets the path and flag, hands the skin to the skin
 * manager and refreshes the title, grid and previews. Selecting a tree node loads that key's state
 * into the grid, and editing the grid marks the skin modified and notifies the skin manager. The
 * docking layout is restored from an XML file in the startup folder on load and written back on
 * close.
 */
namespace Nevron.UI.WinForm.SkinDesigner
{
	#region Imports
	using System;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.IO;
	using System.Resources;
	using System.Reflection;
	using Nevron.UI;
	using Nevron.UI.WinForm.Controls;
	using Nevron.UI.WinForm.Docking;
	#endregion

	#region NSkinDesigner
	/// <summary>
	/// Main window of the skin designer: the skin explorer, the control and state previews and
	/// the state properties.
	/// </summary>
	public class NSkinDesigner : NForm
	{
		#region Construction
		/// <summary>
		/// Initialize must run after InitializeComponent, since it uses the docking panels, the
		/// command bars manager and the property grid that InitializeComponent creates.
		/// </summary>
		public NSkinDesigner() 
		{
			InitializeComponent();

			// Add Custom Code
			WindowState = FormWindowState.Maximized;

			Initialize();
		}
		/// <summary>
		/// Computes the layout file path once per process: the application startup folder plus
		/// PanelsState.xml.
		/// </summary>
		static NSkinDesigner()
		{
			panelsStatePath = Application.StartupPath + Path.DirectorySeparatorChar + "PanelsState.xml";
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		#region OnClosing
		/// <summary>
		/// Overriden to prompt for saving the current skin
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);
			// The close is cancelled when the user picks Cancel in the save prompt or does not
			// complete a requested save; answering No lets the form close and discards the
			// changes.
			e.Cancel = !PromptForSave();
		}
		#endregion

		#region OnClosed
		/// <summary>
		/// Overriden to save the panels state
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed (e);

			// save the panels state
			NDockingFrameworkState state = new NDockingFrameworkState(nDockManager1);
			// The layout is written on every close and overwrites the previous file, so the next
			// OnLoad restores the panels as they were left.
			state.Save(panelsStatePath);
		}
		#endregion

		#region OnLoad
		/// <summary>
		/// Overriden to load the panels state and start with a new skin
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// load the panels state
			if(File.Exists(panelsStatePath))
				LoadPanelsState();

			// With no skin set yet, PromptForSave returns true without asking, so a blank,
			// unmodified skin becomes active before base.OnLoad raises Load.
			OnNewSkin();

			base.OnLoad (e);
		}
		#endregion

		#endregion

		#region Implementation

		#region Initialization

		/// <summary>
		/// Keeps the designer's own form, docking manager, command bars and explorer unskinned
		/// while the edited skin is applied through the skin manager. The explorer must already
		/// exist from InitSkinExplorer before its flag is set.
		/// </summary>
		protected virtual void Initialize()
		{
			EnableSkinning = false;
			DockPadding.All = 1;
			InitSkinExplorer();
			InitStatePreview();

			nDockManager1.EnableSkinning = false;
			nCommandBarsManager1.EnableSkinning = false;
			m_Explorer.EnableSkinning = false;

			// Grid edits are routed to OnStateProperties_PropertyValueChanged, which sets the
			// modified flag and refreshes the previews.
			stateProperties.PropertyValueChanged += new PropertyValueChangedEventHandler(this.OnStateProperties_PropertyValueChanged);

			statePropertiesPanel.DockPadding.All = 2;
		}

		/// <summary>
		/// Called only from the Skin setter. The base does nothing, so it neither installs the skin
		/// in the skin manager nor refreshes the views.
		/// </summary>
		protected virtual void OnSkinChanged(EventArgs e)
		{
		}
		
		protected virtual void OnNewSkin()
		{
			// prompt the user to save if a skin was loaded
			if(!PromptForSave())
				return;

			// Clearing the path makes UpdateText show the new-skin title and makes the next save
			// ask for a file name.
			m_sCurrFilePath = null;

			currentSkin = new NSkin();
			skinModified = false;
			NSkinManager.Instance.Skin = currentSkin;

			UpdateText();
			UpdateProperties();	
		
			// Invalidate(true) repaints child controls too, so each preview redraws.
			Invalidate(true);
		}
		/// <summary>
		/// Returns false when the user cancels the save prompt or the file dialog. Returns true
		/// after the chosen file is loaded into a fresh skin that replaces the current one.
		/// </summary>
		protected virtual bool OnLoadSkin()
		{
			// prompt the user to save the skin being replaced
			if(!PromptForSave())
				return false;

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = "Select File:";
			dialog.Filter = "Xml Files (*.xml)|*.xml";
			dialog.AddExtension = true;
			dialog.DefaultExt = "xml";
			dialog.Multiselect = false;

			if(dialog.ShowDialog() != DialogResult.OK)
				return false;
		
			m_sCurrFilePath = dialog.FileName;

			// load the skin
			currentSkin = new NSkin();
			currentSkin.Load(m_sCurrFilePath);
			skinModified = false;

			NSkinManager.Instance.Skin = currentSkin;
			UpdateText();
			UpdateProperties();
			UpdatePreview();
			return true;
		}
		/// <summary>
		/// Follows the same flow as OnLoadSkin, but the skin comes from NLoadAssemblyDialog. A null
		/// skin from an accepted dialog leaves the current skin in place and returns false. The
		/// path is cleared, so the next save asks for a file.
		/// </summary>
		protected virtual bool OnLoadAssembly()
		{
			// prompt the user to save the skin being replaced
			if(!PromptForSave())
				return false;

			NLoadAssemblyDialog dlg = new NLoadAssemblyDialog();			
			if(dlg.ShowDialog() != DialogResult.OK)
				return false;

			NSkin skin = dlg.Skin;
			if(skin == null)
				return false;
			
			m_sCurrFilePath = null;
			
			currentSkin = skin;
			skinModified = false;

			NSkinManager.Instance.Skin = currentSkin;
			UpdateText();
			UpdateProperties();
			UpdatePreview();
			return true;
		}
		/// <summary>
		/// Returns true with nothing to do when there is no skin, and false when the user cancels
		/// the file dialog. The dialog appears only when the skin has no path or its file no longer
		/// exists; otherwise the file is overwritten in place.
		/// </summary>
		protected virtual bool OnSaveSkin()
		{
			if(currentSkin == null)
				return true;

			if(m_sCurrFilePath == null || !File.Exists(m_sCurrFilePath))
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.Title = "Select File:";
				dialog.Filter = "Xml Files (*.xml)|*.xml";
				dialog.AddExtension = true;
				dialog.DefaultExt = "xml";
			
				if(dialog.ShowDialog() != DialogResult.OK)
					return false;

				m_sCurrFilePath = dialog.FileName;
			}

			// save the skin
			currentSkin.Save(m_sCurrFilePath);
			skinModified = false;
			UpdateText();
			return true;
		}
		/// <summary>
		/// Unlike OnSaveSkin, this always asks for a file name, then makes it the current path so
		/// later plain saves go there.
		/// </summary>
		protected virtual bool OnSaveAsSkin()
		{
			if(currentSkin == null)
				return true;

			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Title = "Select File:";
			dialog.Filter = "Xml Files (*.xml)|*.xml";
			dialog.AddExtension = true;
			dialog.DefaultExt = "xml";
			
			if(dialog.ShowDialog() != DialogResult.OK)
				return false;

			m_sCurrFilePath = dialog.FileName;

			// save the skin
			currentSkin.Save(m_sCurrFilePath);
			skinModified = false;
			UpdateText();
			return true;
		}
		protected virtual void OnExit()
		{
			// A modified skin is saved first and the form closes only after a successful save;
			// OnClosing then prompts again only if the skin is still marked modified.
			if(skinModified && !OnSaveSkin())
				return;

			Close();
		}
		/// <summary>
		/// Creates an empty state for the key selected in the explorer, stores it in the skin and
		/// shows it in the grid. An empty key does nothing. Form frame keys get NFormSkinState;
		/// every other element gets a plain NSkinState.
		/// </summary>
		protected virtual void OnAddEntry()
		{
			if(currentSkin == null)
				return;

			NSkinKey key = m_Explorer.CurrentKey;
			if(key == NSkinKey.Empty)
				return;

			NSkinState state;
			switch(key.ElementId)
			{
				case (int)SkinElementId.FormFrame:
					state = new NFormSkinState();
					break;
				default:
					state = new NSkinState();
					break;
			}

			stateProperties.SelectedObject = state;
			// currentState is kept in step with the grid so that UpdatePreview hands the same
			// object to the state preview.
			currentState = state;

			// add the new entry to the skin
			currentSkin.SetEntry(key, state);
			NSkinManager.Instance.NotifySkinChange(controlPreviewPanel);

			UpdatePreview();
			UpdateText();
			skinModified = true;
		}
		/// <summary>
		/// Setting a null entry drops the key's state from the skin; the grid and the state preview
		/// are cleared to match.
		/// </summary>
		protected virtual void OnRemoveEntry()
		{
			if(currentSkin == null)
				return;

			NSkinKey key = m_Explorer.CurrentKey;
			if(key == NSkinKey.Empty)
				return;

			currentSkin.SetEntry(key, null);
			stateProperties.SelectedObject = null;
			currentState = null;
			NSkinManager.Instance.NotifySkinChange(controlPreviewPanel);

			UpdatePreview();
			UpdateText();
			skinModified = true;
		}
		/// <summary>
		/// Edits run on a copy: the dialog works on an NSkinProperties filled from the current
		/// skin. Only on OK are the values applied back and the palette copied into the global
		/// palette. The copy is disposed on both paths.
		/// </summary>
		protected virtual void OnSkinProperties()
		{
			NSkinProperties properties = new NSkinProperties();
			properties.CopySkin(currentSkin);

			NSkinPropertiesDialog dlg = new NSkinPropertiesDialog();
			dlg.Properties = properties;
			
			if(dlg.ShowDialog() != DialogResult.OK)
			{
				properties.Dispose();
				return;
			}
		
			// apply the properties
			properties.Apply(currentSkin);
			
			// update the palette
			NUIManager.Palette.Copy(properties.m_Palette);

			// update the preview
			UpdatePreview();

			// update modified state
			skinModified = true;

			properties.Dispose();
		}

		/// <summary>
		/// Creates the explorer tree to fill its docking panel. It must exist before
		/// UpdateProperties or any handler reads CurrentKey.
		/// </summary>
		internal void InitSkinExplorer()
		{
			m_Explorer = new NSkinExplorer();
			m_Explorer.Border.Style = BorderStyle3D.Flat1;
			m_Explorer.Dock = DockStyle.Fill;
			m_Explorer.Parent = skinExplorerPanel;

			// events
			m_Explorer.PreviewRequested += new EventHandler(OnSkinExplorer_PreviewRequested);
			m_Explorer.AfterSelect += new TreeViewEventHandler(OnSkinExplorer_AfterSelect);

			skinExplorerPanel.BackColor = NUIManager.Palette.Window;
			skinExplorerPanel.DockPadding.All = 2;
		}
		/// <summary>
		/// currentState is still null when this runs from Initialize, so the preview starts empty
		/// until UpdatePreview assigns a state.
		/// </summary>
		internal void InitStatePreview()
		{
			m_StatePreview = new NSkinStatePreview();
			m_StatePreview.m_State = currentState;
			m_StatePreview.Location = new Point(5, 5);
			m_StatePreview.Parent = statePreviewPanel;
		}

		#endregion

		#region Misc
		/// <summary>
		/// Pushes currentState into the state preview and repaints both previews; each one is
		/// skipped until it has been created.
		/// </summary>
		internal void UpdatePreview()
		{
			if(m_StatePreview != null)
			{
				m_StatePreview.m_State = currentState;
				m_StatePreview.Invalidate(true);
			}

			if(controlPreview != null)
				controlPreview.Invalidate(true);
		}
		/// <summary>
		/// Reads the state stored for the explorer's current key, which is null when the skin has
		/// no entry for it, and shows it in the grid and the state preview.
		/// </summary>
		internal void UpdateProperties()
		{
			if(currentSkin == null)
				return;
			
			NSkinKey key = m_Explorer.CurrentKey;
			currentState = currentSkin.GetEntry(key);
			stateProperties.SelectedObject = currentState;
			
			UpdatePreview();
		}
		/// <summary>
		/// Builds the window title from the current path. For example, C:\a.xml gives the suffix "
		/// - [C:\a.xml]", while a null or empty path gives " - [New Skin]".
		/// </summary>
		internal void UpdateText()
		{
			string sFilePath;
			if(m_sCurrFilePath == null || m_sCurrFilePath.Length == 0)
				sFilePath = " - [New Skin]";
			else
				sFilePath = " - [" + m_sCurrFilePath + "]";

			Text = "Fabrikam Skin Designer" + sFilePath;
		}
		#endregion

		#region Query
		/// <summary>
		/// Returns true when the caller may discard the current skin: no skin, an unmodified skin,
		/// any answer other than Cancel or Yes, or a completed save. Returns false for Cancel, or
		/// for Yes followed by a cancelled save dialog.
		/// </summary>
		internal bool PromptForSave()
		{
			if(currentSkin == null || !skinModified)
				return true;
			
			NTaskDialog dialog = new NTaskDialog();
			dialog.Title = "Fabrikam Skin Editor";
			dialog.Content.Text = "Save current skin first?";
			dialog.PredefinedButtons = TaskDialogButtons.Cancel | TaskDialogButtons.No | TaskDialogButtons.Yes;

			int result = dialog.Show();
			switch(result)
			{
				case Win32.IDCANCEL:
					return false;
				case Win32.IDYES:
					if(!OnSaveSkin())
						return false;
					break;
			}

			return true;
		}
		#endregion

		#region Panels State
		/// <summary>
		/// Returns the result of NDockingFrameworkState.Load; OnLoad ignores it.
		/// </summary>
		internal bool LoadPanelsState()
		{
			NDockingFrameworkState state = new NDockingFrameworkState(nDockManager1);
			return state.Load(panelsStatePath);
		}
		#endregion
		#endregion

		#region Handlers

		#region Skin Explorer
		private void OnSkinExplorer_AfterSelect(object sender, TreeViewEventArgs e)
		{
			UpdateProperties();
		}
		/// <summary>
		/// Swaps the control preview: the old one is disposed and the explorer builds a new one
		/// docked to fill the panel. Layout is suspended around the swap. The BeginUpdate and
		/// EndUpdate pair is used only when the panel already has a handle.
		/// </summary>
		private void OnSkinExplorer_PreviewRequested(object sender, EventArgs e)
		{
			controlPreviewPanel.SuspendLayout();

			bool bHasHandle = controlPreviewPanel.IsHandleCreated;
			if(bHasHandle)
				NControlHelper.BeginUpdate(controlPreviewPanel);

			if(controlPreview != null)
				controlPreview.Dispose();

			controlPreview = m_Explorer.CreatePreview();
			if(controlPreview != null)
			{
				controlPreview.Dock = DockStyle.Fill;
				controlPreview.Parent = controlPreviewPanel;
			}

			controlPreviewPanel.ResumeLayout();
			if(bHasHandle)
				NControlHelper.EndUpdate(controlPreviewPanel, true);
		}
		#endregion

		#region CommandBars Manager
		/// <summary>
		/// Dispatches menu commands by the numeric IDs set in InitializeComponent: 1 new, 2 load, 3
		/// save, 4 save as, 5 exit, 6 add entry, 7 remove entry, 8 load assembly, 9 skin
		/// properties. Other IDs are ignored, and the handlers' return values are discarded.
		/// </summary>
		private void nCommandBarsManager1_CommandClicked(object sender, CommandEventArgs e)
		{
			NCommand command = e.Command;
			switch(command.Properties.ID)
			{
				case 1:
					OnNewSkin();
					break;
				case 2:
					OnLoadSkin();
					break;
				case 3:
					OnSaveSkin();
					break;
				case 4:
					OnSaveAsSkin();
					break;
				case 5:
					OnExit();
					break;
				case 6:
					OnAddEntry();
					break;
				case 7:
					OnRemoveEntry();
					break;
				case 8:
					OnLoadAssembly();
					break;
				case 9:
					OnSkinProperties();
					break;
			}
		}
		#endregion
		#region State Properties
		/// <summary>
		/// Any grid edit marks the skin modified. When the selected node's root tree node is tagged
		/// SkinPart.Form, the skin frame appearance is also refreshed through the skin manager
		/// after the change notification.
		/// </summary>
		private void OnStateProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			skinModified = true;
		
			bool bUpdateSkin = false;

			// if the current node is under the form skin update the skin
			NSkinExplorerTreeNode node = m_Explorer.SelectedNode as NSkinExplorerTreeNode;
			if(node != null)
			{
				SkinPart root = (SkinPart)node.RootNode.Tag;
				bUpdateSkin = root == SkinPart.Form;
			}
		
			NSkinManager.Instance.NotifySkinChange(controlPreviewPanel);

			if(bUpdateSkin)
				NSkinManager.Instance.UpdateSkinFrameAppearance();

			UpdatePreview();
			UpdateText();
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>
		/// Setting the same instance is ignored. A different instance replaces the current skin and
		/// calls OnSkinChanged, leaving the modified flag and path unchanged.
		/// </summary>
		public NSkin Skin
		{
			get
			{
				return currentSkin;
			}
			set
			{
				if(currentSkin == value)
					return;
				
				currentSkin = value;
				
				OnSkinChanged(EventArgs.Empty);
			}
		}
		#endregion

		#region Data Members

		#region Internal
		internal NSkinExplorer m_Explorer;
		internal NSkin currentSkin;
		internal NSkinState currentState;
		/// <summary>
		/// Path of the XML file the current skin was loaded from or saved to; null for new skins
		/// and for skins loaded from an assembly.
		/// </summary>
		internal string m_sCurrFilePath;
		/// <summary>
		/// Set by adding or removing an entry, by property edits and by grid edits. Cleared by new,
		/// load and a successful save, and checked by PromptForSave and OnExit.
		/// </summary>
		internal bool skinModified;
		/// <summary>
		/// Preview control built by the explorer; it is disposed and replaced on each preview
		/// request.
		/// </summary>
		internal UserControl controlPreview;
		internal NSkinStatePreview m_StatePreview;
		#endregion

		#region Static
		/// <summary>
		/// Layout file path shared by all instances, set by the static constructor.
		/// </summary>
		internal static string panelsStatePath;
		#endregion

		#region Designer Generated
		
		private System.ComponentModel.IContainer components;
		
		
		private NDockManager nDockManager1;
		
		private NDockingPanel skinExplorerPanel;
		private NDockingPanel controlPreviewPanel;
		private NDockingPanel statePropertiesPanel;

		#endregion

		#region Components
		private Nevron.UI.WinForm.Controls.NCommandBarsManager nCommandBarsManager1;
		private Nevron.UI.WinForm.Controls.NMenuBar nMenuBar1;
		private Nevron.UI.WinForm.Controls.NCommand fileCommand;
		private Nevron.UI.WinForm.Controls.NCommand newSkinCommand;
		private Nevron.UI.WinForm.Controls.NCommand saveSkinCommand;
		private Nevron.UI.WinForm.Controls.NCommand saveSkinAsCommand;
		private Nevron.UI.WinForm.Controls.NCommand loadSkinCommand;
		private Nevron.UI.WinForm.Controls.NCommand exitCommand;
		private Nevron.UI.WinForm.Controls.NCommand skinCommand;
		private Nevron.UI.WinForm.Controls.NCommand addNewEntryCommand;
		private Nevron.UI.WinForm.Controls.NCommand removeCurrentEntryCommand;
		private System.Windows.Forms.PropertyGrid stateProperties;
		private Nevron.UI.WinForm.Controls.NCommand loadAssemblyCommand;
		private Nevron.UI.WinForm.Controls.NCommand skinPropertiesCommand;
		private NDockingPanel statePreviewPanel;
		#endregion

		#region Generated Code
		/// <summary>
		/// Builds the docking tree and the menus. The command IDs assigned here are the values
		/// nCommandBarsManager1_CommandClicked switches on, so the two must stay in step.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost1 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			Nevron.UI.WinForm.Docking.NDockZone nDockZone1 = new Nevron.UI.WinForm.Docking.NDockZone();
			Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost2 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			Nevron.UI.WinForm.Docking.NDockZone nDockZone2 = new Nevron.UI.WinForm.Docking.NDockZone();
			Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost3 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost4 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NSkinDesigner));
			this.nDockManager1 = new Nevron.UI.WinForm.Docking.NDockManager();
			this.skinExplorerPanel = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.controlPreviewPanel = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.statePropertiesPanel = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.stateProperties = new System.Windows.Forms.PropertyGrid();
			this.statePreviewPanel = new Nevron.UI.WinForm.Docking.NDockingPanel();
			this.nCommandBarsManager1 = new Nevron.UI.WinForm.Controls.NCommandBarsManager(this.components);
			this.nMenuBar1 = new Nevron.UI.WinForm.Controls.NMenuBar();
			this.fileCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.newSkinCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.loadSkinCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.loadAssemblyCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.saveSkinCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.saveSkinAsCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.exitCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.skinCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.addNewEntryCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.removeCurrentEntryCommand = new Nevron.UI.WinForm.Controls.NCommand();
			this.skinPropertiesCommand = new Nevron.UI.WinForm.Controls.NCommand();
			((System.ComponentModel.ISupportInitialize)(this.nDockManager1)).BeginInit();
			this.statePropertiesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nCommandBarsManager1)).BeginInit();
			// 
			// nDockManager1
			// 
			this.nDockManager1.DocumentStyle.DocumentViewEnabled = false;
			this.nDockManager1.Form = this;
			this.nDockManager1.RootContainerZIndex = 0;
			this.nDockManager1.RootContainer.RootZone.AddChild(nDockingPanelHost1);
			this.nDockManager1.RootContainer.RootZone.AddChild(nDockZone1);
			this.nDockManager1.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockingPanelHost1.AddChild(this.skinExplorerPanel);
			nDockingPanelHost1.Name = "nDockZone1";
			nDockingPanelHost1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockingPanelHost1.Index = 0;
			nDockingPanelHost1.SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.FillDockingSpaceProportional;
			nDockingPanelHost1.SizeInfo.PrefferedSize = new System.Drawing.Size(187, 200);
			nDockZone1.AddChild(nDockingPanelHost2);
			nDockZone1.AddChild(nDockZone2);
			nDockZone1.Name = "nDockZone2";
			nDockZone1.Orientation = System.Windows.Forms.Orientation.Vertical;
			nDockZone1.Index = 2;
			nDockZone1.SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.FillDockingSpaceNotProportional;
			nDockZone1.SizeInfo.PrefferedSize = new System.Drawing.Size(384, 200);
			nDockingPanelHost2.AddChild(this.controlPreviewPanel);
			nDockingPanelHost2.Name = "nDockZone3";
			nDockingPanelHost2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockingPanelHost2.Index = 0;
			nDockZone2.AddChild(nDockingPanelHost3);
			nDockZone2.AddChild(nDockingPanelHost4);
			nDockZone2.Name = "nDockZone4";
			nDockZone2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockZone2.Index = 1;
			nDockingPanelHost3.AddChild(this.statePropertiesPanel);
			nDockingPanelHost3.Name = "nDockZone5";
			nDockingPanelHost3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockingPanelHost3.Index = 0;
			nDockingPanelHost4.AddChild(this.statePreviewPanel);
			nDockingPanelHost4.Name = "nDockZone6";
			nDockingPanelHost4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			nDockingPanelHost4.Index = 1;
			// 
			// skinExplorerPanel
			// 
			this.skinExplorerPanel.Key = "SkinExplorer";
			this.skinExplorerPanel.Name = "skinExplorerPanel";
			this.skinExplorerPanel.SizeInfo.PrefferedSize = new System.Drawing.Size(187, 200);
			this.skinExplorerPanel.SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.FillDockingSpaceProportional;
			this.skinExplorerPanel.TabIndex = 1;
			this.skinExplorerPanel.Text = "Skin Explorer";
			// 
			// controlPreviewPanel
			// 
			this.controlPreviewPanel.Key = "ControlPreview";
			this.controlPreviewPanel.Name = "controlPreviewPanel";
			this.controlPreviewPanel.TabIndex = 1;
			this.controlPreviewPanel.Text = "Control Preview";
			// 
			// statePropertiesPanel
			// 
			this.statePropertiesPanel.Controls.Add(this.stateProperties);
			this.statePropertiesPanel.Key = "StateProperties";
			this.statePropertiesPanel.Name = "statePropertiesPanel";
			this.statePropertiesPanel.TabIndex = 1;
			this.statePropertiesPanel.Text = "State Properties";
			// 
			// stateProperties
			// 
			this.stateProperties.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.stateProperties.CommandsForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.stateProperties.CommandsVisibleIfAvailable = true;
			this.stateProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stateProperties.HelpBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.stateProperties.HelpForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.stateProperties.LargeButtons = false;
			this.stateProperties.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.stateProperties.Location = new System.Drawing.Point(0, 0);
			this.stateProperties.Name = "stateProperties";
			this.stateProperties.Size = new System.Drawing.Size(189, 150);
			this.stateProperties.TabIndex = 3;
			this.stateProperties.Text = "PropertyGrid";
			this.stateProperties.ToolbarVisible = false;
			this.stateProperties.ViewBackColor = System.Drawing.Color.FromArgb(((System.Byte)(245)), ((System.Byte)(245)), ((System.Byte)(245)));
			this.stateProperties.ViewForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// statePreviewPanel
			// 
			this.statePreviewPanel.Key = "StatePreview";
			this.statePreviewPanel.Name = "statePreviewPanel";
			this.statePreviewPanel.TabIndex = 1;
			this.statePreviewPanel.Text = "State Preview";
			// 
			// nCommandBarsManager1
			// 
			this.nCommandBarsManager1.ParentControl = this;
			this.nCommandBarsManager1.Toolbars.Add(this.nMenuBar1);
			this.nCommandBarsManager1.CommandClicked += new Nevron.UI.WinForm.Controls.CommandEventHandler(this.nCommandBarsManager1_CommandClicked);
			// 
			// nMenuBar1
			// 
			this.nMenuBar1.AutoDropDownDelay = false;
			this.nMenuBar1.BackgroundType = Nevron.UI.WinForm.Controls.BackgroundType.Custom;
			this.nMenuBar1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {this.fileCommand,
																					  this.skinCommand});
			this.nMenuBar1.DefaultCommandStyle = Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
			this.nMenuBar1.DefaultLocation = new System.Drawing.Point(0, 0);
			this.nMenuBar1.HasPendantCommand = false;
			this.nMenuBar1.Name = "nMenuBar1";
			this.nMenuBar1.PrefferedRowIndex = 0;
			this.nMenuBar1.RowIndex = 0;
			this.nMenuBar1.ShowTooltips = false;
			this.nMenuBar1.Text = "Menu Bar";
			// 
			// fileCommand
			// 
			this.fileCommand.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {this.newSkinCommand,
																						   this.loadSkinCommand,
																						   this.loadAssemblyCommand,
																						   this.saveSkinCommand,
																						   this.saveSkinAsCommand,
																						   this.exitCommand});
			this.fileCommand.Properties.ShowArrowStyle = Nevron.UI.WinForm.Controls.ShowArrowStyle.WhenAvailable;
			this.fileCommand.Properties.Text = "&File";
			// 
			// newSkinCommand
			// 
			this.newSkinCommand.Properties.ID = 1;
			this.newSkinCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this.newSkinCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.N, System.Windows.Forms.Keys.Control);
			this.newSkinCommand.Properties.Text = "&New Skin";
			// 
			// loadSkinCommand
			// 
			this.loadSkinCommand.Properties.ID = 2;
			this.loadSkinCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this.loadSkinCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control);
			this.loadSkinCommand.Properties.Text = "Load Skin...";
			// 
			// loadAssemblyCommand
			// 
			this.loadAssemblyCommand.Properties.ID = 8;
			this.loadAssemblyCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
			this.loadAssemblyCommand.Properties.Text = "Load Assembly...";
			// 
			// saveSkinCommand
			// 
			this.saveSkinCommand.Properties.BeginGroup = true;
			this.saveSkinCommand.Properties.ID = 3;
			this.saveSkinCommand.Properties.ImageInfo.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
			this.saveSkinCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control);
			this.saveSkinCommand.Properties.Text = "&Save Skin";
			// 
			// saveSkinAsCommand
			// 
			this.saveSkinAsCommand.Properties.ID = 4;
			this.saveSkinAsCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
			this.saveSkinAsCommand.Properties.Text = "Save Skin &As...";
			// 
			// exitCommand
			// 
			this.exitCommand.Properties.BeginGroup = true;
			this.exitCommand.Properties.ID = 5;
			this.exitCommand.Properties.Text = "E&xit";
			// 
			// skinCommand
			// 
			this.skinCommand.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {this.addNewEntryCommand,
																						   this.removeCurrentEntryCommand,
																						   this.skinPropertiesCommand});
			this.skinCommand.Properties.ShowArrowStyle = Nevron.UI.WinForm.Controls.ShowArrowStyle.WhenAvailable;
			this.skinCommand.Properties.Text = "&Skin";
			// 
			// addNewEntryCommand
			// 
			this.addNewEntryCommand.Properties.ID = 6;
			this.addNewEntryCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.N, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
			this.addNewEntryCommand.Properties.Text = "&Add New Entry";
			// 
			// removeCurrentEntryCommand
			// 
			this.removeCurrentEntryCommand.Properties.ID = 7;
			this.removeCurrentEntryCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Control);
			this.removeCurrentEntryCommand.Properties.Text = "&Remove Current Entry";
			// 
			// skinPropertiesCommand
			// 
			this.skinPropertiesCommand.Properties.BeginGroup = true;
			this.skinPropertiesCommand.Properties.ID = 9;
			this.skinPropertiesCommand.Properties.Shortcut = new Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.P, System.Windows.Forms.Keys.Control);
			this.skinPropertiesCommand.Properties.Text = "Properties...";
			// 
			// NSkinEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(573, 384);
			this.Name = "NSkinEditor";
			this.Text = "Fabrikam Skin Editor";
			((System.ComponentModel.ISupportInitialize)(this.nDockManager1)).EndInit();
			this.statePropertiesPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nCommandBarsManager1)).EndInit();

		}
		#endregion
		#endregion
	}
	#endregion
}
