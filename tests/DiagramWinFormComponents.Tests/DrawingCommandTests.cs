/*
 * Runs the commander's commands directly through their interfaces, with no command bars in
 * between, on the example drawing. It then checks the document, the view, and each command's own
 * Enabled and Checked state. Run executes the ids in the order given, so a sequence such as Copy
 * then Paste acts as a user's would, each step on the selection the last one left. Commands that
 * open a modal editor go through RunDialog. Mouse input and combo typing are simulated by calling
 * protected Control and ComboBox members through reflection. Expected positions follow the
 * drawing's layout, with Left at x 40 and Start at 80.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nevron;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.WinForm.Components;
using Nevron.Editors;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.Controls;
using Xunit;

namespace DiagramWinFormComponents.Tests
{
	/// <summary>
	/// The edit, view, zoom, tool, format, arrange, action and document commands of the example's
	/// commander, run on the example's drawing (boxes Start, Left and Right, two connectors).
	/// </summary>
	public class DrawingCommandTests : ExampleFormTest
	{
		#region Helpers
		NDiagramCommand Command(DiagramCommand id)
		{
			// Commands are stored under the integer value of their DiagramCommand id.
			return m_Manager.Commander.Commands.GetCommandFromId((int)id);
		}
		void Run(params DiagramCommand[] ids)
		{
			foreach (DiagramCommand id in ids)
				((INDiagramButtonCommand)Command(id)).Execute();
		}
		bool Checked(DiagramCommand id)
		{
			// Valid only for check-button commands; for any other kind the cast throws.
			return ((INDiagramCheckButtonCommand)Command(id)).Checked;
		}
		string[] Names()
		{
			// Names come in the layer's child order, which the z-order tests read. Shapes without
			// a name give their type name, so connectors appear as "NConnector".
			return m_View.Document.ActiveLayer.Children(null).OfType<NShape>().Select(s => s.Name ?? s.GetType().Name).ToArray();
		}
		/// <summary>
		/// Selects the shapes; the last one is the anchor.
		/// </summary>
		void Select(params string[] names)
		{
			// Clearing first makes sure nothing from an earlier selection stays in. The arrange
			// and format commands measure against the anchor.
			m_View.Selection.DeselectAll();
			foreach (string name in names)
				m_View.Selection.AppendSelect(Shape(name));
		}
		ToolStripItem[] ToolbarItems(string toolbar)
		{
			return m_Form.Controls.OfType<NDockingToolbar>().Single(t => t.Text == toolbar).Items.Cast<ToolStripItem>().ToArray();
		}
		/// <summary>
		/// Runs a command that opens a modal editor and, once it shows, lets the edit change what it
		/// edits and closes it with the result.
		/// </summary>
		void RunDialog(DiagramCommand id, Action<Form> edit, DialogResult result)
		{
			// A WinForms timer ticks from the modal dialog's own message loop, so it can find the
			// dialog while Run is blocked inside it.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				// Stopped before the edit, so a slow edit cannot lead to a second tick acting on
				// the same dialog.
				timer.Stop();
				edit(dialog);
				// Setting DialogResult on a modal form closes it, and the command reads the
				// result.
				dialog.DialogResult = result;
			};
			timer.Start();
			Run(id);
			timer.Dispose();
		}
		#endregion

		#region Edit
		[Fact]
		public void EditCommandsCutCopyPasteDeleteSelectAndUndoRedo()
		{
			// With no selection and no history yet, Cut and Undo are both off.
			Assert.False(Command(DiagramCommand.Cut).Enabled);
			Assert.False(Command(DiagramCommand.Undo).Enabled);

			Run(DiagramCommand.SelectAll1DShapes);
			Assert.All(m_View.Selection.Nodes.Cast<object>(), n => Assert.IsType<NConnector>(n));
			Run(DiagramCommand.SelectAll2DShapes);
			Assert.Equal(new[] { "Start", "Left", "Right" }, m_View.Selection.Nodes.Cast<NShape>().Select(s => s.Name));

			Select("Left");
			// The drawing has five items. Paste adds a copy of Left, giving 6. Cut removes that
			// pasted copy, giving 5. Deleting Left gives the four names shown, with both
			// connectors left in place.
			Run(DiagramCommand.Copy, DiagramCommand.Paste);
			Assert.Equal(6, Names().Length);
			Run(DiagramCommand.Cut);
			Select("Left");
			Run(DiagramCommand.Delete);
			Assert.Equal(new[] { "Start", "NConnector", "Right", "NConnector" }, Names());

			// Three undos reverse Delete (5), then Cut (6), then Paste (5). Redo brings the paste
			// back, giving 6.
			Run(DiagramCommand.Undo, DiagramCommand.Undo, DiagramCommand.Undo);
			Assert.Equal(5, Names().Length);
			Assert.True(Command(DiagramCommand.Redo).Enabled);
			Run(DiagramCommand.Redo);
			Assert.Equal(6, Names().Length);

			Run(DiagramCommand.SelectAll);
			Assert.Equal(6, m_View.Selection.Nodes.Count);
		}

		[Fact]
		public void EditCommandsWorkOnTheFocusedLibraryView()
		{
			// With the library view focused, Copy and Delete act on its selected master and leave
			// the drawing alone. Focusing the drawing again makes Paste drop the copied master
			// there.
			NLibraryView library = m_Manager.LibraryBrowser.ExpandedGroup.View;
			int masters = library.Document.ActiveLayer.ChildrenCount(null);
			library.Focus();
			library.Selection.SingleSelect(library.Document.ActiveLayer.Children(null)[0]);
			Run(DiagramCommand.Copy, DiagramCommand.Delete);
			Assert.Equal(masters - 1, library.Document.ActiveLayer.ChildrenCount(null));

			m_View.Focus();
			Run(DiagramCommand.Paste);
			Assert.Equal(6, Names().Length);
		}

		[Fact]
		public void UndoListUndoesTheStepsPickedAtOnce()
		{
			Select("Left", "Start");
			// Start is the anchor. These are three separate undo steps.
			Run(DiagramCommand.AlignLefts, DiagramCommand.AlignTops, DiagramCommand.NudgeRight);

			ToolStripDropDownItem undo = ToolbarItems("Standard").OfType<ToolStripSplitButton>().Single(b => b.Text == "Undo");
			undo.ShowDropDown();
			// Clicking the second entry of the drop-down undoes the two latest steps at once. The
			// nudge is undone, so Start is back at 80. AlignTops is undone, so Left keeps 80 from
			// AlignLefts but returns to y 200.
			undo.DropDownItems[1].PerformClick();

			Assert.Equal(80, Shape("Start").Bounds.X);
			Assert.Equal(new[] { 80f, 200f }, new[] { Shape("Left").Bounds.X, Shape("Left").Bounds.Y });
		}
		#endregion

		#region View, grid style, view layout, zoom
		[Fact]
		public void ViewTogglesFlipTheirSettingsAndTheirChecks()
		{
			// Each pair holds a toggle and a getter that reads the real setting it should flip.
			var toggles = new (DiagramCommand Id, Func<bool> Value)[]
			{
				(DiagramCommand.ToggleGrid, () => m_View.Grid.Visible),
				(DiagramCommand.ToggleRulers, () => m_View.HorizontalRuler.Visible && m_View.VerticalRuler.Visible),
				(DiagramCommand.ToggleGuidelines, () => m_View.GlobalVisibility.ShowGuidelines),
				(DiagramCommand.TogglePortsCommand, () => m_View.GlobalVisibility.ShowPorts),
				(DiagramCommand.ToggleShadows, () => m_View.GlobalVisibility.ShowShadows),
				(DiagramCommand.ToggleArrowheads, () => m_View.GlobalVisibility.ShowArrowheads),
				(DiagramCommand.ToggleSnapToGrid, () => m_View.SnapManager.SnapTo.Grid),
				(DiagramCommand.ToggleSnapToRulers, () => m_View.SnapManager.SnapTo.Rulers),
				(DiagramCommand.ToggleSnapToGuidelines, () => m_View.SnapManager.SnapTo.Guidelines),
				(DiagramCommand.ToggleSnapRotation, () => m_View.SnapManager.SnapRotation),
				(DiagramCommand.ToggleStatusbar, () => m_Manager.StatusBar.Visible),
				(DiagramCommand.TogglePropertyBrowser, () => m_Manager.PropertyBrowser.Visible),
				(DiagramCommand.ToggleLibraryBrowser, () => m_Manager.LibraryBrowser.Visible),
				(DiagramCommand.TogglePanAndZoom, () => m_Manager.PanAndZoomControl.Visible),
			};
			foreach (var toggle in toggles)
			{
				// The check must mirror the setting both before and after a single run.
				bool before = toggle.Value();
				Assert.Equal(before, Checked(toggle.Id));
				Run(toggle.Id);
				Assert.NotEqual(before, toggle.Value());
				Assert.Equal(!before, Checked(toggle.Id));
			}
		}

		[Fact]
		public void SnapToRulersPutsADraggedEdgeOnTheNearMark()
		{
			// Grid snapping is turned off first, so only the rulers can pull the dragged edge.
			Run(DiagramCommand.ToggleSnapToGrid, DiagramCommand.ToggleSnapToRulers);
			Mouse("OnMouseDown", 130, 110);
			Mouse("OnMouseMove", 147, 112);
			Mouse("OnMouseUp", 147, 112);
			Assert.Equal(new[] { 100f, 62f }, new[] { Shape("Start").Bounds.X, Shape("Start").Bounds.Y });
		}
		/// <summary>
		/// Sends the view a left mouse event at a point of the control.
		/// </summary>
		void Mouse(string method, int x, int y)
		{
			// Calls the protected handler directly with client coordinates, without going through
			// the message queue.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_View, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void GridStyleAndViewLayoutCycleBackToTheFirstWithTheirImage()
		{
			ImageList list, expectedList;
			int index, expectedIndex;
			Run(DiagramCommand.SetGridStyleToInterlacedVertically);
			Assert.True(Checked(DiagramCommand.SetGridStyleToInterlacedVertically));
			// Running the parent option after the last style wraps to style 0, MajorLines. Its
			// check and its image follow.
			Run(DiagramCommand.ChangeGridStyle);
			Assert.Equal((GridStyle)0, m_View.Grid.GridStyle);
			Assert.True(Checked(DiagramCommand.SetGridStyleToMajorLines));
			((INDiagramOptionMenuCommand)Command(DiagramCommand.ChangeGridStyle)).GetSelectedItemImageInfo(out list, out index);
			NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToMajorLines, out expectedList, out expectedIndex);
			Assert.Equal(expectedIndex, index);

			// StretchToHeight wraps to Normal when the parent runs. The split button's button part
			// runs the same cycle once more, giving Fit.
			Run(DiagramCommand.SetViewLayoutToStretchToHeight, DiagramCommand.ChangeViewLayout);
			Assert.Equal(ViewLayout.Normal, m_View.ViewLayout);
			ToolbarItems("View").OfType<ToolStripSplitButton>().Single(b => b.Text == "View layout").PerformButtonClick();
			Assert.Equal(ViewLayout.Fit, m_View.ViewLayout);
			Assert.True(Checked(DiagramCommand.SetViewLayoutToFit));
			((INDiagramOptionMenuCommand)Command(DiagramCommand.ChangeViewLayout)).GetSelectedItemImageInfo(out list, out index);
			NDWFCR.GetCommandImageInfo(DiagramCommand.SetViewLayoutToFit, out expectedList, out expectedIndex);
			Assert.Equal(expectedIndex, index);
		}

		[Fact]
		public void ZoomCommandsAndTheComboScaleTheViewAndStopInFitOrStretch()
		{
			NDiagramComboCommand combo = (NDiagramComboCommand)Command(DiagramCommand.ZoomPercent);
			// Each zoom step is a factor of 1.25: 1 goes to 1.25, and dividing twice gives 0.8.
			Run(DiagramCommand.ZoomIn);
			Assert.Equal(1.25f, m_View.ScaleX);
			Run(DiagramCommand.ZoomOut, DiagramCommand.ZoomOut);
			Assert.Equal(0.8f, m_View.ScaleX, 3);

			combo.Execute("150%");
			Assert.Equal(1.5f, m_View.ScaleX);
			// A bare number is read as a percentage, the same as with a percent sign.
			combo.Execute("37");
			Assert.Equal(0.37f, m_View.ScaleX, 3);
			combo.Execute("big");
			combo.Execute("120%");
			Assert.Equal(0.37f, m_View.ScaleX, 3);
			Assert.Equal(ViewLayout.Normal, m_View.ViewLayout);
			// A layout name switches the view layout instead of the scale. After "Width" the combo
			// and ZoomIn stay enabled.
			combo.Execute("Width");
			Assert.Equal(ViewLayout.StretchToWidth, m_View.ViewLayout);
			Assert.True(combo.Enabled && Command(DiagramCommand.ZoomIn).Enabled);

			NComboBox box = ((NComboBoxCommandContext)m_Manager.Contexts.ContextFromID((int)DiagramCommand.ZoomPercent)).ComboBox;
			m_View.Focus();
			// Typing is simulated by setting the text, raising OnTextUpdate, refreshing, then
			// sending Enter through ProcessCmdKey. The view is focused first so the combo acts on
			// it.
			box.Text = "90";
			typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
			m_Manager.Refresh();
			Message enter = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
			typeof(ComboBox).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { enter, Keys.Enter });
			Assert.Equal(0.9f, m_View.ScaleX, 3);

			combo.Execute("Fit");
			Assert.Equal(ViewLayout.Fit, m_View.ViewLayout);
			// Fit and Stretch turn off the combo and both zoom buttons.
			Assert.False(combo.Enabled || Command(DiagramCommand.ZoomIn).Enabled || Command(DiagramCommand.ZoomOut).Enabled);
			combo.Execute("Stretch");
			Assert.False(combo.Enabled);
		}
		#endregion

		#region Tools
		[Fact]
		public void ToolCommandsEnableOneToolAndTheConnectorTypeShowsItsImage()
		{
			NToolCollection tools = m_View.Controller.Tools;
			// Enabling one tool turns the others off, the pointer's selector included, and the
			// checks follow.
			Run(DiagramCommand.EnableCreateEllipseTool);
			Assert.True(tools.IsToolEnabled(NDWFR.ToolCreateEllipse) && Checked(DiagramCommand.EnableCreateEllipseTool));
			Assert.False(tools.IsToolEnabled(NDWFR.ToolSelector) || Checked(DiagramCommand.EnablePointerTool));
			Run(DiagramCommand.EnablePanTool);
			Assert.False(tools.IsToolEnabled(NDWFR.ToolCreateEllipse));
			Run(DiagramCommand.EnablePointerTool);
			Assert.True(tools.IsToolEnabled(NDWFR.ToolSelector) && !tools.IsToolEnabled(NDWFR.ToolPan));

			// Picking a connector type also enables the connector tool, sets its type, and checks
			// only that type. The tool option's image then follows the picked type.
			Run(DiagramCommand.SetNewConnectorToStep3FirstVertical);
			Assert.True(tools.IsToolEnabled(NDWFR.ToolCreateConnector));
			Assert.Equal(ConnectorType.Step3FirstVertical, ((NCreateConnectorTool)tools.GetToolByName(NDWFR.ToolCreateConnector)).ConnectorType);
			Assert.True(Checked(DiagramCommand.SetNewConnectorToStep3FirstVertical) && !Checked(DiagramCommand.SetNewConnectorToLine));
			ImageList list, expectedList;
			int index, expectedIndex;
			((INDiagramOptionMenuCommand)Command(DiagramCommand.EnableCreateConnectorTool)).GetSelectedItemImageInfo(out list, out index);
			NDWFCR.GetCommandImageInfo(DiagramCommand.SetNewConnectorToStep3FirstVertical, out expectedList, out expectedIndex);
			Assert.Equal(expectedIndex, index);
		}
		#endregion

		#region Format, style dialogs, document
		[Fact]
		public void TextFormatChangesTheSelectionOrTheDocumentAndChecksFollowTheAnchor()
		{
			// Start is the anchor. Bold and italic add up on Left's font style, and the alignments
			// reach every selected shape.
			Select("Left", "Start");
			Run(DiagramCommand.MakeBoldText, DiagramCommand.MakeItalicText, DiagramCommand.AlignTextRight, DiagramCommand.AlignTextBottom);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, Shape("Left").ComposeTextStyle().FontStyle.Style);
			Assert.Equal(HorzAlign.Right, Shape("Start").ComposeTextStyle().StringFormatStyle.HorzAlign);
			Assert.True(Checked(DiagramCommand.MakeBoldText) && Checked(DiagramCommand.AlignTextRight) && Checked(DiagramCommand.AlignTextBottom));
			Assert.False(Checked(DiagramCommand.MakeUnderlineText) || Checked(DiagramCommand.AlignTextCenter));
			Run(DiagramCommand.MakeBoldText);
			Assert.Equal(FontStyle.Italic, Shape("Left").ComposeTextStyle().FontStyle.Style);
			Select("Right");
			// Checks are read from the anchor's style, so selecting the plain Right clears the
			// italic check.
			Assert.False(Checked(DiagramCommand.MakeItalicText));

			m_View.Selection.DeselectAll();
			// With nothing selected, the format goes to the document's own text style and can be
			// undone like any other change.
			Run(DiagramCommand.MakeUnderlineText);
			Assert.Equal(FontStyle.Underline, m_View.Document.ComposeTextStyle().FontStyle.Style);
			Assert.True(Checked(DiagramCommand.MakeUnderlineText));
			Run(DiagramCommand.Undo);
			Assert.Equal(FontStyle.Regular, m_View.Document.ComposeTextStyle().FontStyle.Style);
		}

		[Fact]
		public void StyleDialogsApplyTheirResultToTheSelectionOnOkOnly()
		{
			Select("Left", "Start");
			// The dialog is cast to lI1l1I1l1 and its m_ObjectOut is edited before OK. Only the
			// two selected shapes take the gold fill; Right stays white.
			RunDialog(DiagramCommand.ChangeFillStyle, d => ((NFillStyle)((lI1l1I1l1)d).m_ObjectOut).Color = Color.Gold, DialogResult.OK);
			Assert.Equal(Color.Gold, Shape("Left").ComposeFillStyle().Color);
			Assert.Equal(Color.Gold, Shape("Start").ComposeFillStyle().Color);
			Assert.Equal(Color.White, Shape("Right").ComposeFillStyle().Color);

			// Cancel discards the edited width, so the stroke stays at 1.
			RunDialog(DiagramCommand.ChangeStrokeStyle, d => ((NStrokeStyle)((lI1l1I1l1)d).m_ObjectOut).Width = 5, DialogResult.Cancel);
			Assert.Equal(1, Shape("Start").ComposeStrokeStyle().Width);

			// The protection dialog's first control is a CheckedListBox. Checking an item and
			// pressing OK changes the protection.
			RunDialog(DiagramCommand.ChangeProtection, d => ((CheckedListBox)d.Controls[0]).SetItemChecked(0, true), DialogResult.OK);
			NAbilities protection = Shape("Start").Protection;
			Assert.NotEqual(NAbilities.None, protection);
			IButtonControl escape = null;
			RunDialog(DiagramCommand.ChangeProtection, d => { ((CheckedListBox)d.Controls[0]).SetItemChecked(1, true); escape = d.CancelButton; }, DialogResult.Cancel);
			// The dialog's Escape button carries Cancel, and cancelling keeps the protection from
			// before.
			Assert.Equal(DialogResult.Cancel, escape.DialogResult);
			Assert.Equal(protection, Shape("Start").Protection);
			// Two undos reverse the protection change, then the fill change.
			Run(DiagramCommand.Undo, DiagramCommand.Undo);
			Assert.Equal(Color.White, Shape("Start").ComposeFillStyle().Color);

			RunDialog(DiagramCommand.DocumentBackground, d => ((NBackgroundStyle)((lI1l1I1l1)d).m_ObjectOut).Color = Color.Linen, DialogResult.OK);
			Assert.Equal(Color.Linen, m_View.Document.BackgroundStyle.Color);
			int listRepaints = 0;
			RunDialog(DiagramCommand.DocumentLayers, d =>
			{
				PropertyGrid grid = (PropertyGrid)d.Controls[0];
				d.Controls[1].Invalidated += delegate { listRepaints++; };
				grid.SelectedObject.GetType().GetProperty("Name").SetValue(grid.SelectedObject, "Top");
				// Raising OnPropertyValueChanged stands in for editing the layer's name in the
				// grid. The list beside it must repaint.
				typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, "Layer") });
				escape = d.CancelButton;
			}, DialogResult.OK);
			Assert.Equal("Top", m_View.Document.ActiveLayer.Name);
			Assert.NotEqual(0, listRepaints);
			// In the layers dialog, the Escape button carries OK.
			Assert.Equal(DialogResult.OK, escape.DialogResult);
		}
		#endregion

		#region Arrange
		[Fact]
		public void ArrangeCommandsMoveAndSizeTheOthersToTheAnchor()
		{
			// Nothing selected, or a single shape, leaves the align commands off. Centring in the
			// document already works on one shape.
			Assert.False(Command(DiagramCommand.AlignLefts).Enabled);
			Select("Left");
			Assert.False(Command(DiagramCommand.AlignLefts).Enabled);
			Assert.True(Command(DiagramCommand.CenterInDocumentHorizontally).Enabled);

			Select("Left", "Right", "Start");
			// Start is the anchor at x 80, so Left moves from 40 to 80. Undo and Redo move it back
			// and forth.
			Run(DiagramCommand.AlignLefts);
			Assert.Equal(new[] { 80f, 80f, 80f }, new[] { "Start", "Left", "Right" }.Select(n => Shape(n).Bounds.X));
			Run(DiagramCommand.Undo);
			Assert.Equal(40, Shape("Left").Bounds.X);
			Run(DiagramCommand.Redo);
			Assert.Equal(80, Shape("Left").Bounds.X);

			Run(DiagramCommand.AlignBottoms, DiagramCommand.AlignCenters);
			Assert.Equal(60, Shape("Right").Bounds.Y);
			Shape("Right").Bounds = new NRectangleF(300, 80, 50, 20);
			// Right keeps its top-left and width but takes the anchor's height of 60.
			Run(DiagramCommand.MakeSameHeight);
			Assert.Equal(new[] { 300f, 80f, 50f, 60f }, Rect("Right"));
			Run(DiagramCommand.AlignMiddles, DiagramCommand.MakeSameWidth);
			Assert.Equal(new[] { 300f, 60f, 100f, 60f }, Rect("Right"));

			Select("Left", "Right", "Start");
			Shape("Left").Bounds = new NRectangleF(0, 60, 100, 60);
			// Left at 0 and Right at 300 stay as the outer shapes, and Start is placed between
			// them at 150.
			Run(DiagramCommand.MakeHorizontalSpacingEqual);
			Assert.Equal(new[] { 0f, 150f, 300f }, new[] { "Left", "Start", "Right" }.Select(n => Shape(n).Bounds.X));
			// Increasing the spacing moves the outer shapes outward and leaves Start where it is.
			Run(DiagramCommand.IncreaseHorizontalSpacing);
			Assert.Equal(150, Shape("Start").Bounds.X);
			Assert.True(Shape("Left").Bounds.X < 0 && Shape("Right").Bounds.X > 300);
			// With spacing removed, the three shapes, each 100 wide, touch around Start: 50, 150,
			// 250.
			Run(DiagramCommand.RemoveHorizontalSpacing);
			Assert.Equal(new[] { 50f, 150f, 250f }, new[] { "Left", "Start", "Right" }.Select(n => Shape(n).Bounds.X));
			Run(DiagramCommand.CenterInDocumentHorizontally);
			Assert.Equal(250, Shape("Left").Bounds.X);

			Shape("Start").Bounds = new NRectangleF(13, 27, 33, 51);
			Select("Start");
			// From 13,27,33,51 to 20,20,40,60: each value goes to the nearest multiple of 20.
			Run(DiagramCommand.AlignToGrid, DiagramCommand.SizeToGrid);
			Assert.Equal(new[] { 20f, 20f, 40f, 60f }, Rect("Start"));
		}
		float[] Rect(string name)
		{
			NRectangleF b = Shape(name).Bounds;
			return new[] { b.X, b.Y, b.Width, b.Height };
		}
		#endregion

		#region Action
		[Fact]
		public void ActionCommandsRotateFlipReorderGroupAndNudge()
		{
			Assert.False(Command(DiagramCommand.RotateLeft).Enabled);
			Select("Left", "Right");
			// The flip swaps the two shapes within their joint bounds: Left at 40 and Right at 220
			// trade places.
			Run(DiagramCommand.FlipHorizontal);
			Assert.Equal(new[] { 220f, 40f }, new[] { Shape("Left").Bounds.X, Shape("Right").Bounds.X });
			m_View.Document.Settings.RotationStep = 30;
			Run(DiagramCommand.RotateRight);
			Assert.Equal(30, Shape("Left").Angle);
			// Both selected shapes turned right to 30. Two left turns take Right through 0 to 330.
			Run(DiagramCommand.RotateLeft, DiagramCommand.RotateLeft);
			Assert.Equal(330, Shape("Right").Angle);
			m_View.Document.Settings.RotationStep = 10;
			Run(DiagramCommand.RotateRight);
			Assert.Equal(345, Shape("Right").Angle);
			// With rotation snapping off, a right turn adds exactly the 10-degree step: 345
			// becomes 355.
			Run(DiagramCommand.ToggleSnapRotation, DiagramCommand.RotateRight);
			Assert.Equal(355, Shape("Right").Angle);

			Run(DiagramCommand.BringToFront);
			// Bring to front moves both selected shapes to the end of the child order.
			Assert.Equal(new[] { "Left", "Right" }, Names().Skip(3));
			Select("Start");
			Run(DiagramCommand.BringForward);
			Assert.Equal("Start", Names()[1]);
			Run(DiagramCommand.SendToBack);
			Assert.Equal("Start", Names()[0]);
			// Once Start is at the back, there is nothing behind it, so SendBackward turns off.
			Assert.False(Command(DiagramCommand.SendBackward).Enabled);

			m_View.Document.Settings.NudgeRight = 7;
			Run(DiagramCommand.NudgeRight, DiagramCommand.NudgeBottom);
			Assert.Equal(new[] { 87f, 61f }, new[] { Shape("Start").Bounds.X, Shape("Start").Bounds.Y });

			Select("Left", "Right", "Start");
			Assert.False(Command(DiagramCommand.Ungroup).Enabled);
			Run(DiagramCommand.Group);
			// Grouping leaves the new group as the anchor. Ungroup and Decompose each restore the
			// five items.
			NGroup group = (NGroup)m_View.Selection.AnchorNode;
			Assert.Equal(3, group.Shapes.Count);
			Assert.True(Command(DiagramCommand.Ungroup).Enabled && !Command(DiagramCommand.Decompose).Enabled);
			Run(DiagramCommand.Ungroup);
			Assert.Equal(5, Names().Length);
			Run(DiagramCommand.Compose);
			Assert.IsType<NCompositeShape>(m_View.Selection.AnchorNode);
			Run(DiagramCommand.Decompose);
			Assert.Equal(5, Names().Length);
		}

		[Fact]
		public void ConnectorActionsReverseReflexAndReroute()
		{
			// The first connector runs from Start to Left.
			NConnector connector = m_View.Document.ActiveLayer.Children(null).OfType<NConnector>().First();
			Select("Left");
			// Reverse is off while a shape is selected and needs a connector.
			Assert.False(Command(DiagramCommand.Reverse).Enabled);
			m_View.Selection.SingleSelect(connector);
			Run(DiagramCommand.Reverse);
			Assert.Equal(new[] { "Left", "Start" }, new[] { connector.FromShape.Name, connector.ToShape.Name });
			Run(DiagramCommand.Reflex);
			// Reflex connects both ends to one shape, after which it turns itself off.
			Assert.Same(connector.FromShape, connector.ToShape);
			Assert.False(Command(DiagramCommand.Reflex).Enabled);

			NConnector free = new NConnector(new NPointF(0, 0), new NPointF(250, 220));
			m_View.Document.ActiveLayer.AddChild(free);
			m_View.Selection.SingleSelect(free);
			// Rerouting the free connector glues its end at 250,220 to Right. Its start at 0,0
			// stays free.
			Run(DiagramCommand.Reroute);
			Assert.Equal("Right", free.ToShape.Name);
			Assert.Null(free.FromShape);
			// Run only to show that updating the model bounds does not throw.
			Run(DiagramCommand.UpdateModelBounds);
		}
		#endregion
	}
}
