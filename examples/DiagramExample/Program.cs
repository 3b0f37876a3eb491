// The example of parts 004 and 003: a form with a drawing view on a document of a few shapes and
// connectors, the command bars (menus, toolbars, context menus) of the diagram command bars
// manager, a status bar, a pan and zoom control, a property browser and a library browser with the
// basic shapes.
using System;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.WinForm.Components;
using Nevron.GraphicsCore;

namespace DiagramExample
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			// A command that fails (a layout refused by the licence check) shows its message.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show(e.Exception.Message, "Diagram Example"); };
			Application.Run(CreateForm());
		}

		/// <summary>
		/// The example's form; the manager is in its Tag.
		/// </summary>
		public static Form CreateForm()
		{
			Form form = new Form();
			form.Text = "Diagram Example";
			form.ClientSize = new System.Drawing.Size(1100, 720);

			NDrawingView view = new NDrawingView();
			view.Dock = DockStyle.Fill;
			view.Document = CreateDocument();
			NLibraryBrowser libraryBrowser = new NLibraryBrowser();
			libraryBrowser.Dock = DockStyle.Left;
			libraryBrowser.Width = 180;
			libraryBrowser.NewBasicShapesLibraryGroup(NGraphicsUnit.Pixel, new NSizeF(60, 40));
			NPropertyBrowser propertyBrowser = new NPropertyBrowser();
			propertyBrowser.Dock = DockStyle.Right;
			propertyBrowser.Width = 240;
			propertyBrowser.View = view;
			NPanAndZoomControl panAndZoom = new NPanAndZoomControl();
			panAndZoom.Dock = DockStyle.Bottom;
			panAndZoom.Height = 120;
			NDiagramStatusBar statusBar = new NDiagramStatusBar();
			statusBar.View = view;
			form.Controls.AddRange(new Control[] { view, panAndZoom, libraryBrowser, propertyBrowser, statusBar });

			NDiagramCommandBarsManager manager = new NDiagramCommandBarsManager();
			manager.ParentControl = form;
			manager.View = view;
			manager.StatusBar = statusBar;
			manager.PropertyBrowser = propertyBrowser;
			manager.LibraryBrowser = libraryBrowser;
			manager.PanAndZoomControl = panAndZoom;
			manager.Commander.DelegateExit = new SimpleMethod(form.Close);
			form.Tag = manager;
			return form;
		}

		/// <summary>
		/// A drawing of three boxes, two connected to the first.
		/// </summary>
		public static NDrawingDocument CreateDocument()
		{
			NDrawingDocument document = new NDrawingDocument();
			NShape start = AddShape(document, "Start", 80, 60);
			AddConnector(document, start, AddShape(document, "Left", 40, 200));
			AddConnector(document, start, AddShape(document, "Right", 220, 200));
			document.IsModified = false;
			return document;
		}
		private static NShape AddShape(NDrawingDocument document, string text, float x, float y)
		{
			NShape shape = new NShape(x, y, 100, 60);
			shape.Name = text;
			shape.Text = text;
			document.ActiveLayer.AddChild(shape);
			return shape;
		}
		private static void AddConnector(NDrawingDocument document, NShape from, NShape to)
		{
			document.ActiveLayer.AddChild(new NConnector(from, to));
		}
	}
}
