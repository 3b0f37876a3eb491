/*
 * Builds the docking toolbars of the diagram command bars manager from lists of command ids.
 * Reset, which the constructor runs, replaces nine ArrayLists: eight hold each toolbar's ids in
 * display order and one holds the ids that start a group. BuildToolbars then walks the eight lists
 * in a fixed order, makes one NDockingToolbar per list and fills it through the inherited
 * CreateCommand. The lists are internal, so code in the same assembly can change them between
 * Reset and BuildToolbars, and a later Reset discards those changes.
 */
using System;
using System.Collections;

using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace Nevron.Diagram.WinForm.Components
{
	#region NDiagramToolbarsBuilder

	/// <summary>
	/// Provides an algorithm for creating the toolbars of the NDiagramCommandBarsManager.
	/// Like the main menu builder, it keeps the command ids of each toolbar, set by Reset, and
	/// turns them into commands when the toolbars are built. Ids the manager has no context for
	/// are left out.
	/// </summary>
	public class NDiagramToolbarsBuilder : NCommandBuilder
	{
		#region Fields

		/// <summary>
		/// Each list keeps boxed DiagramCommand values in the left-to-right order of its toolbar;
		/// an empty list still yields a toolbar, one with no commands.
		/// </summary>
		internal ArrayList m_StandardCommandIds;
		internal ArrayList m_ViewCommandIds;
		internal ArrayList m_FormatCommandIds;
		internal ArrayList m_ToolsCommandIds;
		internal ArrayList m_LayoutCommandIds;
		internal ArrayList m_ActionCommandIds;
		internal ArrayList m_DocumentCommandIds;
		internal ArrayList m_LibraryCommandIds;
		/// <summary>
		/// Shared by all eight toolbars: an id found here starts a group wherever it appears, so a
		/// command placed on two toolbars cannot open a group on just one of them.
		/// </summary>
		internal ArrayList m_BeginGroupCommandIds;

		#endregion

		#region Constructors

		public NDiagramToolbarsBuilder()
		{
			Reset();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Builds one toolbar per id list. Like BuildMainMenu, it needs Manager to be set.
		/// </summary>
		public virtual NDockingToolbar[] BuildToolbars()
		{
			// The loop runs to toolbarCommands.Length and reads toolbarTexts with the same i, so a
			// list added without a matching name throws IndexOutOfRangeException.
			String[]		toolbarTexts	= new String[]{"Standard", "View", "Format", "Tools", "Layout", "Action", "Document", "Library"};
			// Parallel to toolbarTexts: index i of both arrays describes the same toolbar.
			ArrayList[]		toolbarCommands	= new ArrayList[]{m_StandardCommandIds, m_ViewCommandIds, m_FormatCommandIds, m_ToolsCommandIds, m_LayoutCommandIds, m_ActionCommandIds, m_DocumentCommandIds, m_LibraryCommandIds};

			// Always one entry per list, eight in all, whether or not a list produced any
			// commands.
			NDockingToolbar[] toolbars = new NDockingToolbar[toolbarCommands.Length];

			for (int i = 0; i < toolbarCommands.Length; i++)
			{
				NDockingToolbar toolbar = new NDockingToolbar();
				toolbar.Text = toolbarTexts[i];
				// Row 0 is the main menu's; the toolbars take the rows below it in this order.
				toolbar.RowIndex = i + 1;

				ArrayList arrayCmdIds = toolbarCommands[i];

				// Unboxing to int accepts an int or an enum boxed with int as its underlying type;
				// any other boxed type in a list throws InvalidCastException here.
				for (int j = 0; j < arrayCmdIds.Count; j++)
				{
					// The id lists hold DiagramCommand values and the separator list holds ints,
					// as in the main menu builder.
					int commandId = (int)arrayCmdIds[j];

					// ArrayList.Contains compares with Equals, and a boxed int equals only another
					// boxed int of the same value, so this test finds an id only because Reset
					// adds the group ids cast to int; a DiagramCommand added there would never
					// match. On Standard it is true for Cut, Undo and ZoomIn, which open new
					// groups after PrintPreview, Delete and Redo.
					NCommand command = this.CreateCommand(commandId, m_BeginGroupCommandIds.Contains(commandId));

					// CreateCommand can return null; that id is skipped, so a toolbar may hold
					// fewer commands than its list.
					if (command != null)
						toolbar.Commands.Add(command);
				}

				toolbars[i] = toolbar;
			}

			return toolbars;
		}
		/// <summary>
		/// Restores the default toolbars and their group separators. Between them the toolbars
		/// hold the commands that no menu offers.
		/// </summary>
		public virtual void Reset()
		{
			// Each list is replaced by a new ArrayList rather than cleared, so a reference taken
			// to an old list before this call keeps its old contents and no longer affects
			// BuildToolbars.
			m_BeginGroupCommandIds = new ArrayList();
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Cut);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Undo);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ZoomIn);
			// ChangeGridStyle and ToggleSnapToGrid split the View toolbar into three groups: the
			// display toggles, ChangeGridStyle with ChangeViewLayout, and the snap toggles.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ChangeGridStyle);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ToggleSnapToGrid);
			// AlignTextLeft and AlignTextTop divide the Format toolbar's bold, italic and
			// underline from the horizontal and then the vertical text alignments, and
			// ChangeFillStyle opens the four style commands.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.AlignTextLeft);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.AlignTextTop);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.ChangeFillStyle);
			// On the Tools toolbar EnablePointerTool stands alone before the create tools, and
			// EnableCreateConnectorTool opens the last group, which ends with EnablePanTool.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.EnableCreateRectangleTool);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.EnableCreateConnectorTool);
			// AlignLefts, MakeSameWidth and CenterInDocumentHorizontally split the Layout toolbar
			// after AlignToGrid and SizeToGrid, after the six alignments and after the three size
			// commands.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.AlignLefts);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.MakeSameWidth);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.CenterInDocumentHorizontally);
			// BringToFront, Group, NudgeLeft and Reroute split the Action toolbar into flip and
			// rotate, order, group and compose, nudge, and the last four commands; the Document
			// toolbar has no group start.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.BringToFront);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Group);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.NudgeLeft);
			m_BeginGroupCommandIds.Add((int)DiagramCommand.Reroute);
			// On the Library toolbar the five view styles form their own group after New, Open,
			// Save and Close Library.
			m_BeginGroupCommandIds.Add((int)DiagramCommand.LibraryViewStyleIconsAndDetails);

			m_StandardCommandIds = new ArrayList();
			m_ViewCommandIds = new ArrayList();
			m_FormatCommandIds = new ArrayList();
			m_ToolsCommandIds = new ArrayList();
			m_LayoutCommandIds = new ArrayList();
			m_ActionCommandIds = new ArrayList();
			m_DocumentCommandIds = new ArrayList();
			m_LibraryCommandIds = new ArrayList();

			// standard toolbar
			m_StandardCommandIds.Add(DiagramCommand.NewDrawing);
			// Position in a list is position on the toolbar; a group start is tied to the id, not
			// the place, so moving Cut before PrintPreview would move its separator along with it.
			m_StandardCommandIds.Add(DiagramCommand.OpenDrawing);
			m_StandardCommandIds.Add(DiagramCommand.SaveDrawing);
			m_StandardCommandIds.Add(DiagramCommand.Print);
			m_StandardCommandIds.Add(DiagramCommand.PrintPreview);
			m_StandardCommandIds.Add(DiagramCommand.Cut);
			m_StandardCommandIds.Add(DiagramCommand.Copy);
			m_StandardCommandIds.Add(DiagramCommand.Paste);
			m_StandardCommandIds.Add(DiagramCommand.Delete);
			m_StandardCommandIds.Add(DiagramCommand.Undo);
			m_StandardCommandIds.Add(DiagramCommand.Redo);
			m_StandardCommandIds.Add(DiagramCommand.ZoomIn);
			m_StandardCommandIds.Add(DiagramCommand.ZoomOut);
			m_StandardCommandIds.Add(DiagramCommand.ZoomPercent);

			// view toolbar
			m_ViewCommandIds.Add(DiagramCommand.ToggleGrid);
			m_ViewCommandIds.Add(DiagramCommand.ToggleRulers);
			m_ViewCommandIds.Add(DiagramCommand.ToggleGuidelines);
			m_ViewCommandIds.Add(DiagramCommand.TogglePortsCommand);
			m_ViewCommandIds.Add(DiagramCommand.ToggleShadows);
			m_ViewCommandIds.Add(DiagramCommand.ToggleArrowheads);
			m_ViewCommandIds.Add(DiagramCommand.ChangeGridStyle);
			m_ViewCommandIds.Add(DiagramCommand.ChangeViewLayout);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToGrid);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToRulers);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapToGuidelines);
			m_ViewCommandIds.Add(DiagramCommand.ToggleSnapRotation);

			// format toolbar
			m_FormatCommandIds.Add(DiagramCommand.MakeBoldText);
			m_FormatCommandIds.Add(DiagramCommand.MakeItalicText);
			m_FormatCommandIds.Add(DiagramCommand.MakeUnderlineText);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextLeft);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextCenter);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextRight);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextTop);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextMiddle);
			m_FormatCommandIds.Add(DiagramCommand.AlignTextBottom);
			m_FormatCommandIds.Add(DiagramCommand.ChangeFillStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeStrokeStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeShadowStyle);
			m_FormatCommandIds.Add(DiagramCommand.ChangeTextStyle);

			// tools toolbar
			m_ToolsCommandIds.Add(DiagramCommand.EnablePointerTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateRectangleTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateEllipseTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateLineTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateEllipticalArcTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateCircularArcTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreatePolylineTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreatePolygonTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateClosedCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateBezierCurveTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateTextTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnableCreateConnectorTool);
			m_ToolsCommandIds.Add(DiagramCommand.EnablePanTool);

			// layout toolbar
			m_LayoutCommandIds.Add(DiagramCommand.AlignToGrid);
			m_LayoutCommandIds.Add(DiagramCommand.SizeToGrid);
			m_LayoutCommandIds.Add(DiagramCommand.AlignLefts);
			m_LayoutCommandIds.Add(DiagramCommand.AlignCenters);
			m_LayoutCommandIds.Add(DiagramCommand.AlignRights);
			m_LayoutCommandIds.Add(DiagramCommand.AlignTops);
			m_LayoutCommandIds.Add(DiagramCommand.AlignMiddles);
			m_LayoutCommandIds.Add(DiagramCommand.AlignBottoms);
			m_LayoutCommandIds.Add(DiagramCommand.MakeSameWidth);
			m_LayoutCommandIds.Add(DiagramCommand.MakeSameHeight);
			m_LayoutCommandIds.Add(DiagramCommand.MakeSameSize);
			m_LayoutCommandIds.Add(DiagramCommand.CenterInDocumentHorizontally);
			m_LayoutCommandIds.Add(DiagramCommand.CenterInDocumentVertically);

			// action toolbar
			m_ActionCommandIds.Add(DiagramCommand.FlipHorizontal);
			m_ActionCommandIds.Add(DiagramCommand.FlipVertical);
			m_ActionCommandIds.Add(DiagramCommand.RotateLeft);
			m_ActionCommandIds.Add(DiagramCommand.RotateRight);
			m_ActionCommandIds.Add(DiagramCommand.BringToFront);
			m_ActionCommandIds.Add(DiagramCommand.BringForward);
			m_ActionCommandIds.Add(DiagramCommand.SendBackward);
			m_ActionCommandIds.Add(DiagramCommand.SendToBack);
			m_ActionCommandIds.Add(DiagramCommand.Group);
			m_ActionCommandIds.Add(DiagramCommand.Ungroup);
			m_ActionCommandIds.Add(DiagramCommand.Compose);
			m_ActionCommandIds.Add(DiagramCommand.Decompose);
			m_ActionCommandIds.Add(DiagramCommand.NudgeLeft);
			m_ActionCommandIds.Add(DiagramCommand.NudgeRight);
			m_ActionCommandIds.Add(DiagramCommand.NudgeTop);
			m_ActionCommandIds.Add(DiagramCommand.NudgeBottom);
			m_ActionCommandIds.Add(DiagramCommand.Reroute);
			m_ActionCommandIds.Add(DiagramCommand.Reflex);
			m_ActionCommandIds.Add(DiagramCommand.Reverse);
			m_ActionCommandIds.Add(DiagramCommand.UpdateModelBounds);

			// document toolbar
			m_DocumentCommandIds.Add(DiagramCommand.DocumentBackground);
			m_DocumentCommandIds.Add(DiagramCommand.DocumentLayers);
			m_DocumentCommandIds.Add(DiagramCommand.DocumentStyleSheets);

			// library toolbar
			m_LibraryCommandIds.Add(DiagramCommand.NewLibrary);
			m_LibraryCommandIds.Add(DiagramCommand.OpenLibrary);
			m_LibraryCommandIds.Add(DiagramCommand.SaveLibrary);
			m_LibraryCommandIds.Add(DiagramCommand.CloseLibrary);
			m_LibraryCommandIds.Add(DiagramCommand.LibraryViewStyleIconsAndDetails);
			m_LibraryCommandIds.Add(DiagramCommand.LibraryViewStyleIconsAndNames);
			m_LibraryCommandIds.Add(DiagramCommand.LibraryViewStyleIconsOnly);
			m_LibraryCommandIds.Add(DiagramCommand.LibraryViewStyleList);
			m_LibraryCommandIds.Add(DiagramCommand.LibraryViewStyleThumbnails);
		}

		#endregion
	}

	#endregion
}
