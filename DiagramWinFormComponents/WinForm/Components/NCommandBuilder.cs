/*
 * Builds the command menus for a diagram control from numeric command ids: a pop-up context menu
 * tailored to a clicked object, and a fixed main menu bar made from editable id lists. Both
 * builders share NCommandBuilder.CreateCommand, which turns an id into a command through the
 * manager's context table and drops ids that have no context. The manager arrives through
 * UpdateReferences and must be set before any menu is built. The context menu is assembled in
 * three passes (object-specific commands, generic Edit/Format/View/Action groups, then the
 * object's own verbs), while the main menu walks nine parallel id lists in a fixed order.
 */
using System;
using System.Collections;

using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.Filters;
using Nevron.UI;
using Nevron.UI.WinForm;
using Nevron.Reflection;
using Nevron.UI.WinForm.Controls;
using Nevron.Filters;

namespace Nevron.Diagram.WinForm.Components
{
	#region NCommandBuilder

	/// <summary>
	/// Base for menu builders: holds the command bars manager received through the reference-holder
	/// calls and turns command ids into commands through it.
	/// </summary>
	public abstract class NCommandBuilder : INReferenceHolder
	{
		#region Constructors

		public NCommandBuilder()
		{
		}

		#endregion

		#region INReferenceHolder implementation

		/// <summary>
		/// Not serialized; it is restored only through UpdateReferences, so a freshly created or
		/// deserialized builder has no manager until that call.
		/// </summary>
		[NonSerialized, NReferenceField]
		internal NCommandBarsManager			m_Manager;

		/// <summary>
		/// A null provider clears the manager; otherwise the provider is asked for an
		/// NCommandBarsManager, and the "as" cast leaves the field null if it hands back anything
		/// else.
		/// </summary>
		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			if (provider == null)
				m_Manager = null;
			else
				m_Manager = provider.ProvideReference(typeof(NCommandBarsManager)) as NCommandBarsManager;

		}
		public virtual void CreateNonSerializedObjects()
		{
			NReflector.CreateNonSerializedObjects(this);
		}
		/// <summary>
		/// Returns null, so this builder supplies no references of its own to other holders.
		/// </summary>
		public virtual INReferenceProvider GetReferenceProvider()
		{
			return null;
		}

		#endregion

		#region Properties

		public NCommandBarsManager Manager
		{
			get{return m_Manager;}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Relies on m_Manager having been set by UpdateReferences, since it looks the id up in the
		/// manager's contexts with no check of its own.
		/// </summary>
		public virtual NCommand CreateCommand(int commandId, bool beginGroup)
		{
			NCommandContext context = m_Manager.Contexts.ContextFromID(commandId);

			// An id with no registered context yields null, and every caller here either skips a
			// null result or passes it on to the collection.
			if (context == null)
				return null;

			NCommand command = NCommand.FromContext(context);

			// BeginGroup is only ever switched on here, never off, so passing false leaves
			// whatever FromContext produced.
			if (beginGroup)
				command.Properties.BeginGroup = true;

			return command;
		}

		#endregion

	}

	#endregion

	#region NDiagramContextMenuBuilder

	/// <summary>
	/// Builds a pop-up menu whose content depends on the runtime type and interfaces of the clicked
	/// object; each pass is virtual so subclasses can change one section without rebuilding the
	/// rest.
	/// </summary>
	public class NDiagramContextMenuBuilder : NCommandBuilder
	{
		#region Constructors


		public NDiagramContextMenuBuilder()
		{
		}

		#endregion

		#region Methods

		public virtual NContextMenu BuildContextMenu(Object obj)
		{
			// With no manager there is no context table to look ids up in, so no menu is built at
			// all and the caller gets null.
			if (m_Manager == null)
				return null;

			NContextMenu menu = new NContextMenu(m_Manager);

			// The order of these three calls fixes the menu layout: object-specific commands on
			// top, the generic groups in the middle, verbs at the bottom.
			this.AddSpecificCommands(obj, menu);

			this.AddGenericCommands(obj, menu);

			this.AddVerbs(obj, menu);

			return menu;
		}
		/// <summary>
		/// Adds commands that only make sense for certain object kinds; the checks are independent,
		/// so one object can collect commands from more than one branch.
		/// </summary>
		protected virtual void	AddSpecificCommands(Object obj, NContextMenu menu)
		{
			// A 1D shape always gets ReverseDirection, plus ResetPins when it is routable and
			// ResetLoopParameters when it is reflexive; so a routable, non-reflexive line ends up
			// with two entries.
			if (NFilters.Shape1D.Filter(obj))
			{
				if (obj is INRoutableShape)
					menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ResetPins, false));
				if (obj is INReflexiveShape)
					menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ResetLoopParameters, false));

				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ReverseDirection, false));
			}
			else if (NFilters.Shape2D.Filter(obj))
			{
				// ResetControlPoints is offered only when the shape does not update its model
				// bounds automatically.
				if ((obj as NShape).AutoUpdateModelBounds == false)
					menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ResetControlPoints, false));
			}
			// Document-level commands: page setup and both image export variants.
			if (obj is NDrawingDocument)
			{
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.PageSetup, false));
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ImageExportSelection, false));
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.ImageExport, false));
			}
			// Library documents and masters share the same four library management commands.
			if (obj is NLibraryDocument || obj is NMaster)
			{
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.LibraryRename, false));
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.LibraryDelete, false));
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.LibraryProperties, false));
				menu.Commands.Add(this.CreateCommand((int)DiagramCommand.LibraryCreateShapeFromMaster, false));
			}
		}
		/// <summary>
		/// Each Get method returns its id lists through out parameters and a flag saying whether
		/// its group applies; Edit commands go straight into the menu, the other three become
		/// submenus.
		/// </summary>
		protected virtual void	AddGenericCommands(Object obj, NContextMenu menu)
		{
			ArrayList commandIds, beginGroupIds;
			
			// This flag records whether a separator has already been placed
			// before one of the Format, View and Action submenus. Only the first of those submenus
			// that appears gets BeginGroup, so the three are set off from the edit commands by a
			// single separator.
			bool separatorAdded = false;

			// the edit commands are always there
			if (this.GetEditCommands(obj, out commandIds, out beginGroupIds))
				this.AddCommandsToCommandCollection(menu.Commands, commandIds, beginGroupIds);

			// the format commands are only available for certain objects
			if (this.GetFormatCommands(obj, out commandIds, out beginGroupIds))
			{
				NCommand formatCommand = new NCommand();
				formatCommand.Properties.Text = "Format";
				// Format is the first submenu that can appear, so when present it always carries
				// the separator.
				formatCommand.Properties.BeginGroup = true;
				separatorAdded = true;

				this.AddCommandsToCommandCollection(formatCommand.Commands, commandIds, beginGroupIds);
				menu.Commands.Add(formatCommand);
			}
			// the view commands are always there
			if (this.GetViewCommands(obj, out commandIds, out beginGroupIds))
			{
				NCommand viewCommand = new NCommand();
				viewCommand.Properties.Text = "View";
				// View gets the separator only when Format was absent, e.g. for a library
				// document, where GetFormatCommands returns false.
				if (separatorAdded == false)
				{
					viewCommand.Properties.BeginGroup = true;
					separatorAdded = true;
				}

				this.AddCommandsToCommandCollection(viewCommand.Commands, commandIds, beginGroupIds);
				menu.Commands.Add(viewCommand);
			}
			// the action commands are only available for certain objects
			if (this.GetActionCommands(obj, out commandIds, out beginGroupIds))
			{
				NCommand actionCommand = new NCommand();
				actionCommand.Properties.Text = "Action";
				// Action takes the separator only if neither Format nor View placed one, which in
				// this class cannot happen because GetViewCommands always returns true; a subclass
				// that overrides it can change that.
				if (separatorAdded == false)
				{
					actionCommand.Properties.BeginGroup = true;
					separatorAdded = true;
				}

				this.AddCommandsToCommandCollection(actionCommand.Commands, commandIds, beginGroupIds);
				menu.Commands.Add(actionCommand);
			}
		}
		/// <summary>
		/// Appends the object's own verb commands after a separator; objects that are not
		/// INContextMenuEditable, or have a null or empty verb list, add nothing.
		/// </summary>
		protected virtual void	AddVerbs(Object obj, NContextMenu menu)
		{
			// check if we have to add verbs
			INContextMenuEditable editable = obj as INContextMenuEditable;
			if (editable == null)
				return;
			// The verbs list comes from the object itself, so setting BeginGroup on its first
			// entry changes that verb command in place and the flag stays on it after the menu is
			// built.
			ArrayList verbs = editable.Verbs;
			if (verbs == null || verbs.Count == 0)
				return;

			// set the begin group to true for the first verb in the list
			(verbs[0] as NCommand).Properties.BeginGroup = true;

			// Verbs are added in list order, after everything else in the menu.
			for (int i = 0; i < verbs.Count; i++)
				menu.Commands.Add(verbs[i] as NCommand);
		}

		/// <summary>
		/// Ids are stored as boxed DiagramCommand values; AddCommandsToCommandCollection unboxes
		/// them as DiagramCommand and matches begin-group entries by Equals, so both lists must
		/// hold that same type.
		/// </summary>
		protected virtual bool GetEditCommands(Object obj, out ArrayList commandIds, out ArrayList beginGroupIds)
		{
			commandIds		= new ArrayList();
			beginGroupIds	= new ArrayList();

			// For a drawing document the list is SelectAll, SelectAll1DShapes, SelectAll2DShapes,
			// Paste, with separators before SelectAll and Paste, giving two groups of three and
			// one.
			if (obj is NDrawingDocument)
			{
				commandIds.Add(DiagramCommand.SelectAll);
				commandIds.Add(DiagramCommand.SelectAll1DShapes);
				commandIds.Add(DiagramCommand.SelectAll2DShapes);
				commandIds.Add(DiagramCommand.Paste);
				beginGroupIds.Add(DiagramCommand.SelectAll);
				beginGroupIds.Add(DiagramCommand.Paste);

				return true;
			}
			else if (obj is NLibraryDocument )
			{
				commandIds.Add(DiagramCommand.Paste);
				beginGroupIds.Add(DiagramCommand.Paste);

				return true;
			}
			else
			{
				// Any other object, including shapes, gets the clipboard commands plus Delete, all
				// in one group that starts with a separator before Cut.
				commandIds.Add(DiagramCommand.Cut);
				commandIds.Add(DiagramCommand.Copy);
				commandIds.Add(DiagramCommand.Paste);
				commandIds.Add(DiagramCommand.Delete);
				beginGroupIds.Add(DiagramCommand.Cut);
				return true;
			}
		}
		/// <summary>
		/// Returns false with both lists left null for library items, so callers must test the
		/// result before touching the lists.
		/// </summary>
		protected virtual bool GetFormatCommands(Object obj, out ArrayList commandIds, out ArrayList beginGroupIds)
		{
			commandIds		= null;
			beginGroupIds	= null;

			// templates are not formattabble, no formatting on a whole document
			if (obj is NLibraryDocument || obj is NMaster)
				return false;

			// From here on the lists are always created, even if no interface check below adds
			// anything to them.
			commandIds		= new ArrayList();
			beginGroupIds	= new ArrayList();

			// these commands are generic and can be applied to all items
			if (obj is INStyleable)
			{
				commandIds.Add(DiagramCommand.ChangeFillStyle);
				commandIds.Add(DiagramCommand.ChangeStrokeStyle);
				commandIds.Add(DiagramCommand.ChangeShadowStyle);
				commandIds.Add(DiagramCommand.ChangeTextStyle);
				commandIds.Add(DiagramCommand.ChangeStartArrowheadStyle);
				commandIds.Add(DiagramCommand.ChangeEndArrowheadStyle);
				commandIds.Add(DiagramCommand.ChangeBridgeStyle);
				commandIds.Add(DiagramCommand.ChangeInteractivityStyle);
			}
			if (obj is NShape)
				commandIds.Add(DiagramCommand.ChangeInteractionStyle);
			if (obj is INDiagramElement)
				commandIds.Add(DiagramCommand.ChangeProtection);

			// Begin-group ids are listed whether or not their command was added; they only take
			// effect on commands that are present, so e.g. an INStyleable object gets its eight
			// style commands split into groups of four, two and two.
			beginGroupIds.Add(DiagramCommand.ChangeStartArrowheadStyle);
			beginGroupIds.Add(DiagramCommand.ChangeInteractivityStyle);
			beginGroupIds.Add(DiagramCommand.ChangeInteractionStyle);
			beginGroupIds.Add(DiagramCommand.ChangeProtection);

			// An object implementing none of the three checked interfaces ends with an empty list,
			// and false here means no Format submenu is shown.
			return commandIds.Count != 0;
		}
		/// <summary>
		/// Always returns true, so every context menu built by this class has a View submenu.
		/// </summary>
		protected virtual bool GetViewCommands(Object obj, out ArrayList commandIds, out ArrayList beginGroupIds)
		{
			commandIds		= new ArrayList();
			beginGroupIds	= new ArrayList();

			// Library items get the five view-style commands as a single group with no separators.
			if (obj is NLibraryDocument || obj is NMaster)
			{
				// library
				commandIds.Add(DiagramCommand.LibraryViewStyleIconsAndDetails);
				commandIds.Add(DiagramCommand.LibraryViewStyleIconsAndNames);
				commandIds.Add(DiagramCommand.LibraryViewStyleIconsOnly);
				commandIds.Add(DiagramCommand.LibraryViewStyleList);
				commandIds.Add(DiagramCommand.LibraryViewStyleThumbnails);
			}
			else
			{
				// The other fifteen ids form four groups, since separators fall before
				// ChangeGridStyle, ZoomIn and ToggleSnapToGrid: seven toggles, grid style and
				// layout, the two zooms, then four snap toggles.
				commandIds.Add(DiagramCommand.ToggleGrid);
				commandIds.Add(DiagramCommand.ToggleRulers);
				commandIds.Add(DiagramCommand.ToggleStatusbar);
				commandIds.Add(DiagramCommand.ToggleGuidelines);
				commandIds.Add(DiagramCommand.TogglePortsCommand);
				commandIds.Add(DiagramCommand.ToggleArrowheads);
				commandIds.Add(DiagramCommand.ToggleShadows);

				commandIds.Add(DiagramCommand.ChangeGridStyle);
				commandIds.Add(DiagramCommand.ChangeViewLayout);

				commandIds.Add(DiagramCommand.ZoomIn);
				commandIds.Add(DiagramCommand.ZoomOut);

				commandIds.Add(DiagramCommand.ToggleSnapToGrid);
				commandIds.Add(DiagramCommand.ToggleSnapToRulers);
				commandIds.Add(DiagramCommand.ToggleSnapToGuidelines);
				commandIds.Add(DiagramCommand.ToggleSnapRotation);

				beginGroupIds.Add(DiagramCommand.ChangeGridStyle);
				beginGroupIds.Add(DiagramCommand.ZoomIn);
				beginGroupIds.Add(DiagramCommand.ToggleSnapToGrid);
			}

			return true;
		}
		/// <summary>
		/// Like GetFormatCommands, returns false with null lists for library items.
		/// </summary>
		protected virtual bool GetActionCommands(Object obj, out ArrayList commandIds, out ArrayList beginGroupIds)
		{
			commandIds		= null;
			beginGroupIds	= null;

			// templates have no actions
			if (obj is NLibraryDocument || obj is NMaster)
				return false;

			commandIds		= new ArrayList();
			beginGroupIds	= new ArrayList();

			// these commands are generic and can be applied to all items
			if (obj is INTransformable)
			{
				commandIds.Add(DiagramCommand.FlipHorizontal);
				commandIds.Add(DiagramCommand.FlipVertical);
				commandIds.Add(DiagramCommand.RotateLeft);
				commandIds.Add(DiagramCommand.RotateRight);
			}
			// Each block that adds commands also marks its first command as beginning a group, so
			// z-order and grouping commands are set apart from the flip and rotate commands.
			if (obj is INZOrderable)
			{
				beginGroupIds.Add(DiagramCommand.BringToFront);
				commandIds.Add(DiagramCommand.BringToFront);
				commandIds.Add(DiagramCommand.SendToBack);
				commandIds.Add(DiagramCommand.BringForward);
				commandIds.Add(DiagramCommand.SendBackward);
			}
			// Grouping and composition commands are offered only when the object is an NModel.
			if (obj is NModel)
			{
				beginGroupIds.Add(DiagramCommand.Group);
				commandIds.Add(DiagramCommand.Group);
				commandIds.Add(DiagramCommand.Ungroup);
				commandIds.Add(DiagramCommand.Compose);
				commandIds.Add(DiagramCommand.Decompose);
			}

			// An object that is neither transformable, z-orderable nor a model gets no Action
			// submenu.
			return commandIds.Count != 0;
		}
		/// <summary>
		/// Walks the ids in order and appends a command for each one the manager knows, with
		/// BeginGroup taken from the second list.
		/// </summary>
		protected virtual void	AddCommandsToCommandCollection(NCommandCollection collection, ArrayList commandIds, ArrayList beginGroupIds)
		{
			for (int i = 0; i < commandIds.Count; i++)
			{
				// Unboxing requires each entry to be a boxed DiagramCommand (or its underlying
				// int); any other type throws here.
				DiagramCommand diagramCommand = (DiagramCommand)commandIds[i];

				// Contains compares with Equals, so a begin-group entry matches only if it was
				// boxed as the same type as the id, here DiagramCommand.
				NCommand command = this.CreateCommand((int)diagramCommand, beginGroupIds.Contains(diagramCommand));

				// Ids without a context are dropped silently; a separator meant for a dropped
				// command is lost rather than moved to the next one.
				if (command != null)
					collection.Add(command);
			}
		}
		#endregion
	}
	#endregion

	#region NDiagramMainMenuBuilder

	/// <summary>
	/// Provides an algorithm for creating a main menu for the NDiagramControl.
	/// This builder will create a default main menu if no setting was changed in it.
	/// You can change what commands the main menu root menu will have.
	/// You can change the commands of the child menus of the main menu.
	/// You can add new commands to all command categories.
	/// </summary>
	public class NDiagramMainMenuBuilder : NCommandBuilder
	{
		#region Fields

		/// <summary>
		/// Each of these lists holds the ordered command ids of one top-level menu; all are
		/// replaced by Reset and read by BuildMainMenu.
		/// </summary>
		internal ArrayList m_FileCommandIds;
		internal ArrayList m_EditCommandIds;
		internal ArrayList m_ViewCommandIds;
		internal ArrayList m_InsertCommandIds;
		internal ArrayList m_FormatCommandIds;
		internal ArrayList m_LayoutCommandIds;
		internal ArrayList m_ActionCommandIds;
		internal ArrayList m_ToolsCommandIds;
		internal ArrayList m_HelpCommandIds;
		/// <summary>
		/// One list shared by all menus: an id listed here starts a group wherever it appears, in
		/// any menu.
		/// </summary>
		internal ArrayList m_BeginGroupCommandIds;

		#endregion

		#region Constructors

		public NDiagramMainMenuBuilder()
		{
			// Reset creates every list, so the fields are never null after construction.
			Reset();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Specifies what commands the File Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] FileCommandIds
		{
			get
			{
				return (int[])m_FileCommandIds.ToArray(typeof(int));
			}
			set
			{
				// A null value throws, but an empty array is accepted and leaves the File menu
				// with no items.
				if (value == null) throw new ArgumentNullException();

				// The list is cleared and refilled from the array's elements, so changing the
				// caller's array afterwards does not change the menu; the other setters below work
				// the same way.
				m_FileCommandIds.Clear();
				m_FileCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Edit Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] EditCommandIds
		{
			get
			{
				return (int[])m_EditCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_EditCommandIds.Clear();
				m_EditCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the View Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] ViewCommandIds
		{
			get
			{
				return (int[])m_ViewCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_ViewCommandIds.Clear();
				m_ViewCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Insert Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] InsertCommandIds
		{
			get
			{
				return (int[])m_InsertCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_InsertCommandIds.Clear();
				m_InsertCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Format Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] FormatCommandIds
		{
			get
			{
				return (int[])m_FormatCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_FormatCommandIds.Clear();
				m_FormatCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Action Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] ActionCommandIds
		{
			get
			{
				return (int[])m_ActionCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_ActionCommandIds.Clear();
				m_ActionCommandIds.AddRange(value);
			}
		}


		/// <summary>
		/// Specifies what commands the Layout Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] LayoutCommandIds
		{
			get
			{
				return (int[])m_LayoutCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_LayoutCommandIds.Clear();
				m_LayoutCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Tools Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] ToolsCommandIds
		{
			get
			{
				return (int[])m_ToolsCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_ToolsCommandIds.Clear();
				m_ToolsCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// Specifies what commands the Help Menu will have when the NDiagramMainMenuBuilder builds a main menu.
		/// </summary>
		public int[] HelpCommandIds
		{
			get
			{
				return (int[])m_HelpCommandIds.ToArray(typeof(int));
			}
			set
			{
				if (value == null) throw new ArgumentNullException();

				m_HelpCommandIds.Clear();
				m_HelpCommandIds.AddRange(value);
			}
		}

		/// <summary>
		/// This property specifies the ids of all menu commands that would have the BeginGroup 
		/// property set to true when the builder builds a main menu.
		/// </summary>
		public int[] BeginGroupCommandIds
		{
			get
			{
				return (int[])m_BeginGroupCommandIds.ToArray(typeof(int));
			}
			set
			{
				// Values come in as int and are stored as boxed ints, which is the type
				// BuildMainMenu looks up in this list.
				if (value == null) throw new ArgumentNullException();

				m_BeginGroupCommandIds.Clear();
				m_BeginGroupCommandIds.AddRange(value);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Builds a new menu bar with all nine top-level menus, each filled from its id list; the
		/// bar cannot be hidden or deleted by the user.
		/// </summary>
		public virtual NMenuBar	BuildMainMenu()
		{
			NMenuBar menuBar = new NMenuBar();

			menuBar.Text = "Main Menu";
			menuBar.AllowHide		= false;
			menuBar.AllowDelete		= false;

			// These two arrays are parallel, so the text at each index names the list at the same
			// index; note that Action comes before Layout here, unlike the field order.
			String[]				menuTexts	= new String[]{"File", "Edit", "View", "Insert", "Format", "Action", "Layout", "Tools", "Help"};
			ArrayList[]			menuCommands= new ArrayList[]{m_FileCommandIds, m_EditCommandIds, m_ViewCommandIds, m_InsertCommandIds, m_FormatCommandIds, m_ActionCommandIds, m_LayoutCommandIds, m_ToolsCommandIds, m_HelpCommandIds};

			// All nine menus are added even if their list is empty, in which case the menu has no
			// items.
			for (int i = 0; i < menuCommands.Length; i++)
			{
				NCommand menuCommand = new NCommand();
				menuCommand.Properties.Text = menuTexts[i];

				ArrayList arrayCmdIds = menuCommands[i];

				for (int j = 0; j < arrayCmdIds.Count; j++)
				{
					// Entries may be boxed ints from the setters or boxed DiagramCommand values
					// from Reset; unboxing to int accepts both because the enum's underlying type
					// is int.
					int commandId = (int)arrayCmdIds[j];

					// The lookup boxes commandId as int, so it only matches begin-group entries
					// stored as int, which is why Reset casts each of those ids to int.
					NCommand command = this.CreateCommand(commandId, m_BeginGroupCommandIds.Contains(commandId));

					if (command != null)
						menuCommand.Commands.Add(command);
				}
				
				// The top-level command is added even when none of its ids resolved to a command.
				menuBar.Commands.Add(menuCommand);
			}

			return menuBar;
		}
		/// <summary>
		/// Replaces every list with a new one holding the default layout, so any earlier changes
		/// made through the properties are discarded.
		/// </summary>
		public virtual void Reset()
		{
			// The begin-group defaults cover several menus: for instance Delete and
			// SelectAll2DShapes split the Edit menu into Undo through Paste, then Delete with the
			// two select commands before SelectAll2DShapes, then SelectAll2DShapes alone.
			m_BeginGroupCommandIds = new ArrayList();
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ImageExport);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Exit);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Delete);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.SelectAll2DShapes);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ToggleRulers);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.TogglePanAndZoom);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ChangeGridStyle);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ZoomIn);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.InsertTemplate);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ChangeFillStyle);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.SubmenuOperations);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.SubmenuAlign);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.EnablePointerTool);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.About);

			// These lists hold boxed DiagramCommand values, unlike the begin-group list, which
			// holds ints; BuildMainMenu handles both.
			m_FileCommandIds = new ArrayList();
			m_EditCommandIds = new ArrayList();
			m_ViewCommandIds = new ArrayList();
			m_InsertCommandIds = new ArrayList();
			m_FormatCommandIds = new ArrayList();
			m_ActionCommandIds = new ArrayList();
			m_LayoutCommandIds = new ArrayList();
			m_ToolsCommandIds = new ArrayList();
			m_HelpCommandIds = new ArrayList();

			// these are file commands
			m_FileCommandIds.Add(DiagramCommand.NewDrawing);
			m_FileCommandIds.Add(DiagramCommand.OpenDrawing);
			m_FileCommandIds.Add(DiagramCommand.SaveDrawing);
			m_FileCommandIds.Add(DiagramCommand.ImageExport);
			m_FileCommandIds.Add(DiagramCommand.PageSetup);
			m_FileCommandIds.Add(DiagramCommand.PrintPreview);
			m_FileCommandIds.Add(DiagramCommand.Print);
			m_FileCommandIds.Add(DiagramCommand.Exit);

			// these are edit commands
			m_EditCommandIds.Add(DiagramCommand.Undo);
			m_EditCommandIds.Add(DiagramCommand.Redo);
			m_EditCommandIds.Add(DiagramCommand.Cut);
			m_EditCommandIds.Add(DiagramCommand.Copy);
			m_EditCommandIds.Add(DiagramCommand.Paste);
			m_EditCommandIds.Add(DiagramCommand.Delete);
			m_EditCommandIds.Add(DiagramCommand.SelectAll);
			m_EditCommandIds.Add(DiagramCommand.SelectAll1DShapes);
			m_EditCommandIds.Add(DiagramCommand.SelectAll2DShapes);

			// these are view commands
			m_ViewCommandIds.Add(DiagramCommand.ToggleRulers);
			m_ViewCommandIds.Add(DiagramCommand.ToggleGrid);
			m_ViewCommandIds.Add(DiagramCommand.ToggleGuidelines);
			m_ViewCommandIds.Add(DiagramCommand.TogglePortsCommand);
			m_ViewCommandIds.Add(DiagramCommand.ToggleShadows);
			m_ViewCommandIds.Add(DiagramCommand.ToggleArrowheads);
			m_ViewCommandIds.Add(DiagramCommand.ToggleStatusbar);
			m_ViewCommandIds.Add(DiagramCommand.ToggleLibraryBrowser);
			m_ViewCommandIds.Add(DiagramCommand.TogglePropertyBrowser);
			m_ViewCommandIds.Add(DiagramCommand.TogglePanAndZoom);
			m_ViewCommandIds.Add(DiagramCommand.ChangeGridStyle);
			m_ViewCommandIds.Add(DiagramCommand.ChangeViewLayout);
			m_ViewCommandIds.Add(DiagramCommand.ZoomIn);
			m_ViewCommandIds.Add(DiagramCommand.ZoomOut);
			m_ViewCommandIds.Add(DiagramCommand.ZoomPercent);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToGrid);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToRulers);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToGuidelines);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapRotation);

			// these are insert commands
			m_InsertCommandIds.Add(DiagramCommand.InsertTemplate);

			// these are format commands
			m_FormatCommandIds.Add(DiagramCommand.ChangeFillStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeStrokeStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeShadowStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeTextStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeStartArrowheadStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeEndArrowheadStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeBridgeStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeInteractivityStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeProtection);
			m_FormatCommandIds.Add(DiagramCommand.ChangeInteractionStyle);

			// these are action commands
			m_ActionCommandIds.Add(DiagramCommand.SubmenuOperations);
			// Most Action and Layout defaults are submenu ids, so these menus hold nested menus
			// rather than single commands.
			m_ActionCommandIds.Add(DiagramCommand.SubmenuGrouping);
			m_ActionCommandIds.Add(DiagramCommand.SubmenuComposition);
			m_ActionCommandIds.Add(DiagramCommand.SubmenuOrder);
			m_ActionCommandIds.Add(DiagramCommand.SubmenuRotateOrFlip);
			m_ActionCommandIds.Add(DiagramCommand.SubmenuNudge);

			// these are layout commands
			m_LayoutCommandIds.Add(DiagramCommand.SubmenuAlign);
			m_LayoutCommandIds.Add(DiagramCommand.SubmenuSize);
			m_LayoutCommandIds.Add(DiagramCommand.SubmenuCenter);
			m_LayoutCommandIds.Add(DiagramCommand.SubmenuSpacing);
			m_LayoutCommandIds.Add(DiagramCommand.ShowTreeLayoutDialog);
			m_LayoutCommandIds.Add(DiagramCommand.ShowForceDirectedLayoutDialog);
			m_LayoutCommandIds.Add(DiagramCommand.ShowTableLayoutDialog);

			// these are tools commands
			m_ToolsCommandIds.Add(DiagramCommand.EnablePointerTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateRectangleTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateEllipseTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateLineTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateEllipticalArcTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateCircularArcTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreatePolylineTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreatePolygonTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateClosedCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateBezierCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateTextTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnablePanTool);
			// With EnablePointerTool marking the start of a group, the Tools menu opens with a
			// separator, and the tool commands plus Customize and Options then form one block.
			m_ToolsCommandIds.Add(DiagramCommand.Customize);
			m_ToolsCommandIds.Add(DiagramCommand.Options);

			// these are help commands
			m_HelpCommandIds.Add(DiagramCommand.About);
		}

		#endregion
	}
	#endregion
}
