/*
 * Shrinks the vertical gaps between selected shapes by the document's vertical spacing step,
 * relative to the selection's anchor node. Execute applies the change through the selection's
 * batch layout and passes the transaction result to the view, and IsEnabled checks the same anchor
 * and step.
 */
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to decrease the vertical spacing between selected shapes.
	/// </summary>
	public class NDecreaseVerticalSpacingCommand : NBatchButtonCommand
	{
		#region Constructors

		public NDecreaseVerticalSpacingCommand() : 
			base(6, DiagramCommandId.DecreaseVerticalSpacing, "Decrease vertical spacing", "Decrease vertical spacing")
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

			// VerticalSpacingStep is read fresh from the document settings here and in IsEnabled,
			// so both calls use the same step size.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.DecreaseVerticalSpacing(drawingView.Selection.AnchorNode, drawingDocument.Settings.VerticalSpacingStep);
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;
			NDrawingDocument drawingDocument = m_Commander.Document;

			return drawingView.Selection.BatchLayout.CanDecreaseVerticalSpacing(drawingView.Selection.AnchorNode, drawingDocument.Settings.VerticalSpacingStep);
		}

		#endregion
	}
}
