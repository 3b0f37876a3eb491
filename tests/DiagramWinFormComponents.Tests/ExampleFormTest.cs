using System;
using System.Linq;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.WinForm.Components;
using Nevron.UI.WinForm.Controls;

namespace DiagramWinFormComponents.Tests
{
	/// <summary>
	/// Base of the tests that run the example's form (boxes Start, Left and Right, two
	/// connectors); the command bars are refreshed by the tests, not by their timer.
	/// </summary>
	public abstract class ExampleFormTest : IDisposable
	{
		protected readonly Form m_Form;
		protected readonly NDiagramCommandBarsManager m_Manager;
		protected readonly NDrawingView m_View;

		protected ExampleFormTest()
		{
			m_Form = DiagramExample.Program.CreateForm();
			m_Manager = (NDiagramCommandBarsManager)m_Form.Tag;
			m_Manager.AutoRefresh = false;
			m_View = m_Manager.View;
			m_Form.Show();
			Application.DoEvents();
		}

		public virtual void Dispose()
		{
			if (!m_Form.IsDisposed)
				m_Form.Dispose();
		}

		/// <summary>
		/// The item of the main menu's submenu with the texts on the way, e.g. "View", "Grid".
		/// </summary>
		protected ToolStripItem MenuItem(params string[] path)
		{
			ToolStripItemCollection items = m_Form.Controls.OfType<NMenuBar>().Single().Items;
			ToolStripItem item = null;
			foreach (string text in path)
			{
				item = items.Cast<ToolStripItem>().Single(i => i.Text == text);
				items = (item as ToolStripDropDownItem)?.DropDownItems;
			}
			return item;
		}
		protected NShape Shape(string name)
		{
			return m_View.Document.ActiveLayer.Children(null).OfType<NShape>().Single(s => s.Name == name);
		}
	}
}
