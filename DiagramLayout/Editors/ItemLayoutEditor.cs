/*
 * Lets a property grid edit a value through a modal dialog. EditValue hands the current value to
 * an lI1l1I1l1 form, shows it centered on its parent, and returns the form's m_ObjectOut.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
namespace Nevron.Diagram.Editors
{
	//_____________________________________________________________________________________
	/// <summary>
	/// Summary description for ItemLayoutEditor.
	/// </summary>
	internal class ItemLayoutEditor:System.Drawing.Design.UITypeEditor
	{
		public ItemLayoutEditor()
		{
			
		}
		public	override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,object inObj)
		{
			using(Nevron.Editors.lI1l1I1l1 layoutEditor = new Nevron.Editors.lI1l1I1l1(true))
			{
				layoutEditor.Text = "Item Layout Editor";
				layoutEditor.m_ObjectIn = inObj;
				layoutEditor.StartPosition = FormStartPosition.CenterParent;

				// Only Cancel keeps the incoming value. Every other dialog result returns
				// m_ObjectOut, so the form must fill it before closing.
				if(layoutEditor.ShowDialog()==System.Windows.Forms.DialogResult.Cancel)
					return inObj;

				return layoutEditor.m_ObjectOut;
			}
		}
	}
}
