using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to make the horizontal spacing between selected shapes equal.
	/// </summary>
	public class NMakeHorizontalSpacingEqualCommand : NBatchButtonCommand
	{
		#region Constructors

		public NMakeHorizontalSpacingEqualCommand() : 
			base(6, DiagramCommandId.MakeHorizontalSpacingEqual, "Make horizontal spacing equal", "Make horizontal spacing equal")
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

			// Takes no anchor or step: the gaps are evened out across the whole selection.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.MakeHorizontalSpacingEqual();
			// The result is handed to the view so the change is applied and shown.
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			// Unlike Execute, this does not check m_Commander or the view for null before
			// reading the selection.
			return drawingView.Selection.BatchLayout.CanMakeHorizontalSpacingEqual();
		}

		#endregion

	}
}
