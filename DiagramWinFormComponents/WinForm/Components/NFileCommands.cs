/*
 * Defines the file-menu commands: exit, image export, new, open, page setup, print, print preview
 * and save. Each Enabled getter checks only that the commander, and where needed its document or
 * view, is present, and each Execute checks them again and returns quietly if one is missing. New
 * and Open share a prompt step: if the current document is modified they ask Yes/No/Cancel, stop
 * on Cancel, and on Yes run whatever command the commander has registered under the Save id before
 * replacing the view's document. The page setup, print and print preview commands catch any
 * exception and report it in a message box instead of letting it propagate.
 */
using System;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.Extensions;
using Nevron.Diagram.WinForm;
using Nevron.Dom;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	#region NExitCommand

	/// <summary>
	/// Nevron Diagram exit command.
	/// </summary>
	public class NExitCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NExitCommand() : 
			base((int) NDiagramCommandRange.FileRange, 
				 (int) NDiagramCommandId.Exit, 
				 "Exit", "Exit")
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				// Exit needs no document or view, so a bound commander is enough to enable it.
				if (this.m_Commander == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			// A false result from SaveDocumentIfModified ends Execute here, so Exit is reached
			// only after that call returns true.
			if (!this.m_Commander.SaveDocumentIfModified())
				return;

			this.m_Commander.Exit();
		}

		#endregion
	}

	#endregion

	#region NImageExportCommand

	/// <summary>
	/// Nevron Diagram Image Export command.
	/// </summary>
	public class NImageExportCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NImageExportCommand() : 
			base((int) NDiagramCommandRange.FileRange, 
				 (int) NDiagramCommandId.ExportImage, 
				 "Image Export...", "Image Export")
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				// Enabling depends only on the document, but Execute also reads the commander's
				// view and its selection with no null test, so it relies on a view being bound
				// whenever a document is.
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			NImageExporter imageExporter = new NImageExporter(dd);

			// The selection's bounds are added as a named "Selected nodes" region only when at
			// least one node is selected, so with an empty selection the exporter gets no such
			// entry and ComputeNodesBounds is never called on an empty list.
			NNodeList selectedNodes = this.m_Commander.m_View.Selection.Nodes;
			if (selectedNodes.Count != 0)
				imageExporter.KnownBoundsTable.Add("Selected nodes", NFunctions.ComputeNodesBounds(selectedNodes, null));

			imageExporter.ShowDialog();
		}

		#endregion
	}

	#endregion

	#region NNewDrawingCommand

	/// <summary>
	/// Nevron Diagram New Drawing command.
	/// </summary>
	public class NNewDrawingCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NNewDrawingCommand() : base((int) NDiagramCommandRange.FileRange,
										   (int) NDiagramCommandId.New,
										   "New...", "New")
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				// A view is required rather than a document, because Execute replaces the view's
				// document and works even when the view currently has none.
				if (this.m_Commander == null || 
					this.m_Commander.m_View == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NDrawingDocument doc = view.Document;
			// A null or unmodified document skips the prompt entirely and goes straight to
			// creating the new drawing.
			if (doc != null && doc.IsModified)
			{
				DialogResult result = MessageBox.Show("Do you want to save your changes?",
												 "Save your changes",
												 MessageBoxButtons.YesNoCancel);
				// Cancel returns before anything changes, so the view keeps its current document.
				if (result == DialogResult.Cancel)
					return;

				if (result == DialogResult.Yes)
				{
					// The save runs through the command registered under the Save id rather than a
					// direct call. If no command has that id, or it is not an
					// NDiagramButtonCommand, the as-cast gives null, no save happens, and the new
					// document still replaces the old one.
					NDiagramButtonCommand saveCmd = this.m_Commander.Commands.GetCommandFromId((int) NDiagramCommandId.Save) as NDiagramButtonCommand;
					if (saveCmd != null)
						saveCmd.Execute();
				}
			}

			// The replacement is a fresh, empty NDrawingDocument assigned to the view, and Refresh
			// repaints the view with it.
			doc = new NDrawingDocument();
			view.Document = doc;
			view.Refresh();
		}

		#endregion
	}

	#endregion

	#region NOpenDrawingCommand

	/// <summary>
	/// Nevron Diagram Open Drawing command.
	/// </summary>
	public class NOpenDrawingCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NOpenDrawingCommand() : base((int) NDiagramCommandRange.FileRange,
											(int) NDiagramCommandId.Open,
											"Open...", "Open",
											new NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control)
										   )
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || 
					this.m_Commander.m_View == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingView view = this.m_Commander.m_View;
			if (view == null)
				return;

			NDrawingDocument doc = view.Document;
			if (doc != null && doc.IsModified)
			{
				DialogResult result = MessageBox.Show("Do you want to save your changes?",
												 "Save your changes",
												 MessageBoxButtons.YesNoCancel);
				if (result == DialogResult.Cancel)
					return;

				if (result == DialogResult.Yes)
				{
					NDiagramButtonCommand saveCmd = this.m_Commander.Commands.GetCommandFromId((int) NDiagramCommandId.Save) as NDiagramButtonCommand;
					if (saveCmd != null)
						saveCmd.Execute();
				}
			}

			// The save prompt has already run at this point, so a document saved on Yes stays
			// saved even if loading then produces nothing.
			NPersistencyManager persistencyManager = new NPersistencyManager();
			doc = persistencyManager.LoadDrawingFromFile();

			// A null result from LoadDrawingFromFile leaves the view on its current document
			// without a refresh.
			if (doc != null)
			{
				view.Document = doc;
				view.Refresh();
			}
		}

		#endregion
	}

	#endregion

	#region NPageSetupCommand

	/// <summary>
	/// Nevron Diagram Page Setup command.
	/// </summary>
	public class NPageSetupCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NPageSetupCommand() : base((int) NDiagramCommandRange.FileRange,
										   (int) NDiagramCommandId.PageSetup,
										   "Page Setup...", "Page Setup")
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			try
			{
				// create a page settings suitable for the properties dialog
				System.Drawing.Printing.PageSettings settings;
				// The document's settings are copied onto a new
				// System.Drawing.Printing.PageSettings for the dialog. Only on OK is the edited
				// copy wrapped in a new NPageSettings and loaded back through
				// InitFromPageSettings, so Cancel leaves the document's page settings unchanged.
				settings = new System.Drawing.Printing.PageSettings();
				NPageSettings documentPageSettings = dd.Settings.PageSettings;
				documentPageSettings.Apply(settings);

				PageSetupDialog pageSetupDlg = new PageSetupDialog();
				pageSetupDlg.PageSettings = settings;
				if (pageSetupDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					dd.Settings.PageSettings.InitFromPageSettings(new NPageSettings(pageSetupDlg.PageSettings));
			}
			catch (Exception ex)
			{
				// The catch covers the Apply step and building the dialog as well as showing it,
				// so a failure at any of those points ends in this message rather than an
				// exception.
				MessageBox.Show("Failed to show page setup dialog. Exception was: " + ex.Message);				
				return;
			}
		}

		#endregion
	}

	#endregion

	#region NPrintCommand

	/// <summary>
	/// Nevron Diagram Print command.
	/// </summary>
	public class NPrintCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NPrintCommand() : base((int) NDiagramCommandRange.FileRange,
									  (int) NDiagramCommandId.Print,
									  "Print", "Print",
									  new NShortcut(System.Windows.Forms.Keys.P, System.Windows.Forms.Keys.Control)
									 )
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			// A new print manager is built over the current document on each call, so it holds no
			// state from earlier prints; any exception from Print is shown to the user and not
			// rethrown.
			NPrintManager printManager = new NPrintManager(dd);
			try
			{
				printManager.Print();
			}
			catch (System.Exception e)
			{
				MessageBox.Show("Failed to print the document. Exception was: " + e.Message);
				return;
			}
		}

		#endregion
	}

	#endregion

	#region NPrintPreviewCommand

	/// <summary>
	/// Nevron Diagram Print Preview command.
	/// </summary>
	public class NPrintPreviewCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NPrintPreviewCommand() : base((int) NDiagramCommandRange.FileRange,
											 (int) NDiagramCommandId.PrintPreview,
											 "Print Preview...", "Print Preview")
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			// Like the print command, each call builds its own manager over the document and turns
			// a failure into a message box.
			NPrintManager printManager = new NPrintManager(dd);
			try
			{
				printManager.ShowPrintPreview();
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show("Failed to show the print preview dialog. Exception was: " + e.Message);				
				return;
			}
		}

		#endregion
	}

	#endregion

	#region NSaveDrawingCommand

	/// <summary>
	/// Nevron Diagram Save Drawing command.
	/// </summary>
	public class NSaveDrawingCommand : NDiagramButtonCommand
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NSaveDrawingCommand() : base((int) NDiagramCommandRange.FileRange,
										    (int) NDiagramCommandId.Save,
											"Save...", "Save",
											new NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control)
								           )
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Determines if the command is enabled.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				if (this.m_Commander == null || this.m_Commander.Document == null)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			if (this.m_Commander == null)
				return;

			NDrawingDocument dd = this.m_Commander.Document;
			if (dd == null)
				return;

			// Save does not check IsModified, so it writes even an unchanged document. New and
			// Open also reach this method through the Save command id when the user answers Yes to
			// their prompt.
			NPersistencyManager persistencyManager = new NPersistencyManager();
			persistencyManager.SaveDrawingToFile(dd);
		}

		#endregion
	}

	#endregion
}
