// Stand-in for the diagram engine's editors (Nevron.Editors), not the real one.
// Only the members the diagram layouts and components call: a user control that shows itself in a
// host form with OK, Cancel and Apply buttons (OK applies, then asks the control); a form that edits an object (or a copy of it) in a property
// grid; and the type editors of NPointF, which open that form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Nevron.GraphicsCore;

namespace Nevron.Editors
{
	#region lI1I1IIl1I
	/// <summary>
	/// The buttons of a host form.
	/// </summary>
	[Flags]
	public enum lI1I1IIl1I
	{
		None = 0,
		OK = 1,
		Cancel = 2,
		Apply = 4
	}
	#endregion

	#region NHostableUserControl
	/// <summary>
	/// A user control that can be shown in a host form (NFormSelector).
	/// </summary>
	public class NHostableUserControl : UserControl
	{
		#region Host Form Settings
		public virtual string GetFormTitle()
		{
			return Text;
		}
		public virtual bool GetFormSizable()
		{
			return false;
		}
		public virtual lI1I1IIl1I GetFormButtons()
		{
			return lI1I1IIl1I.OK | lI1I1IIl1I.Cancel;
		}
		/// <summary>
		/// Called when the Apply button of the host form is clicked.
		/// </summary>
		public virtual void OnFormApplyButtonClicked()
		{
		}
		/// <summary>
		/// Called when the OK button of the host form is clicked; false keeps the form open.
		/// </summary>
		public virtual bool OnFormOKButtonClicked()
		{
			return true;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the Apply button of the host form, or null when the control is not hosted.
		/// </summary>
		public Button GetFormApplyButton()
		{
			return m_HostForm == null ? null : m_HostForm.m_ApplyButton;
		}
		/// <summary>
		/// Shows the control in a modal host form and returns how the form was closed.
		/// </summary>
		public DialogResult ShowInHostForm()
		{
			using (NFormSelector form = new NFormSelector(this))
			{
				return form.ShowDialog();
			}
		}
		#endregion

		internal NFormSelector m_HostForm;
	}
	#endregion

	#region NFormSelector
	/// <summary>
	/// The form that hosts an NHostableUserControl above a row of the buttons it asks for.
	/// </summary>
	public class NFormSelector : Form
	{
		public NFormSelector(NHostableUserControl control)
		{
			m_Control = control;
			control.m_HostForm = this;
			lI1I1IIl1I buttons = control.GetFormButtons();

			FlowLayoutPanel panel = ButtonPanel();
			if ((buttons & lI1I1IIl1I.Apply) != 0)
			{
				m_ApplyButton = AddButton(panel, "Apply", DialogResult.None);
				m_ApplyButton.Click += new EventHandler(OnApplyClick);
			}
			if ((buttons & lI1I1IIl1I.Cancel) != 0)
				CancelButton = AddButton(panel, "Cancel", DialogResult.Cancel);
			if ((buttons & lI1I1IIl1I.OK) != 0)
			{
				Button ok = AddButton(panel, "OK", DialogResult.None);
				ok.Click += new EventHandler(OnOKClick);
				AcceptButton = ok;
			}

			Size size = control.Size;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			Controls.Add(panel);
			Text = control.GetFormTitle();
			ClientSize = new Size(size.Width, size.Height + panel.Height);
			FormBorderStyle = control.GetFormSizable() ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// A row for buttons at the bottom of a form, filled from the right.
		/// </summary>
		internal static FlowLayoutPanel ButtonPanel()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Bottom;
			panel.FlowDirection = FlowDirection.RightToLeft;
			panel.Height = 36;
			return panel;
		}
		internal static Button AddButton(FlowLayoutPanel panel, string text, DialogResult result)
		{
			Button button = new Button();
			button.Text = text;
			button.DialogResult = result;
			panel.Controls.Add(button);
			return button;
		}
		private void OnApplyClick(object sender, EventArgs e)
		{
			m_Control.OnFormApplyButtonClicked();
		}
		/// <summary>
		/// OK applies first, as Apply does, when the form has an enabled Apply button.
		/// </summary>
		private void OnOKClick(object sender, EventArgs e)
		{
			if (m_ApplyButton != null && m_ApplyButton.Enabled)
				m_Control.OnFormApplyButtonClicked();
			if (m_Control.OnFormOKButtonClicked())
				DialogResult = DialogResult.OK;
		}

		internal NHostableUserControl m_Control;
		internal Button m_ApplyButton;
	}
	#endregion

	#region lI1l1I1l1
	/// <summary>
	/// A form that edits an object in a property grid. Given true, it edits a copy of an
	/// ICloneable object, so that Cancel leaves the object as it was.
	/// </summary>
	public class lI1l1I1l1 : Form
	{
		public lI1l1I1l1(bool editCopy)
		{
			m_EditCopy = editCopy;

			m_Grid = new PropertyGrid();
			m_Grid.Dock = DockStyle.Fill;
			FlowLayoutPanel panel = NFormSelector.ButtonPanel();
			CancelButton = NFormSelector.AddButton(panel, "Cancel", DialogResult.Cancel);
			AcceptButton = NFormSelector.AddButton(panel, "OK", DialogResult.OK);
			Controls.Add(m_Grid);
			Controls.Add(panel);
			ClientSize = new Size(360, 400);
			StartPosition = FormStartPosition.CenterParent;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ICloneable cloneable = m_ObjectIn as ICloneable;
			m_ObjectOut = m_EditCopy && cloneable != null ? cloneable.Clone() : m_ObjectIn;
			m_Grid.SelectedObject = m_ObjectOut;
		}

		/// <summary>
		/// Edits a copy of a cloneable object; returns the edited copy on OK, null on Cancel.
		/// </summary>
		internal static object EditCopy(object value, string title)
		{
			using (lI1l1I1l1 editor = new lI1l1I1l1(true))
			{
				editor.m_ObjectIn = value;
				editor.Text = title;
				return editor.ShowDialog() == DialogResult.OK ? editor.m_ObjectOut : null;
			}
		}

		/// <summary>
		/// The object to edit.
		/// </summary>
		public object m_ObjectIn;
		/// <summary>
		/// The edited object.
		/// </summary>
		public object m_ObjectOut;

		private bool m_EditCopy;
		private PropertyGrid m_Grid;
	}
	#endregion

	#region NPointFUIEditor
	/// <summary>
	/// Edits an NPointF in a modal object editor form.
	/// </summary>
	public class NPointFUIEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (lI1l1I1l1 editor = new lI1l1I1l1(false))
			{
				// the point is boxed anew, so the grid edits a copy and Cancel keeps the value
				editor.m_ObjectIn = (NPointF)value;
				editor.Text = "Point Editor";
				return editor.ShowDialog() == DialogResult.OK ? editor.m_ObjectOut : value;
			}
		}
	}
	#endregion

	#region lIlIII1Il
	/// <summary>
	/// The NPointF editor under the name the force directed layout uses.
	/// </summary>
	public class lIlIII1Il : NPointFUIEditor
	{
	}
	#endregion
}
