/*
 * Shows the skin designer's editable skin parts as a three-level tree of groups, elements and
 * element states, and turns the current selection into either a skin key or a preview control.
 * GetGroups supplies the fixed catalogue, and Populate turns it into nodes whenever the control's
 * handle is created. Each node's Tag carries the value the other members read back: the SkinPart
 * on group nodes, the element id on element nodes and the integer state value on state nodes.
 * Selection changes go through OnAfterSelect, which raises PreviewRequested only when the selected
 * node's group differs from the one remembered in m_LastSelectedGroup; a listener can then call
 * CreatePreview, while CurrentKey gives the element and state of a selected state node.
 */
using System; 
using System.Collections; 
using System.ComponentModel; 
using System.Windows.Forms;

using Nevron.Presentation;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Tree view that lists the skin element groups, their elements and element states.
	/// </summary>
	internal class NSkinExplorer : NTreeView
	{
		#region Constructors
		/// <summary>
		/// The constructor builds no nodes; they are added by Populate once a window handle exists.
		/// </summary>
		internal NSkinExplorer()
		{
			// No group in GetGroups uses SkinPart.None, so OnAfterSelect treats the very first
			// selection as a change of group and raises PreviewRequested.
			m_LastSelectedGroup = SkinPart.None;
			
			//need this so that when we select an element in the toolbox, the skin that we are editting does not fall out of focus
			HideSelection = false;
		}

		/// <summary>
		/// Creates the single key object under which PreviewRequested keeps its handlers in the
		/// inherited Events list; being static, one key serves all instances, while each instance
		/// keeps its own handler list.
		/// </summary>
		static NSkinExplorer()
		{
			EventPreviewRequested = new object();
		}
		#endregion

		#region Events
		/// <summary>
		/// Subscribers are stored in the component's Events list under EventPreviewRequested rather
		/// than in a delegate field, so OnPreviewRequested must fetch them with that same key.
		/// </summary>
		internal event EventHandler PreviewRequested
		{
			add
			{
				Events.AddHandler(EventPreviewRequested, value);
			}
			remove
			{
				Events.RemoveHandler(EventPreviewRequested, value);
			}
		}
		#endregion
		
		#region Protected Overrides
		/// <summary>
		/// Runs after the selection has moved, so SelectedNode already points at e.Node when
		/// preview listeners run.
		/// </summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			NSkinExplorerTreeNode node = e.Node as NSkinExplorerTreeNode;
			// The root node's Tag holds the group's SkinPart, set by Populate from m_Part. Any
			// node in the tree resolves to it, whatever its depth.
			NSkinExplorerTreeNode groupNode = node.RootNode;
			SkinPart group = (SkinPart)groupNode.Tag;
		
			// Moving between elements or states of the same group raises nothing; for example,
			// going from a state under PushButton to one under CheckBox stays in Buttons, while
			// then selecting any node under ComboBox raises the event once.
			if(group != m_LastSelectedGroup)
			{
				//raise a preview requested event
				OnPreviewRequested();
			}
			// Updated only after the event is raised, so handlers still see the previous group in
			// m_LastSelectedGroup.
			m_LastSelectedGroup = group;
			
			// The event is raised before this base call, so PreviewRequested handlers run before
			// AfterSelect subscribers.
			base.OnAfterSelect(e);
		}
		/// <summary>
		/// Each time a handle is created, the nodes are rebuilt from GetGroups and any node
		/// selected before is gone with the cleared nodes. m_LastSelectedGroup is not reset, so
		/// after a rebuild the first selection in the last group seen raises no PreviewRequested.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			//populate the tree view
			Populate();
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Builds one root node per group, one child per element pair and one grandchild per value
		/// of the pair's state enum. The depth of a node therefore tells its kind and the type of
		/// its Tag: SkinPart at the root, the element id in the middle, an int at the leaves.
		/// </summary>
		internal void Populate()
		{
			NSkinExplorerTreeNode groupNode, elementNode, stateNode;
			// A fresh catalogue is built on each call; its order is the top-level order of the
			// tree.
			NSkinElementGroup[] groups = GetGroups();
			
			// BeginUpdate and EndUpdate stop the tree from repainting once for every node added.
			// A recreated handle fills the tree again, so the old nodes go first.
			this.BeginUpdate();
			// Clearing also drops the selected node, so SelectedNode is null after a rebuild until
			// something is selected again.
			this.Nodes.Clear();

			foreach(NSkinElementGroup group in groups)// create the group nodes
			{
				groupNode = new NSkinExplorerTreeNode(group.m_Name, SkinPartKind.Group);
				// OnAfterSelect and CreatePreview read this Tag back as a SkinPart through the
				// root node of whatever is selected.
				groupNode.Tag = group.m_Part;
				
				foreach(NSkinElementPair elementPair in group.m_Pairs) // create the element nodes
				{
					elementNode = new NSkinExplorerTreeNode(elementPair.m_ElementName, SkinPartKind.Element);
					// CurrentKey unboxes this Tag as an int to build the element half of the key.
					elementNode.Tag = elementPair.m_Id;

					// Enum.GetValues returns an array of the enum type; the cast to int[] holds
					// only for state enums whose underlying type is int. The values come sorted by
					// their unsigned magnitude, which sets the order of the state nodes under each
					// element.
					int[] values = (int[])System.Enum.GetValues(elementPair.m_StateEnumType);
					foreach(int stateId in values) // create the state nodes
					{
						// The node text is the enum member's name, so the tree shows the state
						// names exactly as the enum declares them.
						stateNode = new NSkinExplorerTreeNode(System.Enum.GetName(elementPair.m_StateEnumType, stateId), SkinPartKind.State);
						// Stored as a boxed int, which CurrentKey unboxes as the state half of the
						// key.
						stateNode.Tag = stateId;
						elementNode.Nodes.Add(stateNode);
					}
					groupNode.Nodes.Add(elementNode);
				}

				Nodes.Add(groupNode);
			}
			// Paired with BeginUpdate above; the tree repaints once here with all groups in place.
			this.EndUpdate();
		}
		/// <summary>
		/// Looks up the handler chain by key on each call; with no subscribers the lookup yields
		/// null and nothing is raised. EventArgs.Empty carries no data, so listeners read the
		/// selection from the explorer itself, for example through CreatePreview or CurrentKey.
		/// </summary>
		internal void OnPreviewRequested()
		{
			EventHandler handler = Events[EventPreviewRequested] as EventHandler;
			if(handler != null)
				handler(this, System.EventArgs.Empty);		
		}
		/// <summary>
		/// Builds a new preview for the group of the selected node, whichever level is selected: a
		/// state under Scrollbar and the Scrollbar group node itself both give a scrollbar preview.
		/// Returns null when nothing is selected or the group has no preview, and each call creates
		/// new controls that are handed to the caller.
		/// </summary>
		internal UserControl CreatePreview()
		{
			NSkinExplorerTreeNode selectedNode = this.SelectedNode as NSkinExplorerTreeNode;
			if(selectedNode == null)
				return null;
			
			NSkinControlPreview ctrlPreview = null;
			// Same root-Tag lookup as OnAfterSelect, so the preview depends only on the group,
			// never on the element or state.
			NSkinExplorerTreeNode groupNode = selectedNode.RootNode;
			SkinPart group = (SkinPart)groupNode.Tag;
			// Groups map by their SkinPart, not their display text: the "CommandBars" group
			// carries SkinPart.Toolbar and "Border" carries SkinPart.Menu, so they get the command
			// bar and border previews.
			switch(group)
			{
				case SkinPart.Buttons:
					ctrlPreview = new NButtonPreview();
					break;
				case SkinPart.Scrollbar:
					ctrlPreview = new NScrollbarPreview();
					break;
				case SkinPart.Tab:
					ctrlPreview = new NTabPreview();
					break;
				case SkinPart.Progress:
					ctrlPreview = new NProgressPreview();
					break;
				case SkinPart.Containers:
					ctrlPreview = new NContainersPreview();
					break;
				case SkinPart.ComboBox:
					ctrlPreview = new NComboBoxPreview();
					break;
				case SkinPart.Docking:
					ctrlPreview = new NDockingPreview();
					break;
				case SkinPart.Toolbar:
					ctrlPreview = new NCommandBarsPreview();
					break;
				case SkinPart.Expander:
					ctrlPreview = new NExpanderPreview();
					break;
				case SkinPart.StatusBar:
					ctrlPreview = new NStatusBarPreview();
					break;
				case SkinPart.TrackBar:
					ctrlPreview = new NTrackBarPreview();
					break;
				case SkinPart.PopupMenu:
					ctrlPreview = new NPopupMenuPreview();
					break;
				case SkinPart.Form:
					ctrlPreview = new NFormPreview();
					break;
				case SkinPart.TreeView:
					ctrlPreview = new NTreeViewPreview();
					break;
				case SkinPart.NavigationPane:
					ctrlPreview = new NNavigationPanePreview();
					break;
				case SkinPart.Popup:
					ctrlPreview = new NPopupPreview();
					break;
				case SkinPart.PopupNotify:
					ctrlPreview = new NPopupNotifyPreview();
					break;
				case SkinPart.Menu:
					ctrlPreview = new NBorderPreview();
					break;
				case SkinPart.Tooltip:
					ctrlPreview = new NTooltipPreview();
					break;
				case SkinPart.Spin:
					ctrlPreview = new NSpinPreview();
					break;
				case SkinPart.ListView:
					ctrlPreview = new NListViewPreview();
					break;
				case SkinPart.GalleryPanel:
					ctrlPreview = new NGalleryPanelPreview();
					break;
				// SkinPart.Glyphs has no case, so selecting anything in the "Glyphs" group falls
				// through here and CreatePreview returns null.
				default:
					break;
			}
			
			// Reached only through the default branch, since every listed case assigns a control.
			if (ctrlPreview == null)
				return null;

			// The group preview fills the host's fillPanel; the NSkinPreview wrapper, not
			// ctrlPreview, is what the caller receives.
			NSkinPreview skinPreview = new NSkinPreview();
			ctrlPreview.Dock = DockStyle.Fill;
			skinPreview.fillPanel.Controls.Add(ctrlPreview);

			return skinPreview;	
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Hides the inherited Nodes from the property grid and keeps the designer from writing
		/// node code, since the nodes are built at runtime by Populate.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new TreeNodeCollection Nodes
		{
			get
			{
				return base.Nodes;
			}
		}
		#endregion

		#region Internal Properties
		/// <summary>
		/// Yields a key only for a state node: the element id comes from the parent node's Tag and
		/// the state value from the node's own Tag. For example, a state node with Tag 2 under
		/// PushButton gives a key of the Button element id and 2; a group node, an element node or
		/// no selection gives NSkinKey.Empty.
		/// </summary>
		internal NSkinKey CurrentKey
		{
			get
			{
				NSkinExplorerTreeNode node = this.SelectedNode as NSkinExplorerTreeNode;
				// Covers both no selection and a selected node that is not an
				// NSkinExplorerTreeNode.
				if(node == null)
					return NSkinKey.Empty;
				
				if(node.m_NodeType != SkinPartKind.State)
					//selection does not denote a current element key
					return NSkinKey.Empty;

				
				// Populate nests every state node directly under its element node, so this cast
				// and the unboxing below match the Tags set there.
				NSkinExplorerTreeNode elementNode = (NSkinExplorerTreeNode)node.Parent;

				return new NSkinKey((int)elementNode.Tag, (int)node.Tag);
			}
		}
		#endregion

		#region Private Static Methods
		/// <summary>
		/// Defines the fixed catalogue shown in the tree: 23 groups, each with a display name, an
		/// array of element pairs and the SkinPart read by OnAfterSelect and CreatePreview. Each
		/// pair binds a SkinElementId, the enum whose values become its state nodes, and the
		/// element's display name. A new list and new pairs are built on every call.
		/// </summary>
		internal static NSkinElementGroup[] GetGroups()
		{
			// Collected in an untyped ArrayList and copied into a typed array at the end.
			ArrayList groups = new ArrayList();
			NSkinElementPair[] pairs; 
			
			#region "Buttons" Group
			// The pairs variable is reassigned for each group, but every group gets its own new
			// array, so no two groups share one.
			pairs = new NSkinElementPair[] 
						{ 
							new NSkinElementPair(SkinElementId.Button, typeof(NButtonStates), "PushButton"),
							new NSkinElementPair(SkinElementId.CheckBox, typeof(NCheckBoxStates), "CheckBox"),
							new NSkinElementPair(SkinElementId.RadioButton, typeof(NRadioButtonStates), "RadioButton")
						};

			// Group and element names are display text only; nothing in this file looks them up by
			// name.
			groups.Add(new NSkinElementGroup("Buttons", pairs, SkinPart.Buttons));
			#endregion
			#region "ComboBox" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.ComboBoxBody, typeof (NComboBoxStates), "Body"),
							new NSkinElementPair(SkinElementId.ComboBoxButton, typeof(NComboBoxButtonStates), "Button")
						};

			groups.Add(new NSkinElementGroup("ComboBox", pairs, SkinPart.ComboBox));
			#endregion
			#region "Containers" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.GroupBox, typeof (NGroupBoxStates), "GroupBox")
						};

			groups.Add(new NSkinElementGroup("Containers", pairs, SkinPart.Containers));
			#endregion
			#region "Progress" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.ProgressBody, typeof (NProgressStates), "Body"),
							new NSkinElementPair(SkinElementId.ProgressBodyVert, typeof (NProgressStates), "BodyVert"),
							new NSkinElementPair(SkinElementId.ProgressChunk, typeof (NProgressStates), "Chunk"),
							new NSkinElementPair(SkinElementId.ProgressChunkVert, typeof (NProgressStates), "ChunkVert")
						};

			// All four progress elements share one state enum, so each lists the same state nodes.
			groups.Add(new NSkinElementGroup("Progress", pairs, SkinPart.Progress));
			#endregion
			#region "Scrollbar" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.ScrollShaft, typeof (NScrollShaftStates), "Shaft"),
							new NSkinElementPair(SkinElementId.ScrollShaftVert, typeof (NScrollShaftStates), "ShaftVert"),

							new NSkinElementPair(SkinElementId.ScrollLeftArrow, typeof (NScrollArrowStates), "LeftArrow"),
							new NSkinElementPair(SkinElementId.ScrollRightArrow, typeof (NScrollArrowStates), "RightArrow"),
							new NSkinElementPair(SkinElementId.ScrollUpArrow, typeof(NScrollArrowStates), "UpArrow"),
							new NSkinElementPair(SkinElementId.ScrollDownArrow, typeof(NScrollArrowStates), "DownArrow"),

							new NSkinElementPair(SkinElementId.ScrollThumb, typeof (NScrollArrowStates), "Thumb"),
							new NSkinElementPair(SkinElementId.ScrollThumbVert, typeof (NScrollArrowStates), "ThumbVert")
						};

			groups.Add(new NSkinElementGroup("Scrollbar", pairs, SkinPart.Scrollbar));
			#endregion
			#region "Tabs" Group
			pairs = new NSkinElementPair[] 
						{ 
							
							//Tab States
							
							new NSkinElementPair(SkinElementId.TabTop, typeof(NTabStates), "TabTop"),
							new NSkinElementPair(SkinElementId.TabLeft, typeof(NTabStates), "TabLeft"),
							new NSkinElementPair(SkinElementId.TabBottom, typeof(NTabStates), "TabBottom"),
							new NSkinElementPair(SkinElementId.TabRight, typeof(NTabStates), "TabRight"),
							
							//Tab Control States
							
							new NSkinElementPair(SkinElementId.TabTopControl, typeof(NTabControlStates), "TabControlTop"),
							new NSkinElementPair(SkinElementId.TabLeftControl, typeof(NTabControlStates), "TabControlLeft"),
							new NSkinElementPair(SkinElementId.TabBottomControl, typeof(NTabControlStates), "TabControlBottom"),
							new NSkinElementPair(SkinElementId.TabRightControl, typeof(NTabControlStates), "TabControlRight"),
							
							//Tab Strip States
							
							new NSkinElementPair(SkinElementId.SideStripTop, typeof(NTabControlStates), "StripTop"),
							new NSkinElementPair(SkinElementId.SideStripLeft, typeof(NTabControlStates), "StripLeft"),
							new NSkinElementPair(SkinElementId.SideStripBottom, typeof(NTabControlStates), "StripBottom"),
							new NSkinElementPair(SkinElementId.SideStripRight, typeof(NTabControlStates), "StripRight"),
							
							//Tab Strip Border States
							
							new NSkinElementPair(SkinElementId.TabPanelBorderTop, typeof(NTabControlStates), "StripBorderTop"),
							new NSkinElementPair(SkinElementId.TabPanelBorderLeft, typeof(NTabControlStates), "StripBorderLeft"),
							new NSkinElementPair(SkinElementId.TabPanelBorderBottom, typeof(NTabControlStates), "StripBorderBottom"),
							new NSkinElementPair(SkinElementId.TabPanelBorderRight, typeof(NTabControlStates), "StripBorderRight"),
						};
			
			// Shown as "Tabs" but carrying SkinPart.Tab, which CreatePreview maps to NTabPreview;
			// the tab, tab control, strip and strip border elements each list the states of their
			// own enum.
			groups.Add(new NSkinElementGroup("Tabs", pairs, SkinPart.Tab));
			#endregion
			#region "Docking" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.DockingGroupBorder, typeof(NDockingPanelStates), "GroupBorder"),
							new NSkinElementPair(SkinElementId.DockingGroupCaption, typeof(NDockingPanelStates), "GroupCaption"),
							new NSkinElementPair(SkinElementId.DockingFloatingBorder, typeof(NDockingPanelStates), "FloatingBorder"),
							new NSkinElementPair(SkinElementId.DockingFloatingCaption, typeof(NDockingPanelStates), "FloatingCaption"),
							new NSkinElementPair(SkinElementId.DockingCaptionGripper, typeof(NDockingPanelStates), "CaptionGripper"),
							#region Caption Buttons
							new NSkinElementPair(SkinElementId.DockingCloseButton, typeof(NDockingPanelButtonStates), "CloseButton"),
							new NSkinElementPair(SkinElementId.DockingMaxButton, typeof(NDockingPanelButtonStates), "MaxButton"),
							new NSkinElementPair(SkinElementId.DockingResoreButton, typeof(NDockingPanelButtonStates), "ResoreButton"),
							new NSkinElementPair(SkinElementId.DockingPinButton, typeof(NDockingPanelButtonStates), "PinButton"),
							new NSkinElementPair(SkinElementId.DockingUnpinButton, typeof(NDockingPanelButtonStates), "UnpinButton"),
							#endregion
							#region Document Area
							new NSkinElementPair(SkinElementId.DockingDocumentGroupBorder, typeof(NBorderStates), "DocumentGroupBorder"),
							new NSkinElementPair(SkinElementId.DockingDocumentViewBorder, typeof(NBorderStates), "DocumentViewBorder"),
							#endregion
							#region Splitters
							new NSkinElementPair(SkinElementId.DockingHorzSplitter, typeof(NDockingPanelSplitterStates), "HorizontalSplitter"),
							new NSkinElementPair(SkinElementId.DockingVertSplitter, typeof(NDockingPanelSplitterStates), "VerticalSplitter")
							#endregion
						}; 
			
			// Docking elements use four different state enums, so caption buttons, document
			// borders and splitters each list different state nodes from the panel frames.
			groups.Add(new NSkinElementGroup("Docking", pairs, SkinPart.Docking));
			#endregion
			#region "Command Bars" Group
			pairs = new NSkinElementPair[] 
						{ 	//Bar
							new NSkinElementPair(SkinElementId.CommandBar, typeof(NCommandBarStates), "Bar"),
							new NSkinElementPair(SkinElementId.CommandBarVert, typeof(NCommandBarStates), "BarVertical"),
							//Dock
							new NSkinElementPair(SkinElementId.CommandBarDocked, typeof(NCommandBarStates), "Dock"),
							new NSkinElementPair(SkinElementId.CommandBarDockedVert, typeof(NCommandBarStates), "DockVertical"),		
							//Customize Button
							new NSkinElementPair(SkinElementId.CommandBarCustomize, typeof(NCommandStates), "Customize"),
							new NSkinElementPair(SkinElementId.CommandBarCustomizeVert, typeof(NCommandStates), "CustomizeVertical"),
							//Gripper
							new NSkinElementPair(SkinElementId.CommandBarGripper, typeof(NCommandBarStates), "Gripper"),
							new NSkinElementPair(SkinElementId.CommandBarGripperVert, typeof(NCommandBarStates), "GripperVertical"),
							//Separator
							new NSkinElementPair(SkinElementId.CommandBarSeparator, typeof(NCommandBarStates), "Separator"),
							new NSkinElementPair(SkinElementId.CommandBarSeparatorVert, typeof(NCommandBarStates), "SeparatorVertical"),
							//Command Bar Item
							new NSkinElementPair(SkinElementId.CommandBarItem, typeof(NCommandStates), "Item"),
							//Command Bar Item (In Menu Bar)
							new NSkinElementPair(SkinElementId.CommandBarMenuBarItem, typeof(NCommandStates), "MenuBarItem"),
							//Drop Down Glyph
							new NSkinElementPair(SkinElementId.CommandBarDropDownGlyph, typeof(NCommandStates ), "DropDownGlyph"),
							//Floating Command Bar
							new NSkinElementPair(SkinElementId.CommandBarFloating, typeof(NCommandBarStates ), "FloatingBar"),
							//Command Bar Menu Frame
							new NSkinElementPair(SkinElementId.CommandBarFloatingFrame, typeof(NCommandBarStates ), "FloatingFrame"),

							//Mdi buttons
							new NSkinElementPair(SkinElementId.MdiMinButton, typeof(NMdiButtonStates), "MdiMinButton"),
							new NSkinElementPair(SkinElementId.MdiRestoreButton, typeof(NMdiButtonStates), "MdiRestoreButton"),
							new NSkinElementPair(SkinElementId.MdiCloseButton, typeof(NMdiButtonStates), "MdiCloseButton")
						};
			
			// The three MDI buttons belong to this group, so selecting any of their states
			// previews the command bars.
			groups.Add(new NSkinElementGroup("CommandBars", pairs, SkinPart.Toolbar));
			#endregion
			#region "PopupMenu" Group
			pairs = new NSkinElementPair[] 
						{
							new NSkinElementPair(SkinElementId.PopupMenuElement, typeof(NPopupMenuStates), "Menu"),
							new NSkinElementPair(SkinElementId.PopupMenuSideStrip, typeof(NPopupMenuStates), "SideStrip"),
							new NSkinElementPair(SkinElementId.PopupMenuSeparator, typeof(NCommandBarStates), "Separator"),

							//Menu Item
							new NSkinElementPair(SkinElementId.PopupMenuItem, typeof(NMenuItemStates), "Item"),
							new NSkinElementPair(SkinElementId.PopupMenuDropDownGlyph, typeof(NMenuItemStates), "DropDownGlyph"),
							new NSkinElementPair(SkinElementId.PopupMenuItemCheck, typeof(NCommandBarStates), "Check")
						};
			
			groups.Add(new NSkinElementGroup("PopupMenu", pairs, SkinPart.PopupMenu));
			#endregion
			#region "Form" Group
			pairs = new NSkinElementPair[] 
						{ 
							new NSkinElementPair(SkinElementId.FormFrame, typeof(NFormFrameStates), "Frame"),
							new NSkinElementPair(SkinElementId.FormCloseButton, typeof(NFormButtonStates), "CloseButton"),
							new NSkinElementPair(SkinElementId.FormMaxButton, typeof(NFormButtonStates), "MaximizeButton"),
							new NSkinElementPair(SkinElementId.FormMinButton, typeof(NFormButtonStates), "MinimizeButton"),
							new NSkinElementPair(SkinElementId.FormRestoreButton, typeof(NFormButtonStates), "RestoreButton"),
							new NSkinElementPair(SkinElementId.FormHelpButton, typeof(NFormButtonStates), "HelpButton")
						};
			
			groups.Add(new NSkinElementGroup("Form", pairs, SkinPart.Form));
			#endregion
			#region "Spin" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.SpinLeft, typeof (NSpinStates), "Left"),
							new NSkinElementPair(SkinElementId.SpinRight, typeof (NSpinStates), "Right"),
							new NSkinElementPair(SkinElementId.SpinUp, typeof (NSpinStates), "Up"),
							new NSkinElementPair(SkinElementId.SpinDown, typeof (NSpinStates), "Down"),
						};

			groups.Add(new NSkinElementGroup("Spin", pairs, SkinPart.Spin));
			#endregion
			#region "TreeView" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.TreeItem, typeof (NTreeItemStates), "Item")
						};

			groups.Add(new NSkinElementGroup("TreeView", pairs, SkinPart.TreeView));
			#endregion
			#region "ListView" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.ListViewHeader, typeof (NListViewHeaderStates), "Header"),
							new NSkinElementPair(SkinElementId.ListViewHeaderItem, typeof (NListViewHeaderItemStates), "HeaderItem"), 
							new NSkinElementPair(SkinElementId.ListViewSortAscendingGlyph, typeof (NListViewHeaderItemStates), "SortAscendingGlyph"),
							new NSkinElementPair(SkinElementId.ListViewSortDescendingGlyph, typeof (NListViewHeaderItemStates), "SortDescendingGlyph")
						};

			groups.Add(new NSkinElementGroup("ListView", pairs, SkinPart.ListView));
			#endregion
			#region "Navigation Pane" Group
			
			pairs = new NSkinElementPair[]
							{
								new NSkinElementPair(SkinElementId.NavigationPane, typeof (NNavigationPaneStates), "Pane"),
								new NSkinElementPair(SkinElementId.NavigationPaneCaption, typeof (NNavigationPaneStates), "Caption"),

								new NSkinElementPair(SkinElementId.NavigationPaneNavExpandButton, typeof (NNavigationPaneStateButtonStates), "ExpandButton"),
								new NSkinElementPair(SkinElementId.NavigationPaneNavCollapseButton, typeof (NNavigationPaneStateButtonStates), "CollapseButton"),
								new NSkinElementPair(SkinElementId.NavigationPaneNavExpandedButton, typeof (NNavigationPaneStateButtonStates), "BandExpandButton"),
														
								new NSkinElementPair(SkinElementId.NavigationPaneButton, typeof (NNavigationPaneButtonStates), "Button"),

								new NSkinElementPair(SkinElementId.NavigationPaneOverflowPanel, typeof (NNavigationPaneStates), "OverflowPanel"),
								new NSkinElementPair(SkinElementId.NavigationPaneOverflowButton, typeof (NNavigationPaneButtonStates), "OverflowButton"),
								new NSkinElementPair(SkinElementId.NavigationPaneOverflowExpandedButton, typeof (NNavigationPaneButtonStates), "OverflowExpandButton"),

								new NSkinElementPair(SkinElementId.NavigationPaneSplitter, typeof (NNavigationPaneStates), "Splitter")
							};

			groups.Add(new NSkinElementGroup("NavigationPane", pairs, SkinPart.NavigationPane));
			#endregion
			#region "GalleryPanel" Group

			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.GalleryPanel, typeof(NGalleryPanelStates), "Body"),
							new NSkinElementPair(SkinElementId.GalleryPanelItem, typeof(NGalleryPanelItemStates), "Item")
						};
			groups.Add(new NSkinElementGroup("GalleryPanel", pairs, SkinPart.GalleryPanel));

			#endregion
			#region "Explorer Bar" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.Expander, typeof (NExpanderStates), "Body"),
							new NSkinElementPair(SkinElementId.ExpanderCaption, typeof (NExpanderButtonStates), "Caption"),
							new NSkinElementPair(SkinElementId.ExpanderCloseButton, typeof (NExpanderButtonStates), "CloseButton"),
							new NSkinElementPair(SkinElementId.ExpanderOpenButton, typeof (NExpanderButtonStates), "OpenButton"),
							new NSkinElementPair(SkinElementId.ExpanderExplorerBar, typeof (NExpanderStates), "ExplorerBar")
						};

			// Shown as "Expanders" and tagged SkinPart.Expander; only the SkinPart matters to the
			// preview mapping.
			groups.Add(new NSkinElementGroup("Expanders", pairs, SkinPart.Expander));
			#endregion
			#region "Status Bar" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.StatusBar, typeof (NStatusBarStates), "Body"),
							new NSkinElementPair(SkinElementId.StatusBarPanel, typeof (NStatusBarStates), "Panel"),
							new NSkinElementPair(SkinElementId.StatusBarSizeGrip, typeof (NStatusBarStates), "SizeGrip")
						}; 

			groups.Add(new NSkinElementGroup("StatusBar", pairs, SkinPart.StatusBar));
			#endregion
			#region "TrackBar" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.TrackBarShaftHorizontal, typeof (NTrackBarShaftStates), "Shaft"),
							new NSkinElementPair(SkinElementId.TrackBarShaftVertical, typeof (NTrackBarShaftStates), "ShaftVertical"),

							new NSkinElementPair(SkinElementId.TrackBarThumbHorizontal, typeof (NTrackBarThumbStates), "Thumb"),
							new NSkinElementPair(SkinElementId.TrackBarThumbVertical, typeof (NTrackBarThumbStates), "ThumbVertical"),
							new NSkinElementPair(SkinElementId.TrackBarThumbHorizontal2Nd, typeof (NTrackBarThumbStates),  "ThumbLeft"),
							new NSkinElementPair(SkinElementId.TrackBarThumbHorizontal3Rd, typeof (NTrackBarThumbStates), "ThumbRight"),
							new NSkinElementPair(SkinElementId.TrackBarThumbVertical2Nd, typeof (NTrackBarThumbStates), "ThumbTop"),
							new NSkinElementPair(SkinElementId.TrackBarThumbVertical3Rd, typeof (NTrackBarThumbStates), "ThumbBottom")
						};

			groups.Add(new NSkinElementGroup("TrackBar", pairs, SkinPart.TrackBar));
			#endregion
			#region "Popup" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.PopupWindow, typeof (NPopupStates), "Window"),

							new NSkinElementPair(SkinElementId.PopupWindowSizeAreaTop, typeof (NPopupStates), "WindowSizeAreaTop"),
							new NSkinElementPair(SkinElementId.PopupWindowSizeAreaBottom, typeof (NPopupStates), "WindowSizeAreaBottom"),

							new NSkinElementPair(SkinElementId.PopupWindowSizingGripperBottom, typeof (NPopupStates), "GripperBottom"),
							new NSkinElementPair(SkinElementId.PopupWindowSizingGripperBottomRight, typeof (NPopupStates), "GripperBottomRight"),

							new NSkinElementPair(SkinElementId.PopupWindowSizingGripperTop, typeof (NPopupStates), "GripperTop"),
							new NSkinElementPair(SkinElementId.PopupWindowSizingGripperTopRight, typeof (NPopupStates), "GripperTopRight")
						};

			groups.Add(new NSkinElementGroup("Popup", pairs, SkinPart.Popup));
			#endregion
			#region "PopupNotify" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.PopupNotifyWindow, typeof (NPopupNotifyStates), "Window"),
							new NSkinElementPair(SkinElementId.PopupNotifyWindowCaption, typeof (NPopupNotifyStates), "Caption"),
							new NSkinElementPair(SkinElementId.PopupNotifyCloseButton, typeof (NCommandStates), "CloseButton"),
							new NSkinElementPair(SkinElementId.PopupNotifyOptionsButton, typeof (NCommandStates), "OptionsButton"),
						}; 

			groups.Add(new NSkinElementGroup("PopupNotify", pairs, SkinPart.PopupNotify));
			#endregion
			#region "Tooltip" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.Tooltip, typeof (NTooltipStates), "Body"),
							new NSkinElementPair(SkinElementId.TooltipSeparator, typeof (NTooltipStates), "Separator"),
						};

			groups.Add(new NSkinElementGroup("Tooltip", pairs, SkinPart.Tooltip));
			#endregion
			#region "Glyphs" Group
			

			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.GlyphLeft, typeof (NGlyphStates), "Left"),
							new NSkinElementPair(SkinElementId.GlyphRight, typeof (NGlyphStates), "Right"),
							new NSkinElementPair(SkinElementId.GlyphUp, typeof (NGlyphStates), "Up"),
							new NSkinElementPair(SkinElementId.GlyphDown, typeof (NGlyphStates), "Down"),
							new NSkinElementPair(SkinElementId.GlyphClose, typeof (NGlyphStates), "Close"),
						}; 

			// These elements appear in the tree and yield keys through CurrentKey, but
			// CreatePreview returns null for them.
			groups.Add(new NSkinElementGroup("Glyphs", pairs, SkinPart.Glyphs));
			#endregion
			#region "Border" Group
			
			pairs = new NSkinElementPair[]
						{
							new NSkinElementPair(SkinElementId.Border, typeof (NBorderStates), "Border"),
							new NSkinElementPair(SkinElementId.ListItem, typeof (NListItemStates), "ListItem"),
							new NSkinElementPair(SkinElementId.DropDownButton, typeof (NDropDownButtonStates), "DropDownButton")
						}; 

			// Shown as "Border" but tagged SkinPart.Menu, which CreatePreview maps to
			// NBorderPreview.
			groups.Add(new NSkinElementGroup("Border", pairs, SkinPart.Menu));
			#endregion

			// Sized to the exact count and filled in insertion order, so the array lists the
			// groups in the order they were added above.
			NSkinElementGroup[] result = new NSkinElementGroup[groups.Count];
			groups.CopyTo(result);
			
			return result;
		}
		#endregion

		#region Internal Members
		/// <summary>
		/// Holds the SkinPart of the group last selected, which OnAfterSelect compares against to
		/// decide whether to raise PreviewRequested; only a selection overwrites it, never
		/// Populate.
		/// </summary>
		internal SkinPart m_LastSelectedGroup;
		#endregion

		#region Private Static Members
		/// <summary>
		/// The key under which PreviewRequested handlers are kept in Events; the static constructor
		/// assigns it once for all instances.
		/// </summary>
		internal static object EventPreviewRequested;
		#endregion
	}
}
