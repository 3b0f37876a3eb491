// Stand-in for the diagram engine's type editors (Nevron.Editors, Nevron.Diagram.Editors), not the real ones.
// Only the members the diagram components call: each Edit shows a modal dialog over a copy of the
// value (a property grid, or check boxes for a protection) and on OK returns true with the edited
// copy (Cancel leaves the value); the container editor lists a document's layers or style sheets and
// edits the picked one in place, closing with OK or Esc.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Editors;
using Nevron.GraphicsCore;

namespace Nevron.Editors
{
	#region NBackgroundStyleTypeEditor
	public sealed class NBackgroundStyleTypeEditor
	{
		public static bool Edit(NBackgroundStyle current, out NBackgroundStyle result)
		{
			result = (NBackgroundStyle)lI1l1I1l1.EditCopy(current, "Background Style");
			return result != null;
		}
	}
	#endregion
}

namespace Nevron.Diagram.Editors
{
	#region Style type editors
	public sealed class NFillStyleTypeEditor
	{
		public static bool Edit(NFillStyle current, bool inherited, out NFillStyle result)
		{
			result = (NFillStyle)lI1l1I1l1.EditCopy(current, "Fill Style");
			return result != null;
		}
	}
	public sealed class NStrokeStyleTypeEditor
	{
		public static bool Edit(NStrokeStyle current, bool inherited, out NStrokeStyle result)
		{
			result = (NStrokeStyle)lI1l1I1l1.EditCopy(current, "Stroke Style");
			return result != null;
		}
	}
	public sealed class NShadowStyleTypeEditor
	{
		public static bool Edit(NShadowStyle current, bool inherited, out NShadowStyle result)
		{
			result = (NShadowStyle)lI1l1I1l1.EditCopy(current, "Shadow Style");
			return result != null;
		}
	}
	public sealed class NTextStyleTypeEditor
	{
		public static bool Edit(NTextStyle current, bool inherited, out NTextStyle result)
		{
			result = (NTextStyle)lI1l1I1l1.EditCopy(current, "Text Style");
			return result != null;
		}
	}
	public sealed class NInteractivityStyleTypeEditor
	{
		public static bool Edit(NInteractivityStyle current, bool inherited, out NInteractivityStyle result)
		{
			result = (NInteractivityStyle)lI1l1I1l1.EditCopy(current, "Interactivity Style");
			return result != null;
		}
	}
	public sealed class NArrowheadStyleTypeEditor
	{
		public static bool Edit(NArrowheadStyle current, out NArrowheadStyle result, bool end, bool inherited)
		{
			result = (NArrowheadStyle)lI1l1I1l1.EditCopy(current, end ? "End Arrowhead Style" : "Start Arrowhead Style");
			return result != null;
		}
	}
	public sealed class NBridgeStyleTypeEditor
	{
		public static bool Edit(NBridgeStyle current, out NBridgeStyle result, bool inherited)
		{
			result = (NBridgeStyle)lI1l1I1l1.EditCopy(current, "Bridge Style");
			return result != null;
		}
	}
	#endregion

	#region NInteractionStyleTypeEditor, NProtectionTypeEditor
	/// <summary>
	/// Edits an interaction style mask with a check box per interaction.
	/// </summary>
	public sealed class NInteractionStyleTypeEditor
	{
		public static bool Edit(NInteractionStyle current, ref NInteractionStyle result)
		{
			int mask;
			if (!NFlagsEditor.Edit("Interaction Style", typeof(InteractionStyleMask), (int)current.Mask, out mask))
				return false;
			result.Mask = (InteractionStyleMask)mask;
			return true;
		}
	}
	/// <summary>
	/// Edits a protection with a check box per action; the inherited ones are shown checked and fixed.
	/// </summary>
	public sealed class NProtectionTypeEditor
	{
		public static bool Edit(NAbilities current, NAbilities inherited, out NAbilities result)
		{
			int mask;
			bool ok = NFlagsEditor.Edit("Protection", typeof(NAbilities), (int)current, out mask);
			result = (NAbilities)mask;
			return ok;
		}
	}
	/// <summary>
	/// A dialog with a check box for each flag of an enum.
	/// </summary>
	internal sealed class NFlagsEditor
	{
		public static bool Edit(string title, Type flags, int current, out int result)
		{
			result = current;
			using (Form form = new Form())
			{
				CheckedListBox list = new CheckedListBox();
				list.CheckOnClick = true;
				list.Dock = DockStyle.Fill;
				foreach (object value in Enum.GetValues(flags))
				{
					int bit = (int)value;
					if (bit != 0 && (bit & (bit - 1)) == 0)
						list.Items.Add(value, (current & bit) != 0);
				}
				FlowLayoutPanel panel = NFormSelector.ButtonPanel();
				form.CancelButton = NFormSelector.AddButton(panel, "Cancel", DialogResult.Cancel);
				form.AcceptButton = NFormSelector.AddButton(panel, "OK", DialogResult.OK);
				form.Controls.Add(list);
				form.Controls.Add(panel);
				form.Text = title;
				form.ClientSize = new Size(220, 200);
				form.StartPosition = FormStartPosition.CenterParent;
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				result = 0;
				foreach (object value in list.CheckedItems)
					result |= (int)value;
				return true;
			}
		}
	}
	#endregion

	#region NDiagramElementContainerTypeEditor
	/// <summary>
	/// Lists the elements of a container (layers, style sheets) and edits the picked one in a property grid.
	/// </summary>
	public sealed class NDiagramElementContainerTypeEditor
	{
		public static bool Edit(ICollection container)
		{
			using (Form form = new Form())
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Left;
				PropertyGrid grid = new PropertyGrid();
				grid.Dock = DockStyle.Fill;
				foreach (object element in container)
					list.Items.Add(element);
				list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
				grid.PropertyValueChanged += delegate { list.Items[list.SelectedIndex] = list.SelectedItem; };
				if (list.Items.Count > 0)
					list.SelectedIndex = 0;
				FlowLayoutPanel panel = NFormSelector.ButtonPanel();
				Button ok = NFormSelector.AddButton(panel, "OK", DialogResult.OK);
				form.AcceptButton = ok;
				form.CancelButton = ok;
				form.Controls.Add(grid);
				form.Controls.Add(list);
				form.Controls.Add(panel);
				form.Text = "Edit";
				form.ClientSize = new Size(460, 300);
				form.StartPosition = FormStartPosition.CenterParent;
				form.ShowDialog();
				return true;
			}
		}
	}
	#endregion
}
