/*
 * Drives the example form as a user would, through its menus, toolbar buttons and context menus,
 * and checks the documents, files and browser state that result. Modal dialogs block the click
 * that opens them, so every answer is queued beforehand: OnDialog starts a form timer whose ticks
 * run inside the dialog's modal loop, find the dialog and act on it. Answer, ChooseFile and the
 * tests build on OnDialog. All timers live in m_Timers and are disposed before the form. Each test
 * instance gets its own temporary directory, which is deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.Layout;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.WinForm.Components;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Xunit;

namespace DiagramWinFormComponents.Tests
{
	/// <summary>
	/// The file commands, the library and property browsers, the status bar and the dialogs of the
	/// example's form, run from its menus, toolbars and context menus; dialogs are answered as
	/// they open.
	/// </summary>
	public class FilesAndBrowsersTests : ExampleFormTest
	{
		/// <summary>
		/// A fresh GUID per test instance keeps parallel or repeated runs from seeing each other's
		/// files; ChooseFile puts every chosen name inside this directory.
		/// </summary>
		readonly string m_Dir = Path.Combine(Path.GetTempPath(), "diagram-files-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Every timer the test starts, including ones that never found their dialog, so Dispose
		/// can stop them all.
		/// </summary>
		readonly List<Timer> m_Timers = new List<Timer>();
		/// <summary>
		/// Set when the fields are initialized, so the watchdog's ten seconds count from the test's
		/// construction, not from when a dialog opened.
		/// </summary>
		readonly DateTime m_Start = DateTime.Now;
		readonly NLibraryBrowser m_Browser;
		readonly NPropertyBrowser m_Properties;

		public FilesAndBrowsersTests()
		{
			Directory.CreateDirectory(m_Dir);
			m_Browser = m_Manager.LibraryBrowser;
			m_Properties = m_Manager.PropertyBrowser;
			// Turned off so the grid's selected object changes only through the selector combo and
			// refresh button the property tests drive.
			m_Properties.AutoRefresh = false;
			// dialogs left unanswered are closed, so that a failing test ends
			Timer watchdog = new Timer();
			watchdog.Interval = 1000;
			// Checked once a second; after ten seconds any modal form still open is closed. That
			// lets the blocked click return and the test fail instead of hanging.
			watchdog.Tick += delegate
			{
				if (DateTime.Now > m_Start.AddSeconds(10))
					Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
			};
			m_Timers.Add(watchdog);
			watchdog.Start();
		}

		public override void Dispose()
		{
			// Timers go first, so no pending tick acts on forms that base.Dispose is tearing down.
			m_Timers.ForEach(t => t.Dispose());
			base.Dispose();
			// Recursive, so the drawings, libraries and images the tests wrote go with the
			// directory.
			Directory.Delete(m_Dir, true);
		}

		#region Helpers
		void Click(params string[] path)
		{
			MenuItem(path).PerformClick();
		}
		ToolStripItem LibraryButton(string text)
		{
			// Single throws if the toolbar or the button text is missing or repeated, so a renamed
			// button fails the test at once.
			return m_Form.Controls.OfType<NDockingToolbar>().Single(t => t.Text == "Library").Items.Cast<ToolStripItem>().Single(i => i.Text == text);
		}
		/// <summary>
		/// Acts on the first visible form that matches, as soon as it shows in a modal loop.
		/// </summary>
		void OnDialog(Func<Form, bool> match, Action<Form> act)
		{
			// A form timer ticks on the UI thread, and a modal dialog's message loop keeps pumping
			// it. That is how the action runs while PerformClick is still blocked.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// The main form is excluded so a match predicate such as f => true only hits the
				// dialog.
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != m_Form && match(f));
				if (form == null)
					return;
				// Stopped before acting, so the action runs once even if the dialog stays open
				// over later ticks.
				timer.Stop();
				act(form);
			};
			m_Timers.Add(timer);
			timer.Start();
		}
		/// <summary>
		/// Clicks the button of the next message box; hands back its text.
		/// </summary>
		void Answer(string button, Action<string> text = null)
		{
			OnDialog(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				// The text comes from a private field of the message box form by reflection,
				// because that form exposes no public property for it.
				text?.Invoke((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
				Find<Button>(f, b => b.Text == button).PerformClick();
			});
		}
		string ChooseFile(string name)
		{
			string path = Path.Combine(m_Dir, name);
			// A file dialog is recognised as a DialogForm that contains a combo box. That keeps it
			// apart from other DialogForms, such as the print dialog, which have none.
			OnDialog(f => f.GetType().Name == "DialogForm" && Find<ComboBox>(f, c => true) != null, f =>
			{
				// The full path goes into the editable combo, so the dialog's current folder
				// doesn't matter. The same helper answers both open and save dialogs.
				Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Find<Button>(f, b => b.Text == "Open" || b.Text == "Save").PerformClick();
			});
			// Returned at once, before any dialog shows. If no file dialog ever opens, the timer
			// just keeps ticking until Dispose.
			return path;
		}
		static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				// Depth-first, pre-order: a child is tested before its own descendants, so the
				// first match in control order wins; null when nothing matches.
				T found = child is T && match((T)child) ? (T)child : Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}
		static string[] Shapes(NDocument document)
		{
			// One string per shape: name, bounds and, for connectors, the from and to shape names
			// run together. For other shapes the null-conditional chains add nothing. Comparisons
			// of these arrays are order-sensitive.
			return document.ActiveLayer.Children(null).OfType<NShape>().Select(s => s.Name + " " + s.Bounds + " " + (s as NConnector)?.FromShape?.Name + (s as NConnector)?.ToShape?.Name).ToArray();
		}
		static string[] Masters(NLibraryGroup group)
		{
			return group.Document.ActiveLayer.Children(null).OfType<NMaster>().Select(m => m.Name).ToArray();
		}
		NLibraryGroup[] Groups()
		{
			return m_Browser.Controls.OfType<NLibraryGroup>().ToArray();
		}
		static void Mouse(Control control, string handler, MouseButtons button, Point point)
		{
			// Calls the control's protected handler directly, with one click and no wheel delta,
			// so no real mouse or screen position is needed.
			control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
				.Invoke(control, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
		}
		/// <summary>
		/// Right-clicks the control; hands back the items of the context menu the browser shows.
		/// </summary>
		ToolStripItemCollection RightClick(Control control, Point point)
		{
			BuildContextMenu build = m_Browser.DelegateBuildContextMenu;
			NContextMenu menu = null;
			// The browser's builder is wrapped so the menu it builds during the right-click is
			// captured, then the original builder is put back.
			m_Browser.DelegateBuildContextMenu = obj => menu = build(obj);
			Mouse(control, "OnMouseDown", MouseButtons.Right, point);
			Mouse(control, "OnMouseUp", MouseButtons.Right, point);
			m_Browser.DelegateBuildContextMenu = build;
			// The strip behind the context menu is read from a private field, so the test can see
			// the items without showing the menu.
			return ((ContextMenuStrip)typeof(NContextMenu).GetField("m_Strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Items;
		}
		static ToolStripItem Item(ToolStripItemCollection items, string text)
		{
			return items.Cast<ToolStripItem>().Single(i => i.Text == text);
		}
		#endregion

		#region File commands
		[Fact]
		public void SavedDrawingOpensBackTheSame()
		{
			string[] shapes = Shapes(m_View.Document);
			string path = ChooseFile("a.drawing.xml");
			// Each Click blocks while its dialog is open; the ChooseFile queued just before
			// answers it with the same path.
			Click("File", "Save...");
			Click("File", "New...");
			Assert.Empty(Shapes(m_View.Document));

			ChooseFile("a.drawing.xml");
			Click("File", "Open...");

			Assert.True(File.Exists(path));
			Assert.Equal(shapes, Shapes(m_View.Document));
		}

		[Theory]
		[InlineData("New...", "Yes")]
		[InlineData("New...", "No")]
		[InlineData("New...", "Cancel")]
		[InlineData("Exit", "Yes")]
		[InlineData("Exit", "No")]
		[InlineData("Exit", "Cancel")]
		public void ModifiedDrawingIsSavedOrKeptAsTheAnswerSays(string command, string answer)
		{
			NDrawingDocument document = m_View.Document;
			// Marked modified so the command asks whether to save before it goes on.
			document.IsModified = true;
			Answer(answer);
			// Only a "Yes" answer leads to the save dialog. For "No" and "Cancel" this queued
			// chooser finds nothing.
			string path = ChooseFile("b.drawing.xml");

			Click("File", command);

			Assert.Equal(answer == "Yes", File.Exists(path));
			// The && reads m_View.Document only while the form is alive, since "Exit" with "Yes"
			// or "No" disposes it.
			Assert.Equal(answer == "Cancel", !m_Form.IsDisposed && m_View.Document == document);
			Assert.Equal(command == "Exit" && answer != "Cancel", m_Form.IsDisposed);
		}

		[Fact]
		public void UnreadableFilesOpenNothing()
		{
			// Each file holds the wrong content for its kind: the drawing file has broken markup,
			// the library file holds a drawing element.
			File.WriteAllText(Path.Combine(m_Dir, "bad.drawing.xml"), "<Library");
			File.WriteAllText(Path.Combine(m_Dir, "bad.library.xml"), "<Drawing Title='x' />");
			NDrawingDocument document = m_View.Document;

			ChooseFile("bad.drawing.xml");
			Click("File", "Open...");
			ChooseFile("bad.library.xml");
			LibraryButton("Open library...").PerformClick();

			Assert.Same(document, m_View.Document);
			Assert.Single(Groups());
		}

		[Fact]
		public void PrintFailureShowsItsMessage()
		{
			// no print server, so no printer: printing fails
			Environment.SetEnvironmentVariable("CUPS_SERVER", Path.Combine(m_Dir, "no-print-server"));
			string message = null;
			// Two dialogs are queued: the print dialog is confirmed with OK, then the message box
			// reporting the failure hands back its text.
			OnDialog(f => f.GetType().Name == "DialogForm", f => Find<Button>(f, b => b.Text == "OK").PerformClick());
			Answer("OK", text => message = text);

			Click("File", "Print");

			Assert.StartsWith("Failed to print the document. Exception was: ", message);
		}

		[Fact]
		public void ImageExportOffersTheSelectedNodesBounds()
		{
			m_View.Selection.SingleSelect(Shape("Start"));
			object offered = null;
			OnDialog(f => f.Text == "Image Export", f =>
			{
				// Records the region the dialog selects on its own for a selected shape, before
				// Export opens the file chooser queued below.
				offered = Find<ComboBox>(f, c => true).SelectedItem;
				Find<Button>(f, b => b.Text == "Export...").PerformClick();
			});
			string path = ChooseFile("start.png");

			Click("File", "Image Export...");

			Assert.Equal("Selected nodes", offered);
			using (Bitmap bitmap = new Bitmap(path))
				Assert.Equal(new Size(100, 60), bitmap.Size);
		}
		#endregion

		#region Library browser
		[Fact]
		public void NewLibraryButtonAddsAnEmptyExpandedGroup()
		{
			LibraryButton("New library").PerformClick();

			Assert.Equal("New library", m_Browser.ExpandedGroup.Text);
			Assert.Empty(Masters(m_Browser.ExpandedGroup));
		}

		[Fact]
		public void FactoryMethodsOpenTheirShapesAsGroups()
		{
			NSizeF size = new NSizeF(60, 40);
			NLibraryGroup[] groups =
			{
				m_Browser.NewConnectorShapesLibraryGroup(NGraphicsUnit.Pixel, size), m_Browser.NewFlowchartingShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewSymbolShapesLibraryGroup(NGraphicsUnit.Pixel, size), m_Browser.NewNetworkShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewTrafficSignsShapesLibraryGroup(NGraphicsUnit.Pixel, size), m_Browser.NewBrainstormingShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewElectricalSymbolsShapesLibraryGroup(NGraphicsUnit.Pixel, size), m_Browser.NewSimpleNetworkShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewFloorPlanShapesLibraryGroup(NGraphicsUnit.Pixel), m_Browser.NewFlagsShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewTravelShapesLibraryGroup(NGraphicsUnit.Pixel, size), m_Browser.NewWeatherShapesLibraryGroup(NGraphicsUnit.Pixel, size),
				m_Browser.NewFoodShapesLibraryGroup(NGraphicsUnit.Pixel, size)
			};

			Assert.All(groups, g => Assert.Contains(g, Groups()));
			Assert.All(groups, g => Assert.NotEmpty(Masters(g)));
			// Thirteen groups were made here; with the group the browser starts with that gives
			// fourteen distinct titles.
			Assert.Equal(14, Groups().Select(g => g.Text).Distinct().Count());
			// A zero width is rejected with ArgumentException.
			Assert.Throws<ArgumentException>(() => m_Browser.NewSymbolShapesLibraryGroup(NGraphicsUnit.Pixel, new NSizeF(0, 40)));
		}

		[Fact]
		public void SavedLibraryOpensBackTheSame()
		{
			string[] masters = Masters(m_Browser.ExpandedGroup);
			ChooseFile("basic.library.xml");
			LibraryButton("Save library...").PerformClick();
			LibraryButton("Close library...").PerformClick();
			// Closing the only group leaves the browser empty, so the reopened group below must
			// come from the file.
			Assert.Empty(Groups());

			ChooseFile("basic.library.xml");
			LibraryButton("Open library...").PerformClick();

			Assert.Equal("Basic Shapes", Groups().Single().Text);
			Assert.Equal(masters, Masters(Groups().Single()));
		}

		[Theory]
		[InlineData("Yes")]
		[InlineData("No")]
		[InlineData("Cancel")]
		public void ClosingAModifiedGroupAsksToSaveIt(string answer)
		{
			m_Browser.ExpandedGroup.Document.IsModified = true;
			Answer(answer);
			string path = ChooseFile("c.library.xml");

			LibraryButton("Close library...").PerformClick();

			Assert.Equal(answer == "Yes", File.Exists(path));
			// Only "Cancel" keeps the group. "No" closes it without writing a file.
			Assert.Equal(answer == "Cancel", Groups().Length == 1);
		}

		[Fact]
		public void CancellingTheSaveOfAClosingGroupKeepsIt()
		{
			NLibraryGroup group = m_Browser.ExpandedGroup;
			group.Document.IsModified = true;
			Answer("Yes");
			// "Yes" is answered first, then the save dialog that follows is cancelled. The group
			// must stay open and stay marked modified.
			OnDialog(f => f.GetType().Name == "DialogForm", f => Find<Button>(f, b => b.Text == "Cancel").PerformClick());

			LibraryButton("Close library...").PerformClick();

			Assert.Same(group, Groups().Single());
			Assert.True(group.Document.IsModified);
		}

		[Fact]
		public void ClosingTheLastGroupLeavesNothingToSaveOrClose()
		{
			LibraryButton("Close library...").PerformClick();
			// Refresh updates the toolbar buttons' enabled state from the browser, which now has
			// no expanded group.
			m_Manager.Refresh();

			Assert.Null(m_Browser.ExpandedGroup);
			Assert.False(LibraryButton("Close library...").Enabled);
			Assert.False(LibraryButton("Save library...").Enabled);
			Assert.True(LibraryButton("New library").Enabled);
		}

		[Fact]
		public void ViewStyleButtonsRestyleEveryGroup()
		{
			LibraryButton("New library").PerformClick();
			// Indexed by the enum's integer value, so these titles must stay in the enum's
			// declaration order.
			string[] buttons = { "Icons and Details", "Icons and Names", "Icons Only", "List", "Thumbnails" };
			// This order differs from the enum order, so each click moves to a style other than
			// the one before it.
			foreach (LibraryViewStyle style in new[] { LibraryViewStyle.Thumbnails, LibraryViewStyle.IconsAndDetails, LibraryViewStyle.List, LibraryViewStyle.IconsOnly, LibraryViewStyle.IconsAndNames })
			{
				LibraryButton(buttons[(int)style]).PerformClick();
				Assert.All(Groups(), g => Assert.Equal(style, g.View.ViewStyle));
			}
			// a designer writes every style but the one the browser starts with
			PropertyDescriptor viewStyle = TypeDescriptor.GetProperties(m_Browser)["ViewStyle"];
			// False while the browser has the style it starts with; any other value makes it
			// serializable.
			Assert.False(viewStyle.ShouldSerializeValue(m_Browser));
			m_Browser.ViewStyle = LibraryViewStyle.List;
			Assert.True(viewStyle.ShouldSerializeValue(m_Browser));
		}

		[Fact]
		public void GroupButtonsContextMenuIsAboutThatGroup()
		{
			NLibraryGroup basic = m_Browser.ExpandedGroup;
			LibraryButton("New library").PerformClick();
			Button button = Find<Button>(m_Browser, b => b.Text == "Basic Shapes");

			// Right-clicking a group's button must not expand that group or make it the browser's
			// context-menu group.
			ToolStripItemCollection items = RightClick(button, new Point(5, 5));

			Assert.Same(basic, m_Browser.ExpandedGroup);
			Assert.Null(m_Browser.ContextMenuGroup);
			Assert.Equal(new[] { "Paste", "View" }, items.OfType<ToolStripMenuItem>().Select(i => i.Text));
			// View > Thumbnails restyles only the right-clicked group, even though another group
			// is expanded.
			Item(((ToolStripMenuItem)Item(items, "View")).DropDownItems, "Thumbnails").PerformClick();
			Assert.Equal(LibraryViewStyle.Thumbnails, basic.View.ViewStyle);
			// Close acts on the expanded group, not the right-clicked one, so only the new library
			// is left.
			LibraryButton("Close library...").PerformClick();
			Assert.Equal("New library", Groups().Single().Text);
		}

		[Fact]
		public void LibraryViewContextMenuDeletesTheMasterClicked()
		{
			NLibraryGroup basic = m_Browser.ExpandedGroup;

			// Point (10, 10) lies on a master in the view, so the menu shows master commands, and
			// Delete removes that master.
			ToolStripItemCollection items = RightClick(basic.View, new Point(10, 10));
			Item(items, "Delete").PerformClick();

			Assert.Equal(new[] { "Cut", "Copy", "Paste", "Delete", "View" }, items.OfType<ToolStripMenuItem>().Select(i => i.Text));
			Assert.Equal(new[] { "Square", "Ellipse" }, Masters(basic).Take(2));
			Assert.True(basic.Document.IsModified);
		}
		#endregion

		#region Property browser, status bar
		[Fact]
		public void ModeComboShowsTheAnchorDocumentLayerOrView()
		{
			m_View.Selection.SingleSelect(Shape("Left"));
			ComboBox combo = m_Properties.ObjectSelectorPanel.Controls.OfType<ComboBox>().Single();
			object[] shown = new object[4];
			// Stepping from 3 down to 0 makes each assignment a change of index, unless the combo
			// already starts at 3, so the grid is re-pointed each time. Index 0 is the anchor
			// shape, 1 the document, 2 the active layer and 3 the view.
			for (int i = 3; i >= 0; i--)
			{
				combo.SelectedIndex = i;
				shown[i] = m_Properties.PropertyGrid.SelectedObject;
			}

			Assert.Equal(new object[] { Shape("Left"), m_View.Document, m_View.Document.ActiveLayer, m_View }, shown);
		}

		[Fact]
		public void RefreshButtonShowsTheNewAnchorAndAGridEditRepaints()
		{
			m_View.Selection.SingleSelect(Shape("Left"));
			m_Properties.ObjectSelectorPanel.Controls.OfType<NButton>().Single().PerformClick();
			Assert.Same(Shape("Left"), m_Properties.PropertyGrid.SelectedObject);
			// the grid shows the moved shape again, and repaints to show its new Left and Top
			Shape("Left").Bounds = new NRectangleF(70, 90, 100, 60);
			int gridRepaints = 0;
			// Counted only for the second click: with the same shape already shown, the grid must
			// still repaint to show its moved bounds.
			m_Properties.PropertyGrid.Invalidated += delegate { gridRepaints++; };
			m_Properties.ObjectSelectorPanel.Controls.OfType<NButton>().Single().PerformClick();
			Assert.NotEqual(0, gridRepaints);
			int repaints = 0;
			m_View.Invalidated += delegate { repaints++; };

			PropertyGrid grid = m_Properties.PropertyGrid;
			// A grid edit is imitated: the value is set through the property descriptor, then the
			// grid's change event is raised by reflection, which makes the view repaint.
			TypeDescriptor.GetProperties(grid.SelectedObject)["Text"].SetValue(grid.SelectedObject, "Edited");
			typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, "Left") });

			Assert.NotEqual(0, repaints);
		}

		[Fact]
		public void StatusBarShowsTheViewsStatus()
		{
			NDiagramStatusBar statusBar = m_Manager.StatusBar;
			m_View.Selection.SingleSelect(Shape("Left"));
			m_View.Selection.AppendSelect(Shape("Right"));
			Mouse(m_View, "OnMouseMove", MouseButtons.None, new Point(300, 200));
			// The expected text is the scene point under the mouse, formatted with at most two
			// decimals. For example, 150.5 shows as "150.5" and 150.0 shows as "150".
			NPointF mouse = m_View.DeviceToScene(new Point(300, 200));

			statusBar.UpdateStatusBar();

			Assert.Equal(new[] { "2 selected", "Pointer tool", string.Format("X: {0:0.##} Y: {1:0.##}", mouse.X, mouse.Y), "Pixel" },
				new[] { statusBar.PrimaryPanel, statusBar.SecondaryPanel, statusBar.MousePositionPanel, statusBar.MeasurementUnitPanel }.Select(p => p.Text));
		}
		#endregion

		#region Dialogs
		[Fact]
		public void OptionsOkWritesBackAndCancelDoesNot()
		{
			// "Cancel" runs first, so its check is made against the untouched defaults of 32 undo
			// levels and multiple selection.
			foreach (string button in new[] { "Cancel", "OK" })
			{
				OnDialog(f => f.Text == "Diagram Options", f =>
				{
					ListView categories = Find<ListView>(f, l => true);
					PropertyGrid grid = Find<PropertyGrid>(f, g => true);
					((NDrawingDocumentOptionsCategory)grid.SelectedObject).MaxUndoLevels = 5;
					// Selecting the second category switches the grid to the view options object,
					// so both categories are edited in one visit.
					categories.Items[1].Selected = true;
					((NDrawingViewOptionsCategory)grid.SelectedObject).SelectionMode = DiagramSelectionMode.Single;
					Find<Button>(f, b => b.Text == button).PerformClick();
				});
				Click("Tools", "Options...");

				Assert.Equal(button == "OK" ? 5 : 32, m_View.Document.HistoryService.MaxUndoLevels);
				Assert.Equal(button == "OK" ? DiagramSelectionMode.Single : DiagramSelectionMode.Multiple, m_View.Selection.Mode);
			}
		}

		[Theory]
		[InlineData("Tools", "Customize...", "Customize")]
		[InlineData("Help", "About...", "NAboutDialog")]
		public void DialogOpensFromItsMenu(string menu, string item, string dialog)
		{
			string opened = null;
			OnDialog(f => true, f =>
			{
				// The Customize dialog is told apart by its title and the About dialog by its type
				// name.
				opened = f.Text == "Customize" ? f.Text : f.GetType().Name;
				f.Close();
			});

			Click(menu, item);

			Assert.Equal(dialog, opened);
		}

		[Fact]
		public void TemplateWizardAddsConnectedBoxesAsOneStep()
		{
			OnDialog(f => f.Text == "Template Wizard", f => Find<Button>(f, b => b.Text == "OK").PerformClick());

			Click("Insert", "Template...");

			// The wizard adds ten items to the five already there. One Undo removes them all, so
			// they were added as a single history step.
			Assert.Equal(15, m_View.Document.ActiveLayer.ChildrenCount(null));
			Click("Edit", "Undo");
			Assert.Equal(5, m_View.Document.ActiveLayer.ChildrenCount(null));
		}

		[Theory]
		[InlineData("Tree layout...")]
		[InlineData("Force directed layout...")]
		[InlineData("Table layout...")]
		public void LayoutDialogLaysOutTheSelection(string item)
		{
			// Without a license the command throws before any dialog opens, so nothing is queued
			// yet.
			Assert.Throws<LicenseException>(() => Click("Layout", item));
			string[] before = Shapes(m_View.Document);
			// Every item on the active layer is selected, so the layout has all shapes to arrange.
			m_View.Selection.SingleSelect(m_View.Document.ActiveLayer.Children(null));
			OnDialog(f => f.GetType().Name == "NFormSelector", f => Find<Button>(f, b => b.Text == "OK").PerformClick());

			// The grant is scoped by using and lasts only for the licensed click.
			using (NLicenseManager.Instance.Diagram.GrantForTest(typeof(NLayout)))
				Click("Layout", item);

			Assert.NotEqual(before, Shapes(m_View.Document));
		}
		#endregion
	}
}
