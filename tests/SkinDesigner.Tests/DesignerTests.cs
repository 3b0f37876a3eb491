/*
 * Drives the skin designer form in-process as a user would, clicking menu commands by ID and
 * reading the designer's internal fields to check results. Parallel runs are off because the tests
 * share static state such as panelsStatePath and NSkinManager.Instance, and the WinForms message
 * loop. Each test gets a fresh designer whose panel layout file lives in its own temp folder;
 * Dispose clears the modified flag before closing, so no save prompt is left waiting. A dialog is
 * answered by arming a timer before the click that opens it: the timer ticks inside the dialog's
 * modal loop, finds the form, and acts on it. Application.DoEvents after each step lets queued
 * messages run before the asserts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Nevron.UI.WinForm.SkinDesigner;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkinDesigner.Tests
{
	/// <summary>
	/// Runs the skin designer's form as a user does: menu items clicked by command ID, dialogs
	/// answered as they open.
	/// </summary>
	public class DesignerTests : IDisposable
	{
		/// <summary>
		/// Both keys use state index 0, the state selected by the "Normal" and "Active" nodes;
		/// index 1 is used below for "Hot".
		/// </summary>
		static readonly NSkinKey ButtonNormal = new NSkinKey((int)SkinElementId.Button, 0);
		static readonly NSkinKey FrameActive = new NSkinKey((int)SkinElementId.FormFrame, 0);
		readonly string m_Dir = Path.Combine(Path.GetTempPath(), "skindesigner-tests-" + Guid.NewGuid().ToString("N"));
		NSkinDesigner m_Designer;

		public DesignerTests()
		{
			Directory.CreateDirectory(m_Dir);
			m_Designer = Open();
		}

		public void Dispose()
		{
			// A test that closed or exited the designer leaves it disposed, and it is not closed
			// again; the flag is cleared first so that Close asks nothing.
			if(!m_Designer.IsDisposed)
			{
				m_Designer.skinModified = false;
				m_Designer.Close();
			}
			Directory.Delete(m_Dir, true);
		}

		#region Helpers
		NSkinDesigner Open()
		{
			// The static path is set before construction, so the layout is read from and written
			// to this test's folder only.
			NSkinDesigner.panelsStatePath = Path.Combine(m_Dir, "PanelsState.xml");
			NSkinDesigner designer = new NSkinDesigner();
			designer.Show();
			Application.DoEvents();
			return designer;
		}

		/// <summary>
		/// Clicks the menu item of the command with the ID.
		/// </summary>
		void Click(int id)
		{
			// Searches one level of drop-down items for an NCommand tag with the ID; First throws
			// if no menu item carries it.
			ToolStrip menu = Find<NMenuBar>(m_Designer, m => true);
			ToolStripItem item = menu.Items.OfType<ToolStripDropDownItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>())
				.First(i => i.Tag is NCommand && ((NCommand)i.Tag).Properties.ID == id);
			item.PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Selects the explorer node at the path of node texts.
		/// </summary>
		void Select(params string[] path)
		{
			// Walks the path level by level, each text matching a child at that level, and selects
			// the last node; an unknown text throws.
			TreeNodeCollection nodes = m_Designer.m_Explorer.Nodes;
			TreeNode node = null;
			foreach(string text in path)
			{
				node = nodes.Cast<TreeNode>().First(n => n.Text == text);
				nodes = node.Nodes;
			}
			m_Designer.m_Explorer.SelectedNode = node;
			Application.DoEvents();
		}

		/// <summary>
		/// Acts on the first open form that matches, as soon as it shows in a modal loop.
		/// </summary>
		static void OnDialog(Func<Form, bool> match, Action<Form> act)
		{
			// A WinForms timer ticks on the UI thread, including inside a dialog's modal loop, so
			// it finds the dialog while the Click that opened it is still blocked. It stops and
			// disposes itself before acting, so act runs once. If no matching visible form ever
			// shows, it keeps polling every 50 ms.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if(form == null)
					return;
				timer.Stop();
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		static void Answer(string button)
		{
			// The task dialog's button is chosen by its caption.
			OnDialog(f => f.GetType().Name == "NTaskDialogForm", f => Find<Button>(f, b => b.Text == button).PerformClick());
		}

		static void ChooseFile(string path)
		{
			// The path goes into the file dialog's editable combo; accepting either Open or Save
			// serves both loading and saving.
			OnDialog(f => f.GetType().Name == "DialogForm", f =>
			{
				Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Find<Button>(f, b => b.Text == "Open" || b.Text == "Save").PerformClick();
			});
		}

		/// <summary>
		/// Depth-first in control order: a match nested inside an earlier child is returned before
		/// a later sibling, and null means none was found.
		/// </summary>
		static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			foreach(Control child in root.Controls)
			{
				T found = child is T && match((T)child) ? (T)child : Find(child, match);
				if(found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Sets a property of the current state as the property grid does and raises its change.
		/// </summary>
		void EditState(string property, object value)
		{
			// Sets the value through the grid's own descriptor, then invokes the protected
			// OnPropertyValueChanged with the old value, so the designer reacts as it does to a
			// user's edit.
			PropertyGrid grid = Find<PropertyGrid>(m_Designer, g => true);
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(grid.SelectedObject)[property];
			object old = descriptor.GetValue(grid.SelectedObject);
			descriptor.SetValue(grid.SelectedObject, value);
			typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, old) });
		}

		string SaveAs(string name)
		{
			// The file dialog is armed before the click because Click blocks until the dialog
			// closes.
			string path = Path.Combine(m_Dir, name);
			ChooseFile(path);
			Click(4);
			return path;
		}
		#endregion

		[Fact]
		public void StartShowsFourPanelsAndRestoresTheLayoutSavedOnClose()
		{
			string[] panels = { "Skin Explorer", "Control Preview", "State Properties", "State Preview" };
			Assert.All(panels, text => Assert.True(Find<NDockingPanel>(m_Designer, p => p.Text == text).Visible));

			NDockingPanelHost host = (NDockingPanelHost)Find<NDockingPanel>(m_Designer, p => p.Text == "Skin Explorer").Parent;
			// Closing must write the layout file, and reopening must read it back, giving the host
			// a width of 300.
			host.SizeInfo.PrefferedSize = new Size(300, 200);
			m_Designer.Close();
			Assert.True(File.Exists(NSkinDesigner.panelsStatePath));

			m_Designer = Open();
			Assert.Equal(300, Find<NDockingPanel>(m_Designer, p => p.Text == "Skin Explorer").Parent.Width);
		}

		[Fact]
		public void ExplorerSwapsThePreviewForEachGroupAndEnabledBoxDisablesIt()
		{
			int previews = 0;
			foreach(TreeNode group in m_Designer.m_Explorer.Nodes)
			{
				// Selects the first state of the first element in each group; Glyphs has no
				// preview, and every other group shows exactly one NSkinControlPreview, 22 in all.
				Select(group.Text, group.Nodes[0].Text, group.Nodes[0].Nodes[0].Text);
				if(group.Text == "Glyphs")
				{
					Assert.Null(m_Designer.controlPreview);
					continue;
				}
				NSkinPreview preview = Assert.IsType<NSkinPreview>(m_Designer.controlPreview);
				Assert.IsAssignableFrom<NSkinControlPreview>(Assert.Single(preview.fillPanel.Controls.Cast<Control>()));
				previews++;
			}
			Assert.Equal(22, previews);
			// a recreated handle fills the tree anew, not twice
			int groups = m_Designer.m_Explorer.Nodes.Count;
			// RecreateHandle is protected on Control, so it is called through reflection.
			typeof(Control).GetMethod("RecreateHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Designer.m_Explorer, null);
			Assert.Equal(groups, m_Designer.m_Explorer.Nodes.Count);

			Select("Buttons", "PushButton", "Normal");
			NButton button = Find<NButton>(m_Designer.controlPreview, b => b.Text == "Push Button");
			// Unchecking the preview's Enabled box must disable its push button.
			Find<NCheckBox>(m_Designer.controlPreview, c => c.Text == "Enabled").Checked = false;
			Assert.False(button.Enabled);
		}

		[Fact]
		public void AddEditAndRemoveEntries()
		{
			Select("Form", "Frame", "Active");
			Click(6);
			NFormSkinState frame = Assert.IsType<NFormSkinState>(m_Designer.currentSkin.GetEntry(FrameActive));
			// An added form-frame entry becomes an NFormSkinState and is shown in the state
			// preview.
			Assert.Same(frame, m_Designer.m_StatePreview.m_State);

			Select("Buttons", "PushButton", "Normal");
			Click(6);
			NSkinState state = Assert.IsType<NSkinState>(m_Designer.currentSkin.GetEntry(ButtonNormal));
			Assert.Same(state, Find<PropertyGrid>(m_Designer, g => true).SelectedObject);

			// The flag is cleared so that the edit alone must set it again.
			m_Designer.skinModified = false;
			int buttonRepaints = 0;
			Find<NButton>(m_Designer.controlPreview, b => b.Text == "Push Button").Invalidated += delegate { buttonRepaints++; };
			EditState("BackColor", Color.Red);
			Assert.True(m_Designer.skinModified);
			Assert.NotEqual(0, buttonRepaints);
			// The state preview is drawn into a bitmap of its own size so a pixel can be checked
			// for the new back color.
			using(Bitmap bitmap = new Bitmap(m_Designer.m_StatePreview.Width, m_Designer.m_StatePreview.Height))
			{
				m_Designer.m_StatePreview.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(8, 8).ToArgb());
			}

			// Removing clears only the selected entry and the preview's state; the frame entry
			// stays.
			Click(7);
			Assert.Null(m_Designer.currentSkin.GetEntry(ButtonNormal));
			Assert.Null(m_Designer.m_StatePreview.m_State);
			Assert.NotNull(m_Designer.currentSkin.GetEntry(FrameActive));
		}

		[Fact]
		public void AddingOverAnEntryReplacesItAndRemovingAMissingOneChangesNothing()
		{
			Select("Buttons", "PushButton", "Normal");
			Click(6);
			NSkinState first = m_Designer.currentSkin.GetEntry(ButtonNormal);
			Click(6);
			// Adding again over an existing entry puts a new object in its place.
			Assert.NotSame(first, m_Designer.currentSkin.GetEntry(ButtonNormal));

			Select("Buttons", "PushButton", "Hot");
			// Hot has no entry, so removing it leaves Normal untouched.
			Click(7);
			Assert.Null(m_Designer.currentSkin.GetEntry(new NSkinKey((int)SkinElementId.Button, 1)));
			Assert.NotNull(m_Designer.currentSkin.GetEntry(ButtonNormal));

			// a group or element node gives no key, so nothing is added
			Select("Buttons", "CheckBox");
			Click(6);
			// Adding on the CheckBox element node leaves no current state.
			Assert.Null(m_Designer.currentState);
		}

		[Fact]
		public void SaveAsThenNewThenLoadSkinGivesTheSameEntriesBack()
		{
			Select("Form", "Frame", "Active");
			Click(6);
			EditState("CaptionColor", Color.SteelBlue);
			Select("Buttons", "PushButton", "Normal");
			Click(6);
			EditState("BorderColor", Color.Navy);

			string path = SaveAs("saved.xml");
			// Save As clears the modified flag and makes the chosen path current.
			Assert.False(m_Designer.skinModified);
			Assert.Equal(path, m_Designer.m_sCurrFilePath);

			// New and Load Skin replace a modified skin with an unmodified one, and the preview's
			// button repaints with it
			Select("Buttons", "PushButton", "Hot");
			Click(6);
			List<NSkin> paintedSkins = new List<NSkin>();
			Find<NButton>(m_Designer.controlPreview, b => b.Text == "Push Button").Invalidated += delegate { paintedSkins.Add(NSkinManager.Instance.Skin); };
			// No at the save prompt discards the unsaved Hot entry.
			Answer("No");
			Click(1);
			Assert.Null(m_Designer.currentSkin.GetEntry(ButtonNormal));
			Assert.False(m_Designer.skinModified);
			Assert.Contains(m_Designer.currentSkin, paintedSkins);

			// Load Skin asks first whether to save the modified skin; Cancel keeps it
			Select("Buttons", "PushButton", "Hot");
			Click(6);
			NSkin modified = m_Designer.currentSkin;
			string shown = null;
			// Matching both dialog types records which one opens first; Cancel on the prompt stops
			// the load before any file dialog.
			OnDialog(f => f.GetType().Name == "NTaskDialogForm" || f.GetType().Name == "DialogForm", f =>
			{
				shown = f.GetType().Name;
				Find<Button>(f, b => b.Text == "Cancel").PerformClick();
			});
			Click(2);
			Assert.Equal("NTaskDialogForm", shown);
			Assert.Same(modified, m_Designer.currentSkin);
			// Both timers are armed before the click, each waiting for its own form type: the
			// prompt is answered first, then the file dialog receives the saved path.
			Answer("No");
			ChooseFile(path);
			Click(2);
			Assert.False(m_Designer.skinModified);
			Assert.Same(m_Designer.currentSkin, NSkinManager.Instance.Skin);
			Assert.Contains(m_Designer.currentSkin, paintedSkins);
			Assert.Null(m_Designer.currentSkin.GetEntry(new NSkinKey((int)SkinElementId.Button, 1)));
			Assert.Equal(Color.Navy.ToArgb(), m_Designer.currentSkin.GetEntry(ButtonNormal).BorderColor.ToArgb());
			// BackColor2 was never set, so it comes back Empty.
			Assert.Equal(Color.Empty, m_Designer.currentSkin.GetEntry(ButtonNormal).BackColor2);
			Assert.Equal(Color.SteelBlue.ToArgb(), ((NFormSkinState)m_Designer.currentSkin.GetEntry(FrameActive)).CaptionColor.ToArgb());
		}

		[Fact]
		public void SaveWritesTheCurrentFileAndExitClosesAfterSaving()
		{
			string path = SaveAs("skin.xml");
			Select("Buttons", "PushButton", "Normal");
			Click(6);
			// The path from Save As is current, so Save writes there without a dialog.
			Click(3);
			Assert.Contains("Element=\"0\"", File.ReadAllText(path));

			Select("Form", "Frame", "Active");
			Click(6);
			// No answer is armed, so Exit must save to the current file and close without being
			// blocked.
			Click(5);
			Assert.True(m_Designer.IsDisposed);
			Assert.Contains("NFormSkinState", File.ReadAllText(path));
		}

		[Fact]
		public void LoadingAForeignFileThrowsAndKeepsTheSkinInUse()
		{
			NSkin before = NSkinManager.Instance.Skin;
			string path = Path.Combine(m_Dir, "foreign.xml");
			File.WriteAllText(path, "<configuration />");
			ChooseFile(path);
			// The exception from loading a non-skin XML file escapes the click, and the manager
			// keeps its skin.
			Assert.Throws<FormatException>(() => Click(2));
			Assert.Same(before, NSkinManager.Instance.Skin);
		}

		[Fact]
		public void LoadAssemblyListsOnlyItsSkinsAndTakesTheChosenOne()
		{
			int listed = -1;
			OnDialog(f => f is NLoadAssemblyDialog, f =>
			{
				NLoadAssemblyDialog dialog = (NLoadAssemblyDialog)f;
				// The test assembly itself is loaded; one skin, named Sample with a frame entry,
				// must be listed and taken, and it leaves no current file path.
				dialog.LoadAssembly(typeof(DesignerTests).Assembly.Location);
				listed = dialog.m_SkinList.Items.Count;
				dialog.m_SkinList.SelectedIndex = 0;
				dialog.m_OkButton.PerformClick();
			});
			Click(8);

			Assert.Equal(1, listed);
			Assert.Equal("Sample", m_Designer.currentSkin.Name);
			Assert.IsType<NFormSkinState>(m_Designer.currentSkin.GetEntry(FrameActive));
			Assert.Null(m_Designer.m_sCurrFilePath);
		}

		[Theory]
		[InlineData("Cancel", false, false)]
		[InlineData("No", true, false)]
		[InlineData("Yes", true, true)]
		public void ClosingWithChangesAsksToSave(string answer, bool closes, bool saves)
		{
			// The file is saved with no entries, then an entry is added; the answer decides
			// whether the form closes and whether the entry reaches the file.
			string path = SaveAs("prompt.xml");
			Select("Buttons", "PushButton", "Normal");
			Click(6);

			Answer(answer);
			m_Designer.Close();
			Application.DoEvents();
			Assert.Equal(closes, m_Designer.IsDisposed);
			Assert.Equal(saves, File.ReadAllText(path).Contains("<Entry"));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void PropertiesApplyOnOkOnly(bool ok)
		{
			string name = m_Designer.currentSkin.Name;
			// The global palette is reset first, so the asserts show only whether OK applied the
			// red window color.
			NUIManager.Palette.Window = SystemColors.Window;
			OnDialog(f => f is NSkinPropertiesDialog, f =>
			{
				NSkinPropertiesDialog dialog = (NSkinPropertiesDialog)f;
				dialog.Properties.Name = "Renamed";
				dialog.Properties.Window = Color.Red;
				(ok ? dialog.m_OkButton : dialog.m_CancelButton).PerformClick();
			});
			Click(9);

			Assert.Equal(ok ? "Renamed" : name, m_Designer.currentSkin.Name);
			Assert.Equal(ok, m_Designer.currentSkin.Palette.Window == Color.Red);
			Assert.Equal(ok, NUIManager.Palette.Window == Color.Red);
			Assert.Equal(ok, m_Designer.skinModified);
		}
	}
}
