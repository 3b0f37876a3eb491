/*
 * Gives DiagramCommand and DiagramCommandRange values more names by casting them to int, once as
 * constants of a class and once as members of three enums. A number here changes only when the
 * DiagramCommand value behind it does. One command can sit under several names across these types,
 * such as RotateLeft under both Rotate90DegCCW and RotateCCW, and those names then hold the same
 * int.
 */
namespace Nevron.Diagram.WinForm.Components
{
	#region DiagramCommandId

	/// <summary>
	/// Command ids under the names some commands and submenus use. Each id is the DiagramCommand
	/// value it stands for, so a command keeps one id whichever name it is read under. The last
	/// five name submenu items that no command implements; their ids follow LastCommandId, so the
	/// menus find no context for them and leave them out.
	/// </summary>
	public class DiagramCommandId
	{
		#region Layout

		/// <summary>
		/// Being const, each value is copied at compile time into every assembly that reads it, so
		/// a change in DiagramCommand reaches those readers only when they are rebuilt.
		/// </summary>
		public const int AlignToGrid					= (int)DiagramCommand.AlignToGrid;
		public const int SizeToGrid						= (int)DiagramCommand.SizeToGrid;
		/// <summary>
		/// Several names here differ from the DiagramCommand name they read: AlignLeft is
		/// AlignLefts, AlignCenter is AlignCenters, AlignRight is AlignRights and AlignBottom is
		/// AlignBottoms, while AlignTops and AlignMiddles keep theirs.
		/// </summary>
		public const int AlignLeft						= (int)DiagramCommand.AlignLefts;
		public const int AlignCenter					= (int)DiagramCommand.AlignCenters;
		public const int AlignRight						= (int)DiagramCommand.AlignRights;
		public const int AlignTops						= (int)DiagramCommand.AlignTops;
		public const int AlignMiddles					= (int)DiagramCommand.AlignMiddles;
		public const int AlignBottom					= (int)DiagramCommand.AlignBottoms;
		public const int MakeSameWidth					= (int)DiagramCommand.MakeSameWidth;
		public const int MakeSameHeight					= (int)DiagramCommand.MakeSameHeight;
		public const int MakeSameSize					= (int)DiagramCommand.MakeSameSize;
		public const int MakeHorizontalSpacingEqual		= (int)DiagramCommand.MakeHorizontalSpacingEqual;
		public const int IncreaseHorizontalSpacing		= (int)DiagramCommand.IncreaseHorizontalSpacing;
		public const int DecreaseHorizontalSpacing		= (int)DiagramCommand.DecreaseHorizontalSpacing;
		public const int RemoveHorizontalSpacing		= (int)DiagramCommand.RemoveHorizontalSpacing;
		public const int MakeVerticalSpacingEqual		= (int)DiagramCommand.MakeVerticalSpacingEqual;
		public const int IncreaseVerticalSpacing		= (int)DiagramCommand.IncreaseVerticalSpacing;
		public const int DecreaseVerticalSpacing		= (int)DiagramCommand.DecreaseVerticalSpacing;
		public const int RemoveVerticalSpacing			= (int)DiagramCommand.RemoveVerticalSpacing;
		public const int CenterInDocumentHorizontally	= (int)DiagramCommand.CenterInDocumentHorizontally;
		public const int CenterInDocumentVertically		= (int)DiagramCommand.CenterInDocumentVertically;
		public const int ShowTreeLayoutDialog			= (int)DiagramCommand.ShowTreeLayoutDialog;
		public const int ShowForceDirectedLayoutDialog	= (int)DiagramCommand.ShowForceDirectedLayoutDialog;
		public const int ShowTableLayoutDialog			= (int)DiagramCommand.ShowTableLayoutDialog;

		#endregion

		#region Action

		/// <summary>
		/// Names in this group differ from DiagramCommand: Rotate90DegCCW is RotateLeft, BringAbove
		/// is BringForward, SendBelow is SendBackward, IncludeInComposition is Compose,
		/// ExcludeFromComposition is Decompose, and NudgeUp and NudgeDown are NudgeTop and
		/// NudgeBottom.
		/// </summary>
		public const int FlipHorizontally				= (int)DiagramCommand.FlipHorizontal;
		public const int FlipVertically					= (int)DiagramCommand.FlipVertical;
		public const int Rotate90DegCCW					= (int)DiagramCommand.RotateLeft;
		public const int Rotate90DegCW					= (int)DiagramCommand.RotateRight;
		public const int BringToFront					= (int)DiagramCommand.BringToFront;
		public const int BringAbove						= (int)DiagramCommand.BringForward;
		public const int SendBelow						= (int)DiagramCommand.SendBackward;
		public const int SendToBack						= (int)DiagramCommand.SendToBack;
		public const int Group							= (int)DiagramCommand.Group;
		public const int Ungroup						= (int)DiagramCommand.Ungroup;
		public const int IncludeInComposition			= (int)DiagramCommand.Compose;
		public const int ExcludeFromComposition			= (int)DiagramCommand.Decompose;
		public const int NudgeLeft						= (int)DiagramCommand.NudgeLeft;
		public const int NudgeRight						= (int)DiagramCommand.NudgeRight;
		public const int NudgeUp						= (int)DiagramCommand.NudgeTop;
		public const int NudgeDown						= (int)DiagramCommand.NudgeBottom;

		#endregion

		#region Submenus

		/// <summary>
		/// Submenu ids come from DiagramCommand too, so submenus and commands share one numbering,
		/// and a submenu id equals a command id only if DiagramCommand itself repeats a value.
		/// </summary>
		public const int SubmenuGrouping				= (int)DiagramCommand.SubmenuGrouping;
		public const int SubmenuComposition				= (int)DiagramCommand.SubmenuComposition;
		public const int SubmenuOrder					= (int)DiagramCommand.SubmenuOrder;
		public const int SubmenuRotateOrFlip			= (int)DiagramCommand.SubmenuRotateOrFlip;
		public const int SubmenuOperations				= (int)DiagramCommand.SubmenuOperations;
		public const int SubmenuAlign					= (int)DiagramCommand.SubmenuAlign;
		public const int SubmenuSize					= (int)DiagramCommand.SubmenuSize;
		public const int SubmenuCenter					= (int)DiagramCommand.SubmenuCenter;
		public const int SubmenuSpacing					= (int)DiagramCommand.SubmenuSpacing;
		public const int SubmenuNudge					= (int)DiagramCommand.SubmenuNudge;

		#endregion

		#region Library

		/// <summary>
		/// Library ids, the five view styles included, map one to one onto DiagramCommand members
		/// of the same spelling.
		/// </summary>
		public const int NewLibrary						= (int)DiagramCommand.NewLibrary;
		public const int OpenLibrary					= (int)DiagramCommand.OpenLibrary;
		public const int SaveLibrary					= (int)DiagramCommand.SaveLibrary;
		public const int CloseLibrary					= (int)DiagramCommand.CloseLibrary;
		public const int LibraryViewStyleIconsAndDetails	= (int)DiagramCommand.LibraryViewStyleIconsAndDetails;
		public const int LibraryViewStyleIconsAndNames	= (int)DiagramCommand.LibraryViewStyleIconsAndNames;
		public const int LibraryViewStyleIconsOnly		= (int)DiagramCommand.LibraryViewStyleIconsOnly;
		public const int LibraryViewStyleList			= (int)DiagramCommand.LibraryViewStyleList;
		public const int LibraryViewStyleThumbnails		= (int)DiagramCommand.LibraryViewStyleThumbnails;

		#endregion

		#region Submenu items with no command

		/// <summary>
		/// Counting up from LastCommandId gives five consecutive ids, LastCommandId + 1 through
		/// LastCommandId + 5; if LastCommandId were 200, Unite would be 201 and
		/// DistributeVertically 205. They stay apart from every command only while no
		/// DiagramCommand value lies above LastCommandId.
		/// </summary>
		public const int Unite							= (int)DiagramCommand.LastCommandId + 1;
		public const int Subtract						= (int)DiagramCommand.LastCommandId + 2;
		public const int Intersect						= (int)DiagramCommand.LastCommandId + 3;
		public const int Combine						= (int)DiagramCommand.LastCommandId + 4;
		public const int DistributeVertically			= (int)DiagramCommand.LastCommandId + 5;

		#endregion
	}

	#endregion

	#region NDiagramCommandId

	/// <summary>
	/// Command ids under the names the file, edit, action and document commands use; each is the
	/// DiagramCommand value it stands for.
	/// </summary>
	public enum NDiagramCommandId
	{
		/// <summary>
		/// File group: ExportImage reads ImageExport, and New, Open and Save drop the Drawing
		/// suffix of their DiagramCommand names.
		/// </summary>
		New					= (int)DiagramCommand.NewDrawing,
		Open				= (int)DiagramCommand.OpenDrawing,
		Save				= (int)DiagramCommand.SaveDrawing,
		PageSetup			= (int)DiagramCommand.PageSetup,
		Print				= (int)DiagramCommand.Print,
		PrintPreview		= (int)DiagramCommand.PrintPreview,
		ExportImage			= (int)DiagramCommand.ImageExport,
		Exit				= (int)DiagramCommand.Exit,

		/// <summary>
		/// Edit group; every member has the same name as its DiagramCommand value.
		/// </summary>
		SelectAll			= (int)DiagramCommand.SelectAll,
		SelectAll1DShapes	= (int)DiagramCommand.SelectAll1DShapes,
		SelectAll2DShapes	= (int)DiagramCommand.SelectAll2DShapes,
		Cut					= (int)DiagramCommand.Cut,
		Copy				= (int)DiagramCommand.Copy,
		Paste				= (int)DiagramCommand.Paste,
		Delete				= (int)DiagramCommand.Delete,
		Undo				= (int)DiagramCommand.Undo,
		Redo				= (int)DiagramCommand.Redo,

		/// <summary>
		/// FlipHorizontal here and FlipHorizontally in DiagramCommandId carry the same number, as
		/// do RotateCCW and Rotate90DegCCW, so either name gives the same command once cast to int.
		/// </summary>
		FlipHorizontal		= (int)DiagramCommand.FlipHorizontal,
		FlipVertical		= (int)DiagramCommand.FlipVertical,
		RotateCCW			= (int)DiagramCommand.RotateLeft,
		RotateCW			= (int)DiagramCommand.RotateRight,
		BringToFront		= (int)DiagramCommand.BringToFront,
		SendToBack			= (int)DiagramCommand.SendToBack,
		BringForward		= (int)DiagramCommand.BringForward,
		SendBackward		= (int)DiagramCommand.SendBackward,
		Group				= (int)DiagramCommand.Group,
		Ungroup				= (int)DiagramCommand.Ungroup,
		Compose				= (int)DiagramCommand.Compose,
		Decompose			= (int)DiagramCommand.Decompose,
		NudgeLeft			= (int)DiagramCommand.NudgeLeft,
		NudgeRight			= (int)DiagramCommand.NudgeRight,
		NudgeTop			= (int)DiagramCommand.NudgeTop,
		NudgeBottom			= (int)DiagramCommand.NudgeBottom,
		/// <summary>
		/// Reroute, Reflex, Reverse and UpdateModelBounds have no DiagramCommandId constant, so
		/// this enum is their only name among these types.
		/// </summary>
		Reroute				= (int)DiagramCommand.Reroute,
		Reflex				= (int)DiagramCommand.Reflex,
		Reverse				= (int)DiagramCommand.Reverse,
		UpdateModelBounds	= (int)DiagramCommand.UpdateModelBounds,

		/// <summary>
		/// Each member is the int cast from DiagramCommand, so casting it back with
		/// (DiagramCommand) gives the same command.
		/// </summary>
		DocumentBackground	= (int)DiagramCommand.DocumentBackground,
		DocumentLayers		= (int)DiagramCommand.DocumentLayers,
		DocumentStyleSheets	= (int)DiagramCommand.DocumentStyleSheets
	}

	#endregion

	#region NDiagramCommandRange

	/// <summary>
	/// Range ids under the names some commands use; each is the DiagramCommandRange value it
	/// stands for. The shape actions use the predefined range, which is the Action range.
	/// </summary>
	public enum NDiagramCommandRange
	{
		/// <summary>
		/// Members hold DiagramCommandRange values, not command ids, so a number from this enum is
		/// to be compared with range values only, never with the ids in NDiagramCommandId.
		/// </summary>
		FileRange			= (int)DiagramCommandRange.File,
		EditRange			= (int)DiagramCommandRange.Edit,
		PredefinedRange		= (int)DiagramCommandRange.Action,
		DocumentRange		= (int)DiagramCommandRange.Document
	}

	#endregion

	#region ViewCommand

	/// <summary>
	/// View command ids under the names some view commands use; each is the DiagramCommand value
	/// it stands for.
	/// </summary>
	public enum ViewCommand
	{
		/// <summary>
		/// ToggleStatusBar reads DiagramCommand.ToggleStatusbar, spelled with a lower-case b; the
		/// others share their DiagramCommand names.
		/// </summary>
		ToggleStatusBar			= (int)DiagramCommand.ToggleStatusbar,
		ToggleSnapToRulers		= (int)DiagramCommand.ToggleSnapToRulers,
		ToggleSnapToGuidelines	= (int)DiagramCommand.ToggleSnapToGuidelines,
		ZoomIn					= (int)DiagramCommand.ZoomIn,
		ZoomOut					= (int)DiagramCommand.ZoomOut,
		ZoomPercent				= (int)DiagramCommand.ZoomPercent
	}

	#endregion
}
