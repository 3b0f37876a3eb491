// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the diagram components (part 004) call on the command bars manager and context
// menus: the contexts and ranges of the manager, the refresh of their items, the hooks through
// which a derived manager runs and updates contexts, and the customize editor, a dialog that
// shows or hides each toolbar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
	#region NCommandBarsManager (contexts)
	public partial class NCommandBarsManager
	{
		/// <summary>
		/// The command contexts of the manager.
		/// </summary>
		public virtual NCommandContextCollection Contexts
		{
			get
			{
				if (m_Contexts == null)
					m_Contexts = new NCommandContextCollection(this);
				return m_Contexts;
			}
		}
		public virtual NRangeCollection Ranges
		{
			get
			{
				if (m_Ranges == null)
					m_Ranges = new NRangeCollection();
				return m_Ranges;
			}
		}

		/// <summary>
		/// Lets OnCommandContextRefreshing update each context, then shows the contexts on their items.
		/// </summary>
		public void Refresh()
		{
			foreach (NCommandContext context in Contexts)
			{
				OnCommandContextRefreshing(new CommandContextEventArgs(context));
				context.UpdateItems();
			}
		}
		/// <summary>
		/// Refreshes the contexts; items are only touched where their state changed.
		/// </summary>
		public void SmartRefresh()
		{
			Refresh();
		}
		/// <summary>
		/// Shows the customize dialog: a check box per toolbar shows or hides it; Close ends it.
		/// </summary>
		public void ShowEditor()
		{
			using (Form form = new Form())
			{
				CheckedListBox list = new CheckedListBox();
				list.CheckOnClick = true;
				list.Dock = DockStyle.Fill;
				foreach (NDockingToolbar toolbar in m_Toolbars)
				{
					if (toolbar.AllowHide)
						list.Items.Add(toolbar, toolbar.Visible);
				}
				list.DisplayMember = "Text";
				list.ItemCheck += delegate(object sender, ItemCheckEventArgs e) { ((NDockingToolbar)list.Items[e.Index]).Visible = e.NewValue == CheckState.Checked; };
				Button close = new Button();
				close.Text = "Close";
				close.DialogResult = DialogResult.Cancel;
				close.Dock = DockStyle.Bottom;
				form.Controls.Add(list);
				form.Controls.Add(close);
				form.CancelButton = close;
				form.Text = "Customize";
				form.ClientSize = new Size(240, 240);
				form.StartPosition = FormStartPosition.CenterParent;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Called when an item made from a context is clicked; true when it was handled.
		/// </summary>
		protected virtual bool OnCommandContextExecuted(CommandContextEventArgs e)
		{
			return false;
		}
		/// <summary>
		/// Called for each context when the manager refreshes, before its items are updated.
		/// </summary>
		protected virtual void OnCommandContextRefreshing(CommandContextEventArgs e)
		{
		}
		internal bool ExecuteContext(NCommandContext context)
		{
			return OnCommandContextExecuted(new CommandContextEventArgs(context));
		}

		private NCommandContextCollection m_Contexts;
		private NRangeCollection m_Ranges;
	}
	#endregion

	#region NContextMenu (manager)
	public partial class NContextMenu
	{
		public NContextMenu(NCommandBarsManager manager) : this()
		{
			m_Manager = manager;
		}

		/// <summary>
		/// Shows the menu at a screen point over a control, its items brought up to date first.
		/// </summary>
		public void Show(Control control, Point screenPoint)
		{
			if (m_Manager != null)
				m_Manager.Refresh();
			Show(screenPoint);
		}

		private NCommandBarsManager m_Manager;
	}
	#endregion

	#region NLoopTracker
	/// <summary>
	/// Counts the mouse tracking loops running, during which the command bars don't refresh;
	/// no control of this stand-in runs one.
	/// </summary>
	public class NLoopTracker
	{
		public static int RunningLoops
		{
			get { return 0; }
		}
	}
	#endregion
}
