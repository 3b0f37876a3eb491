/*
 * Drives the example form through its command bars manager. Menu items, a shortcut and a toolbar
 * button are clicked as a user would click them. m_Manager.Refresh() is then called by hand in
 * place of the timer, so the enabled, checked, combo and image states of the contexts can be
 * asserted straight away. Other tests check the commander's command list, the context built for
 * each command, and the context menus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.Diagram.WinForm.Components;
using Nevron.UI.WinForm.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiagramWinFormComponents.Tests
{
	/// <summary>
	/// Runs the example's form: menu items clicked as a user does, the command bars refreshed as
	/// their timer does.
	/// </summary>
	public class CommandBarsTests : ExampleFormTest
	{
		#region Helpers
		NCommandContext Context(DiagramCommand id)
		{
			// Contexts are keyed by the command's integer id, hence the cast from DiagramCommand.
			return m_Manager.Contexts.ContextFromID((int)id);
		}
		#endregion

		[Fact]
		public void EachCommandIsRegisteredOnceAndHasOneContext()
		{
			NDiagramCommandCollection commands = m_Manager.Commander.Commands;
			// Ids are collected in collection order, so an index in ids is also an index in
			// commands.
			List<int> ids = Enumerable.Range(0, commands.Count).Select(i => commands[i].Id).ToList();

			Assert.Equal(161, ids.Count);
			Assert.Equal(ids.Count, ids.Distinct().Count());
			// Looking a command up by id must return the same object as indexing the collection.
			Assert.All(ids, id => Assert.Same(commands[ids.IndexOf(id)], commands.GetCommandFromId(id)));
			// Every command has exactly one context; the two id lists are sorted before comparing.
			Assert.Equal(ids.OrderBy(i => i), m_Manager.Contexts.Cast<NCommandContext>().Select(c => c.Properties.ID).OrderBy(i => i));
			commands.Clear();
			// After Clear, a lookup by a former id gives null.
			Assert.Null(commands.GetCommandFromId(ids[0]));
		}

		[Fact]
		public void MenuItemRunsItsCommandAndTheRefreshChecksIt()
		{
			MenuItem("View", "Grid").PerformClick();
			// Without Refresh, the menu item's Checked would still show the state from before the
			// click.
			m_Manager.Refresh();

			Assert.False(m_View.Grid.Visible);
			Assert.False(Context(DiagramCommand.ToggleGrid).Properties.Checked);
			Assert.False(((ToolStripMenuItem)MenuItem("View", "Grid")).Checked);
			Assert.True(((ToolStripMenuItem)MenuItem("View", "Rulers")).Checked);

			MenuItem("View", "Rulers").PerformClick();
			m_Manager.Refresh();

			Assert.False(m_View.HorizontalRuler.Visible || m_View.VerticalRuler.Visible);
			Assert.False(((ToolStripMenuItem)MenuItem("View", "Rulers")).Checked);
		}

		[Fact]
		public void ShortcutAndToolbarButtonRunTheirCommands()
		{
			MethodInfo processCmdKey = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
			// ProcessCmdKey is protected, so it is called through reflection with a Ctrl+A key
			// message aimed at the view. All five items of the drawing end up selected.
			processCmdKey.Invoke(m_Form, new object[] { Message.Create(m_View.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero), Keys.Control | Keys.A });

			Assert.Equal(5, m_View.Selection.Nodes.Count);

			m_Form.Controls.OfType<NDockingToolbar>().Single(t => t.Text == "View").Items.Cast<ToolStripItem>().Single(i => i.Text == "Grid").PerformClick();

			Assert.False(m_View.Grid.Visible);
		}

		[Fact]
		public void RefreshEnablesTheEditCommandsByTheSelection()
		{
			// With nothing selected, Cut and the align commands are off. Two selected shapes turn
			// them on, but Undo stays off because selecting is not an undoable change.
			m_Manager.Refresh();
			Assert.False(MenuItem("Edit", "Cut").Enabled);
			Assert.False(Context(DiagramCommand.AlignLefts).Properties.Enabled);

			m_View.Selection.SingleSelect(Shape("Left"));
			m_View.Selection.AppendSelect(Shape("Right"));
			m_Manager.Refresh();

			Assert.True(MenuItem("Edit", "Cut").Enabled);
			Assert.True(Context(DiagramCommand.AlignLefts).Properties.Enabled);
			Assert.False(Context(DiagramCommand.Undo).Properties.Enabled);
		}

		[Fact]
		public void ComboContextRunsWithTheTextPicked()
		{
			MenuItem("View", "Zoom Percent", "50%").PerformClick();
			m_Manager.Refresh();

			Assert.Equal(0.5f, m_View.ScaleX);
			// The combo shows the scale formatted as "0.##%" in the current culture, so the
			// expected text is built the same way.
			Assert.Equal(0.5f.ToString("0.##%"), ((NComboBoxCommandContext)Context(DiagramCommand.ZoomPercent)).ComboBox.Text);
		}

		[Fact]
		public void OptionMenuShowsTheImageOfTheCheckedItem()
		{
			MenuItem("View", "Grid style", "Major dots").PerformClick();
			m_Manager.Refresh();

			ImageList list;
			int index;
			// The option menu's context must show the list and index that
			// NDWFCR.GetCommandImageInfo gives for the checked item.
			NDWFCR.GetCommandImageInfo(DiagramCommand.SetGridStyleToMajorDots, out list, out index);
			Assert.Equal(GridStyle.MajorDots, m_View.Grid.GridStyle);
			Assert.Same(list, Context(DiagramCommand.ChangeGridStyle).Properties.ImageList);
			Assert.Equal(index, Context(DiagramCommand.ChangeGridStyle).Properties.ImageIndex);
		}

		[Fact]
		public void ContextMenuHoldsTheCommandsThatHaveContexts()
		{
			// The builder gives a different menu for a shape than for the document: Cut only for
			// the shape, and the document's menu starting with its two dialogs.
			NContextMenu shapeMenu = m_Manager.ContextMenuBuilder.BuildContextMenu(Shape("Left"));
			NContextMenu documentMenu = m_Manager.ContextMenuBuilder.BuildContextMenu(m_View.Document);
			string[] shapeTexts = shapeMenu.Commands.Cast<NCommand>().Select(c => c.Properties.Text).ToArray();
			string[] documentTexts = documentMenu.Commands.Cast<NCommand>().Select(c => c.Properties.Text).ToArray();

			Assert.Contains("Cut", shapeTexts);
			Assert.Equal(new[] { "Format", "View", "Action" }, shapeTexts.Where(t => t == "Format" || t == "View" || t == "Action"));
			Assert.Equal(new[] { "Page Setup...", "Image Export..." }, documentTexts.Take(2));
			Assert.DoesNotContain("Cut", documentTexts);
		}

		[Fact]
		public void ANewCommanderTakesTheManagersTargets()
		{
			NPanAndZoomControl panAndZoom = new NPanAndZoomControl();
			// Set before the new commander is assigned, so it is among the targets the manager
			// passes on.
			m_Manager.PanAndZoomControl = panAndZoom;
			NDiagramCommander commander = new NDiagramCommander();
			m_Manager.Commander = commander;

			Assert.Same(m_View, commander.View);
			Assert.Same(panAndZoom, commander.PanAndZoomControl);
			Assert.Same(m_Manager.LibraryBrowser, commander.LibraryBrowser);
		}
	}
}
