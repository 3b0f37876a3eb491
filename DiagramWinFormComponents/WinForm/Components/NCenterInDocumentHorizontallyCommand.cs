/*
 * Centers the current selection horizontally within the drawing document as a single batch layout
 * step. Execute asks the selection's batch layout for the change and passes the resulting
 * transaction to the view, and IsEnabled asks the same batch layout whether the change can be
 * made.
 */
using System.Windows.Forms;
using System.Windows;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to center selected shapes horizontally in the document.
	/// </summary>
	public class NCenterInDocumentHorizontallyCommand : NBatchButtonCommand
	{
		#region Constructors

		public NCenterInDocumentHorizontallyCommand() : 
			base(6, DiagramCommandId.CenterInDocumentHorizontally, "Center in document horizontally", "Center in document horizontally")
		{}

		#endregion

		#region Overrides

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NDrawingDocument drawingDocument = m_Commander.Document;
			NDrawingView drawingView = m_Commander.m_View;
			if (drawingDocument == null || drawingView == null)
				return;

			// The same false argument is passed here and in the check in IsEnabled, so the enabled
			// state matches what Execute will try.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.CenterInDocumentHorizontally(false);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;
			return drawingView.Selection.BatchLayout.CanCenterInDocumentHorizontally(false);
		}

		#endregion

	}
}
