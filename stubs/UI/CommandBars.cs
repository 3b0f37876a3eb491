// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the skin designer (part 006) calls: the command bars manager, its menu bar
// and toolbars, commands with their properties, shortcuts, context menus and the option button.
// Command bars are WinForms ToolStrips: each command becomes a ToolStrip item (a menu item with
// its shortcut inside menus); a click or a shortcut raises the manager's CommandClicked.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Classes;

namespace Nevron.UI.WinForm.Controls
{
	#region Enums
	public enum CommandStyle
	{
		ImageAndText,
		List,
		DropDown
	}

	public enum BackgroundType
	{
		Custom,
		Gradient
	}

	/// <summary>
	/// When a command with sub commands shows its drop-down arrow.
	/// </summary>
	public enum ShowArrowStyle
	{
		Normal,
		WhenAvailable,
		/// <summary>
		/// A split button: the button runs the command, the arrow drops its list.
		/// </summary>
		DropDownSplit
	}
	#endregion

	#region NShortcut
	/// <summary>
	/// A key with its modifiers.
	/// </summary>
	public class NShortcut
	{
		public NShortcut(Keys key, Keys modifiers)
		{
			m_Keys = key | modifiers;
		}

		/// <summary>
		/// The key and modifiers as one Keys value.
		/// </summary>
		public Keys Keys
		{
			get
			{
				return m_Keys;
			}
		}

		private Keys m_Keys;
	}
	#endregion

	#region Command Events
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(NCommand command)
		{
			m_Command = command;
		}

		public NCommand Command
		{
			get
			{
				return m_Command;
			}
		}

		private NCommand m_Command;
	}
	#endregion

	#region NCommand
	/// <summary>
	/// A command of a menu, toolbar or context menu; sub commands make a drop-down.
	/// </summary>
	[ToolboxItem(false)]
	public partial class NCommand : Component
	{
		public NCommand()
		{
			m_Commands = new NCommandCollection();
			m_Properties = new NCommandProperties();
		}

		/// <summary>
		/// Makes the ToolStrip item of this command, its sub commands as menu items below it.
		/// A click on an item without sub commands goes to the manager, if there is one.
		/// </summary>
		internal ToolStripItem CreateItem(bool topLevel, bool menuBar, NCommandBarsManager manager)
		{
			ToolStripItem item = CreateContextItem(topLevel);
			if(item != null)
				return item;
			if(!topLevel)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				if(m_Properties.Shortcut != null)
					menuItem.ShortcutKeys = m_Properties.Shortcut.Keys;
				menuItem.Checked = m_Checked;
				AddMenuItems(menuItem.DropDownItems, m_Commands, manager);
				item = menuItem;
			}
			else if(m_Commands.Count > 0 && m_Context != null && !menuBar)
			{
				// A context with sub contexts on a toolbar: the button runs it, the arrow drops the list
				// (kept out of the overflow, where Mono does not drop it).
				ToolStripSplitButton split = new ToolStripSplitButton();
				split.Overflow = ToolStripItemOverflow.Never;
				AddMenuItems(split.DropDownItems, m_Commands, manager);
				split.ButtonClick += delegate { OnClick(manager); };
				item = split;
			}
			else if(m_Commands.Count > 0)
			{
				ToolStripDropDownButton button = new ToolStripDropDownButton();
				button.ShowDropDownArrow = !menuBar;
				AddMenuItems(button.DropDownItems, m_Commands, manager);
				item = button;
			}
			else
			{
				ToolStripButton button = new ToolStripButton();
				button.Checked = m_Checked;
				item = button;
			}

			item.Text = m_Properties.Text;
			item.Image = m_Properties.ImageInfo.Image;
			item.Tag = this;
			if(m_Commands.Count == 0)
				item.Click += delegate { OnClick(manager); };
			m_Items.Add(item);
			return item;
		}

		/// <summary>
		/// Adds the menu items of the commands, with a separator before each that begins a group.
		/// </summary>
		internal static void AddMenuItems(ToolStripItemCollection items, NCommandCollection commands, NCommandBarsManager manager)
		{
			foreach(NCommand command in commands)
			{
				if(command.Properties.BeginGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				items.Add(command.CreateItem(false, false, manager));
			}
		}

		public NCommandCollection Commands
		{
			get
			{
				return m_Commands;
			}
		}

		public NCommandProperties Properties
		{
			get
			{
				return m_Properties;
			}
		}

		/// <summary>
		/// The check mark, also shown on the items already made.
		/// </summary>
		public bool Checked
		{
			get
			{
				return m_Checked;
			}
			set
			{
				m_Checked = value;
				foreach(ToolStripItem item in m_Items)
				{
					if(item is ToolStripMenuItem)
						((ToolStripMenuItem)item).Checked = value;
					else if(item is ToolStripButton)
						((ToolStripButton)item).Checked = value;
				}
			}
		}

		private NCommandCollection m_Commands;
		private NCommandProperties m_Properties;
		private bool m_Checked;
		internal ArrayList m_Items = new ArrayList();
	}

	/// <summary>
	/// The commands of a bar, menu or command.
	/// </summary>
	public class NCommandCollection : CollectionBase
	{
		public int Add(NCommand command)
		{
			if(command == null)
				return -1;
			return List.Add(command);
		}

		public void AddRange(NCommand[] commands)
		{
			foreach(NCommand command in commands)
				List.Add(command);
		}
	}
	#endregion

	#region Toolbars
	/// <summary>
	/// A bar of commands; its items are made when its handle is created, after every property
	/// of its commands is set.
	/// </summary>
	[ToolboxItem(false)]
	public class NToolbar : ToolStrip
	{
		public NToolbar()
		{
			m_Commands = new NCommandCollection();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			BuildItems();
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// Makes one item for each command.
		/// </summary>
		internal void BuildItems()
		{
			Items.Clear();
			foreach(NCommand command in m_Commands)
			{
				if(command.Properties.BeginGroup && Items.Count > 0)
					Items.Add(new ToolStripSeparator());
				Items.Add(command.CreateItem(true, this is NMenuBar, m_Manager));
			}
		}

		public NCommandCollection Commands
		{
			get
			{
				return m_Commands;
			}
		}

		public CommandStyle DefaultCommandStyle
		{
			get
			{
				return m_Style;
			}
			set
			{
				m_Style = value;
			}
		}

		private NCommandCollection m_Commands;
		private CommandStyle m_Style;
		internal NCommandBarsManager m_Manager;
	}

	/// <summary>
	/// A toolbar the manager places in its row of the parent control.
	/// </summary>
	[ToolboxItem(false)]
	public partial class NDockingToolbar : NToolbar
	{
		public Point DefaultLocation
		{
			get
			{
				return m_DefaultLocation;
			}
			set
			{
				m_DefaultLocation = value;
			}
		}

		public int RowIndex
		{
			get
			{
				return m_RowIndex;
			}
			set
			{
				m_RowIndex = value;
			}
		}

		public int PrefferedRowIndex
		{
			get
			{
				return m_PrefferedRowIndex;
			}
			set
			{
				m_PrefferedRowIndex = value;
			}
		}

		public bool ShowTooltips
		{
			get
			{
				return ShowItemToolTips;
			}
			set
			{
				ShowItemToolTips = value;
			}
		}

		private Point m_DefaultLocation;
		private int m_RowIndex;
		private int m_PrefferedRowIndex;
	}

	/// <summary>
	/// The main menu: its top commands open their sub commands as menus.
	/// </summary>
	[ToolboxItem(false)]
	public class NMenuBar : NDockingToolbar
	{
		public NMenuBar()
		{
			GripStyle = ToolStripGripStyle.Hidden;
		}

		public bool AutoDropDownDelay
		{
			get
			{
				return m_AutoDropDownDelay;
			}
			set
			{
				m_AutoDropDownDelay = value;
			}
		}

		public BackgroundType BackgroundType
		{
			get
			{
				return m_BackgroundType;
			}
			set
			{
				m_BackgroundType = value;
			}
		}

		public bool HasPendantCommand
		{
			get
			{
				return m_HasPendantCommand;
			}
			set
			{
				m_HasPendantCommand = value;
			}
		}

		private bool m_AutoDropDownDelay;
		private BackgroundType m_BackgroundType;
		private bool m_HasPendantCommand;
	}

	/// <summary>
	/// The toolbars of a manager; an added toolbar joins the parent control unless the manager
	/// is being initialized.
	/// </summary>
	public class NToolbarCollection : CollectionBase
	{
		internal NToolbarCollection(NCommandBarsManager manager)
		{
			m_Manager = manager;
		}

		public int Add(NDockingToolbar toolbar)
		{
			return List.Add(toolbar);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((NToolbar)value).m_Manager = m_Manager;
			m_Manager.AttachToolbars();
		}

		private NCommandBarsManager m_Manager;
	}
	#endregion

	#region NCommandBarsManager
	/// <summary>
	/// Places its toolbars in the parent control, top rows first, and raises CommandClicked when
	/// a command is clicked or its shortcut is pressed.
	/// </summary>
	public partial class NCommandBarsManager : Component, ISupportInitialize
	{
		public NCommandBarsManager()
		{
			m_Toolbars = new NToolbarCollection(this);
			m_Palette = new NPalette();
		}

		public NCommandBarsManager(IContainer container) : this()
		{
			container.Add(this);
		}

		#region ISupportInitialize
		public void BeginInit()
		{
			m_Initializing = true;
		}

		public void EndInit()
		{
			m_Initializing = false;
			AttachToolbars();
		}
		#endregion

		/// <summary>
		/// Adds the toolbars not yet placed to the parent control. Controls added last dock first,
		/// so the rows are added from the last to the first.
		/// </summary>
		internal void AttachToolbars()
		{
			if(m_Initializing || m_ParentControl == null)
				return;

			ArrayList bars = new ArrayList(m_Toolbars);
			bars.Sort(new RowComparer());
			foreach(NDockingToolbar bar in bars)
			{
				if(bar.Parent != m_ParentControl)
					m_ParentControl.Controls.Add(bar);
			}
		}

		/// <summary>
		/// Raises CommandClicked.
		/// </summary>
		protected internal virtual void OnCommandClicked(CommandEventArgs e)
		{
			if(CommandClicked != null)
				CommandClicked(this, e);
		}

		public event CommandEventHandler CommandClicked;

		public Control ParentControl
		{
			get
			{
				return m_ParentControl;
			}
			set
			{
				m_ParentControl = value;
				AttachToolbars();
			}
		}

		public NToolbarCollection Toolbars
		{
			get
			{
				return m_Toolbars;
			}
		}

		public bool EnableSkinning
		{
			get
			{
				return m_EnableSkinning;
			}
			set
			{
				m_EnableSkinning = value;
			}
		}

		public NPalette Palette
		{
			get
			{
				return m_Palette;
			}
		}

		/// <summary>
		/// Orders toolbars by falling row index.
		/// </summary>
		private class RowComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((NDockingToolbar)y).RowIndex.CompareTo(((NDockingToolbar)x).RowIndex);
			}
		}

		private Control m_ParentControl;
		private NToolbarCollection m_Toolbars;
		private NPalette m_Palette;
		private bool m_EnableSkinning = true;
		private bool m_Initializing;
	}
	#endregion

	#region NContextMenu
	/// <summary>
	/// A popup menu of commands. A menu disposed while it is shown is disposed when it closes.
	/// </summary>
	[ToolboxItem(false)]
	public partial class NContextMenu : Component
	{
		public NContextMenu()
		{
			m_Commands = new NCommandCollection();
		}

		/// <summary>
		/// Shows the menu at a screen point.
		/// </summary>
		public void Show(Point screenPoint)
		{
			m_Strip = new ContextMenuStrip();
			NCommand.AddMenuItems(m_Strip.Items, m_Commands, null);
			m_Strip.Closed += delegate(object sender, ToolStripDropDownClosedEventArgs e)
			{
				if(m_Disposed)
					((ContextMenuStrip)sender).BeginInvoke(new MethodInvoker(((ContextMenuStrip)sender).Dispose));
			};
			m_Strip.Show(screenPoint);
		}

		protected override void Dispose(bool disposing)
		{
			m_Disposed = true;
			if(disposing && m_Strip != null && !m_Strip.Visible)
				m_Strip.Dispose();
			base.Dispose(disposing);
		}

		public NCommandCollection Commands
		{
			get
			{
				return m_Commands;
			}
		}

		private NCommandCollection m_Commands;
		private ContextMenuStrip m_Strip;
		private bool m_Disposed;
	}
	#endregion

	#region NOptionButton
	/// <summary>
	/// A button with an arrow part on its right that drops down its commands.
	/// </summary>
	[ToolboxItem(false)]
	public class NOptionButton : NButton
	{
		public NOptionButton()
		{
			m_Commands = new NCommandCollection();
			m_Menu = new ContextMenuStrip();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if(e.Button != MouseButtons.Left || e.X < Width - m_ArrowWidth)
				return;

			m_Menu.Items.Clear();
			NCommand.AddMenuItems(m_Menu.Items, m_Commands, null);
			m_Menu.Show(this, new Point(0, Height));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int x = Width - m_ArrowWidth;
			int y = Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
			e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(x + 3, y - 2), new Point(x + m_ArrowWidth - 3, y - 2), new Point(x + m_ArrowWidth / 2, y + 2) });
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				m_Menu.Dispose();
			base.Dispose(disposing);
		}

		public NCommandCollection Commands
		{
			get
			{
				return m_Commands;
			}
		}

		public int ArrowWidth
		{
			get
			{
				return m_ArrowWidth;
			}
			set
			{
				m_ArrowWidth = value;
				Invalidate();
			}
		}

		private NCommandCollection m_Commands;
		private ContextMenuStrip m_Menu;
		private int m_ArrowWidth = 14;
	}
	#endregion
}

namespace Nevron.UI.WinForm.Classes
{
	using Nevron.UI.WinForm.Controls;

	#region NCommandProperties
	/// <summary>
	/// What a command shows and its id.
	/// </summary>
	public partial class NCommandProperties
	{
		public NCommandProperties()
		{
			m_ImageInfo = new NImageInfo();
		}

		public int ID { get; set; }
		public string Text { get; set; }
		public NShortcut Shortcut { get; set; }
		public bool BeginGroup { get; set; }
		public ShowArrowStyle ShowArrowStyle { get; set; }

		public NImageInfo ImageInfo
		{
			get
			{
				return m_ImageInfo;
			}
		}

		private NImageInfo m_ImageInfo;
	}

	/// <summary>
	/// The image of a command.
	/// </summary>
	public class NImageInfo
	{
		public Image Image { get; set; }
	}
	#endregion
}
