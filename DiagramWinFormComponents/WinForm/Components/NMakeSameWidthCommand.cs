using System.Windows.Forms;
using System.Windows;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to make selected shapes the same width.
	/// </summary>
	public class NMakeSameWidthCommand : NBatchButtonCommand
	{
		#region Constructors

		public NMakeSameWidthCommand() : 
			base(6, DiagramCommandId.MakeSameWidth, "Make same width", "Make same width")
		{}

		#endregion

		#region Overrides

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (m_Commander == null)
				return;

			NDrawingDocument drawingDocument = m_Commander.Document;
			NDrawingView drawingView = m_Commander.m_View;
			if (drawingDocument == null || drawingView == null)
				return;

			// The anchor node supplies the target width; false is passed the same way to
			// CanMakeSameWidth so the enabled state matches what Execute does.
			NTransactionResult updateResult = drawingView.Selection.BatchLayout.MakeSameWidth(drawingView.Selection.AnchorNode, false);
			// The result is handed to the view so the change is applied and shown.
			drawingView.ProcessTransactionResult(updateResult);
		}

		protected override bool IsEnabled()
		{
			NDrawingView drawingView = m_Commander.m_View;

			// Unlike Execute, this does not check m_Commander or the view for null before
			// reading the selection.
			return drawingView.Selection.BatchLayout.CanMakeSameWidth(drawingView.Selection.AnchorNode, false);
		}

		#endregion
	}
}
