/*
 * Centers the current selection vertically within the drawing document. Execute runs the batch
 * layout change and hands its transaction result to the view for processing, and IsEnabled asks
 * the matching Can method before the command is offered.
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
	/// A command used to center selected shapes vertically in the document.
	/// </summary>
	public class NCenterInDocumentVerticallyCommand : NBatchButtonCommand
	{
		#region Constructors

		public NCenterInDocumentVerticallyCommand() : 
			base(6, DiagramCommandId.CenterInDocumentVertically, "Center in document vertically", "Center in document vertically")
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

			// Execute returns before this point when the commander, document or view is missing,
			// so the batch layout is only reached with a view to process the result.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.CenterInDocumentVertically(false);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			// Uses the same false argument as Execute, so the command is only offered when that
			// exact centering can be applied.
			return drawingView.Selection.BatchLayout.CanCenterInDocumentVertically(false);
		}

		#endregion

	}
}
