using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.Layout;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram.WinForm.Components
{
	/// <summary>
	/// A command used to show the table layout dialog.
	/// </summary>
	public class NShowTableLayoutDialogCommand : NDiagramButtonCommand
	{
		#region Constructors

		public NShowTableLayoutDialogCommand()
			: base(6, DiagramCommandId.ShowTableLayoutDialog, "Table layout...", "Table layout")
		{}

		#endregion

		#region Overrides

		/// <summary>
		/// Gets whether the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				// Enabled with only a document, even if no view is set; Execute then returns
				// without opening the dialog.
				if(m_Commander == null || m_Commander.Document == null)
					return false;
				return true;
			}
		}
		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NDrawingView drawingView = m_Commander.m_View;
			NDrawingDocument drawingDocument = m_Commander.Document;
			if (drawingView == null || drawingDocument == null)
				return;

			NTableLayout layout = new NTableLayout(drawingDocument);
			// Resolution and measurement unit are copied from the document so values entered in
			// the dialog use the same units as the drawing.
			layout.Resolution = drawingDocument.Resolution;
			layout.MeasurementUnit = drawingDocument.MeasurementUnit;
			// The dialog works on the selected nodes only; the layout object is made anew on each
			// run.
			layout.ShowDialog(drawingView.Selection.Nodes);
		}

		#endregion

	}
}
