/*
 * Two commands, one for help and one for insertion. The first shows a modal about dialog centred
 * on its parent and then disposes it. The second opens a template wizard bound to the commander's
 * current document and is enabled only while a commander with a document is attached.
 */
using Nevron.Diagram;
using Nevron.Diagram.Templates;

namespace Nevron.Diagram.WinForm.Components
{
	#region NAboutCommand

	public class NAboutCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NAboutCommand()
			: base((int)DiagramCommandRange.Help, (int)DiagramCommand.About, "About...", "About")
		{
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			NAboutDialog dlg = new NAboutDialog();
			dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			dlg.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is released here
			// once the modal loop returns; if ShowDialog throws, this line is skipped.
			dlg.Dispose();
		}

		#endregion
	}
	#endregion

	#region NInsertTemplateCommand

	public class NInsertTemplateCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NInsertTemplateCommand()
			: base((int)DiagramCommandRange.Insert, (int)DiagramCommand.InsertTemplate, "Template...", "Template")
		{
		}

		#endregion

		#region Public Overridden Properties

		public override bool Enabled
		{
			get
			{
				if (m_Commander == null || m_Commander.Document == null)
					return false;

				return true;
			}
		}

		#endregion

		#region Public Overridden Methods

		public override void Execute()
		{
			// Execute repeats the two null checks from Enabled, so a call made while the command
			// is disabled returns quietly instead of building a wizard without a document.
			if (m_Commander == null)
				return;

			NDrawingDocument document = m_Commander.Document;
			if (document == null)
				return;

			NWizard wizard = new NWizard(document);
			wizard.ShowDialog();
		}

		#endregion
	}
	#endregion
}
