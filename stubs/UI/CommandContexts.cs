// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the diagram components (part 004) call: command contexts, which describe a
// command once (id, text, shortcut, image, enabled and checked state) for every menu, toolbar and
// context menu item made from them; their collection and ranges; the combo box and list box
// contexts. A click on an item made from a context, Enter or a pick in a combo context, or a pick
// in a list context's drop-down goes to the manager's OnCommandContextExecuted; Refresh asks
// OnCommandContextRefreshing for each context and brings its items up to date.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Classes;

namespace Nevron.UI.WinForm.Controls
{
	#region NCommandContext
	/// <summary>
	/// A command as the manager knows it; menus and toolbars show it through NCommand.FromContext.
	/// </summary>
	public class NCommandContext
	{
		public NCommandContext()
		{
			m_Properties = new NCommandProperties();
			m_Contexts = new NCommandContextCollection(null);
		}

		public int RangeID { get; set; }
		public string TooltipText { get; set; }
		public NCommandProperties Properties
		{
			get { return m_Properties; }
		}
		/// <summary>
		/// The contexts shown as the sub items of this one.
		/// </summary>
		public NCommandContextCollection Contexts
		{
			get { return m_Contexts; }
		}
		/// <summary>
		/// The manager whose Contexts hold this context.
		/// </summary>
		public NCommandBarsManager Manager
		{
			get { return m_Manager; }
		}

		/// <summary>
		/// The image the properties point to in their image list, or null.
		/// </summary>
		internal Image Image
		{
			get
			{
				ImageList list = m_Properties.ImageList;
				int index = m_Properties.ImageIndex;
				return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
			}
		}
		/// <summary>
		/// Shows the properties on every item made from the context.
		/// </summary>
		internal void UpdateItems()
		{
			Image image = Image;
			foreach (NCommand command in m_Commands)
			{
				command.Checked = m_Properties.Checked;
				foreach (ToolStripItem item in command.m_Items)
				{
					if (item.Enabled != m_Properties.Enabled)
						item.Enabled = m_Properties.Enabled;
					if (image != null && item.Image != image && !(item is ToolStripControlHost))
						item.Image = image;
					item.ToolTipText = TooltipText;
				}
			}
		}

		private NCommandProperties m_Properties;
		private NCommandContextCollection m_Contexts;
		internal NCommandBarsManager m_Manager;
		/// <summary>
		/// The commands made from the context.
		/// </summary>
		internal ArrayList m_Commands = new ArrayList();
	}
	#endregion

	#region NCommandContextCollection
	public class NCommandContextCollection : CollectionBase
	{
		internal NCommandContextCollection(NCommandBarsManager manager)
		{
			m_Manager = manager;
		}

		/// <summary>
		/// When true, a context whose id is taken already is refused.
		/// </summary>
		public bool UniqueIDOnly { get; set; }

		public int Add(NCommandContext context)
		{
			if (UniqueIDOnly && ContextFromID(context.Properties.ID) != null)
				throw new ArgumentException("A context with the id " + context.Properties.ID + " exists already");
			if (m_Manager != null)
				context.m_Manager = m_Manager;
			return List.Add(context);
		}
		/// <summary>
		/// The first context with the id, or null.
		/// </summary>
		public NCommandContext ContextFromID(int id)
		{
			foreach (NCommandContext context in List)
			{
				if (context.Properties.ID == id)
					return context;
			}
			return null;
		}

		private NCommandBarsManager m_Manager;
	}
	#endregion

	#region NRange
	/// <summary>
	/// A named group of contexts (RangeID).
	/// </summary>
	public class NRange
	{
		public int ID { get; set; }
		public string Name { get; set; }
	}
	public class NRangeCollection : CollectionBase
	{
		public int Add(NRange range)
		{
			return List.Add(range);
		}
	}
	#endregion

	#region CommandContextEventArgs
	public class CommandContextEventArgs : EventArgs
	{
		public CommandContextEventArgs(NCommandContext context)
		{
			m_Context = context;
		}
		public NCommandContext Context
		{
			get { return m_Context; }
		}
		private NCommandContext m_Context;
	}
	#endregion

	#region NComboBoxCommandContext
	/// <summary>
	/// A context shown as an editable combo box; Enter or a picked item runs it.
	/// </summary>
	public class NComboBoxCommandContext : NCommandContext
	{
		public NComboBoxCommandContext()
		{
			m_ComboBox = new NComboBox();
			m_ListProperties = new NListProperties();
			m_ComboBox.SelectionChangeCommitted += delegate { BeginExecute(); };
			m_ComboBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
					Execute();
			};
		}

		public NComboBox ComboBox
		{
			get { return m_ComboBox; }
		}
		public ComboBox.ObjectCollection Items
		{
			get { return m_ComboBox.Items; }
		}
		public NListProperties ListProperties
		{
			get { return m_ListProperties; }
		}
		public int PrefferedWidth
		{
			get { return m_ComboBox.Width; }
			set { m_ComboBox.Width = value; }
		}
		public bool Editable
		{
			get { return m_ComboBox.DropDownStyle != ComboBoxStyle.DropDownList; }
			set { m_ComboBox.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}

		/// <summary>
		/// Runs the context once the picked item is the combo's text.
		/// </summary>
		private void BeginExecute()
		{
			if (m_ComboBox.IsHandleCreated)
				m_ComboBox.BeginInvoke(new MethodInvoker(Execute));
			else
				Execute();
		}
		private void Execute()
		{
			if (m_Manager != null)
				m_Manager.ExecuteContext(this);
		}

		private NComboBox m_ComboBox;
		private NListProperties m_ListProperties;
	}
	public class NListProperties
	{
		public bool ColumnOnLeft { get; set; }
	}
	#endregion

	#region NListBoxCommandContext
	/// <summary>
	/// A context shown as a split button: the button runs it, the arrow drops a list made by
	/// PopulateList; picking the n-th item calls OnSelectionCommited(n).
	/// </summary>
	public class NListBoxCommandContext : NCommandContext
	{
		protected virtual void PopulateList(NListBox list)
		{
		}
		protected virtual void OnSelectionCommited(int selectionCount)
		{
		}
		protected virtual string QueryDescription(NListBox list)
		{
			return "";
		}
		protected virtual int QueryListWidth(NListBox list)
		{
			return 100;
		}

		/// <summary>
		/// Fills a drop-down with the list's items, as wide as QueryListWidth says.
		/// </summary>
		internal void FillDropDown(ToolStripDropDownItem owner)
		{
			owner.DropDownItems.Clear();
			using (NListBox list = new NListBox())
			{
				PopulateList(list);
				for (int i = 0; i < list.Items.Count; i++)
				{
					int count = i + 1;
					ToolStripMenuItem item = new ToolStripMenuItem(list.Items[i].Text);
					item.Click += delegate { OnSelectionCommited(count); };
					owner.DropDownItems.Add(item);
				}
				owner.DropDown.MinimumSize = new Size(QueryListWidth(list), 0);
				owner.ToolTipText = QueryDescription(list);
			}
		}
	}
	#endregion

	#region NListBox
	/// <summary>
	/// A list of text items.
	/// </summary>
	[ToolboxItem(false)]
	public class NListBox : Control
	{
		public NListBoxItemCollection Items
		{
			get { return m_Items; }
		}
		private NListBoxItemCollection m_Items = new NListBoxItemCollection();
	}
	/// <summary>
	/// A text item; its image index and selection are not kept, the lists here show text only.
	/// </summary>
	public class NListBoxItem
	{
		public NListBoxItem(int imageIndex, string text) : this(imageIndex, text, false)
		{
		}
		public NListBoxItem(int imageIndex, string text, bool selected)
		{
			Text = text;
		}
		public string Text { get; set; }
		public override string ToString()
		{
			return Text;
		}
	}
	public class NListBoxItemCollection : CollectionBase
	{
		public NListBoxItem this[int index]
		{
			get { return (NListBoxItem)List[index]; }
		}
		public int Add(string text)
		{
			return List.Add(new NListBoxItem(-1, text));
		}
	}
	#endregion

	#region NComboBox
	/// <summary>
	/// A combo box whose items may have images from its image list.
	/// </summary>
	[ToolboxItem(false)]
	public class NComboBox : ComboBox
	{
		public ImageList ImageList { get; set; }
		/// <summary>
		/// Whether the combo or its edit box has the focus, or the user has typed a text not yet run
		/// (under Mono a combo in a toolbar's overflow does not report the focus).
		/// </summary>
		public override bool Focused
		{
			get { return base.Focused || ContainsFocus || m_Typing; }
		}
		protected override void OnTextUpdate(EventArgs e)
		{
			m_Typing = true;
			base.OnTextUpdate(e);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
				m_Typing = false;
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Enter in the edit box is a key down of the combo, before a toolbar's overflow takes it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData != Keys.Enter)
				return base.ProcessCmdKey(ref msg, keyData);
			OnKeyDown(new KeyEventArgs(keyData));
			return true;
		}
		protected override void OnLeave(EventArgs e)
		{
			m_Typing = false;
			base.OnLeave(e);
		}

		private bool m_Typing;
	}
	#endregion

	#region NCommand (contexts)
	public partial class NCommand
	{
		/// <summary>
		/// A command bound to the context, with a sub command for each of its sub contexts.
		/// </summary>
		public static NCommand FromContext(NCommandContext context)
		{
			NCommand command = new NCommand();
			command.m_Context = context;
			command.Properties.ID = context.Properties.ID;
			command.Properties.Text = context.Properties.Text;
			command.Properties.Shortcut = context.Properties.Shortcut;
			command.Properties.ShowArrowStyle = context.Properties.ShowArrowStyle;
			command.Properties.ImageInfo.Image = context.Image;
			command.Checked = context.Properties.Checked;
			foreach (NCommandContext child in context.Contexts)
				command.Commands.Add(FromContext(child));
			context.m_Commands.Add(command);
			return command;
		}

		/// <summary>
		/// The item of a combo context (its combo box on a bar, a menu of its items in a menu) or of a
		/// split list context on a bar; null for the others.
		/// </summary>
		internal ToolStripItem CreateContextItem(bool topLevel)
		{
			ToolStripItem item = null;
			NComboBoxCommandContext combo = m_Context as NComboBoxCommandContext;
			NListBoxCommandContext list = m_Context as NListBoxCommandContext;
			if (combo != null && topLevel)
				item = new ToolStripControlHost(combo.ComboBox);
			else if (combo != null)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(m_Properties.Text, m_Properties.ImageInfo.Image);
				foreach (object option in combo.Items)
				{
					string text = option.ToString();
					menuItem.DropDownItems.Add(text, null, delegate { combo.ComboBox.Text = text; OnClick(null); });
				}
				item = menuItem;
			}
			else if (list != null && topLevel && list.Properties.ShowArrowStyle == ShowArrowStyle.DropDownSplit)
			{
				ToolStripSplitButton button = new ToolStripSplitButton(m_Properties.Text, m_Properties.ImageInfo.Image);
				button.ButtonClick += delegate { OnClick(null); };
				button.DropDownOpening += delegate { list.FillDropDown(button); };
				button.DropDownItems.Add("");
				item = button;
			}
			if (item != null)
				m_Items.Add(item);
			return item;
		}
		/// <summary>
		/// A click runs the context through its manager; a command without one goes to the manager given.
		/// </summary>
		internal void OnClick(NCommandBarsManager manager)
		{
			if (m_Context != null && m_Context.Manager != null)
				m_Context.Manager.ExecuteContext(m_Context);
			else if (manager != null)
				manager.OnCommandClicked(new CommandEventArgs(this));
		}

		internal NCommandContext m_Context;
	}
	#endregion
}

namespace Nevron.UI.WinForm.Classes
{
	#region NCommandProperties (contexts)
	public partial class NCommandProperties
	{
		public System.Windows.Forms.ImageList ImageList { get; set; }
		public int ImageIndex { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Checked { get; set; }
	}
	#endregion
}
