using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI;

namespace Nevron.Diagram.WinForm.Components
{
	#region PropertyBrowserMode 

	/// <summary>
	/// Defines the mode of an ND_PropertyBrowser object.
	/// </summary>
	public enum PropertyBrowserMode
	{
		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the current selection.
		/// </summary>
		SelectionAnchor,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the ND_Document object.
		/// </summary>
		Document,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the active ND_Layer object.
		/// </summary>
		ActiveLayer,

		/// <summary>
		/// Instructs the ND_PropertyBrowser class to show the properties of the active ND_View object.
		/// </summary>
		View
	}

	#endregion

	#region NDWFCR class

	/// <summary>
	/// Provides access to the <b>NDiagram</b> WindowsForms command processing system string resources and command images
	/// </summary>

	public class NDWFCR
	{
		#region ImageListFile

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListFile					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "FileImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListEdit					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "EditImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListView					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "ViewImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
	
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListTools					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "ToolsImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListLayout					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "LayoutImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListAction					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "ActionImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListFormat					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "FormatImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListDocument				= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "DocumentImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListMisc					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "MiscImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListInsert					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "InsertImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListHelp					= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "HelpImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListLibrary				= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "LibraryImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListDockingPanels			= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "DockingPanelsImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");

		/// <summary>
		/// An ImageList that contains images grouped together for easier access.
		/// </summary>
		public static ImageList		ImageListPropertyBrowser		= NResourceHelper.ImageListFromBitmap(typeof(NDWFCR), new Size(16, 16), Color.Magenta, "PropertyBrowserImageList.bmp", "Nevron.Diagram.WinForm.Components.Images");
		
		/// <summary>
		/// A refresh button image for the <see cref="ND_PropertyBrowser"/> control.
		/// </summary>
		public static Bitmap		BitmapRefreshPropertyBrowserButton = NResourceHelper.BitmapFromResource(typeof(NDWFCR), "RefreshPropertyBrowserButtonBitmap.bmp", "Nevron.Diagram.WinForm.Components.Images");

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public NDWFCR()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the image list and image index corresponding to the specified command
		/// </summary>
		/// <param name="command">Command, whose image will be retrieved</param>
		/// <param name="imageList">output param through which the image list is returned to the caller</param>
		/// <param name="imageIndex">output param through which the image index is returned to the caller</param>
		/// <returns>true if there is an image for the specified command, false if no image list and image index could be retrieved</returns>
		public static bool GetCommandImageInfo(DiagramCommand command, out ImageList imageList, out int imageIndex)
		{
				// Starts as true and only the default branch clears it, so every command listed
				// below reports an image and every other command reports none.
				bool containsImage = true;

				// The out parameters are set before the switch so that a command with no image
				// still returns a null list and an index of -1, never an unassigned value.
				imageList = null;
				imageIndex = -1;

				// Each case hands back one of the static image lists and a zero-based index into
				// the 16x16 strips cut from its bitmap. The index must match the position of the
				// picture in that bitmap, so reordering the pictures in a bitmap means renumbering
				// the cases that point into it.
				switch (command)
				{
					#region File
					// The File strip is used in the order New, Open, Save, Print, Print Preview,
					// Image Export, at indices 0 to 5. PageSetup and Exit have no case here, so
					// they fall through to the default and report no image.
					case DiagramCommand.NewDrawing:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 0;
						break;
					case DiagramCommand.OpenDrawing:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 1;
						break;
					case DiagramCommand.SaveDrawing:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 2;
						break;
					case DiagramCommand.Print:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 3;
						break;
					case DiagramCommand.PrintPreview:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 4;
						break;
					case DiagramCommand.ImageExport:
						imageList = NDWFCR.ImageListFile;
						imageIndex = 5;
						break;
					#endregion

					#region Edit

					// The Edit strip runs Cut, Copy, Paste, Delete, Undo, Redo at indices 0 to 5.
					// The SelectAll commands have no case and report no image.
					case DiagramCommand.Cut:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 0;
						break;

					case DiagramCommand.Copy:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 1;
						break;

					case DiagramCommand.Paste:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 2;
						break;

					case DiagramCommand.Delete:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 3;
						break;

					case DiagramCommand.Undo:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 4;
						break;
		
					case DiagramCommand.Redo:
						imageList = NDWFCR.ImageListEdit;
						imageIndex = 5;
						break;
					#endregion

					#region View

					// The View strip follows its own order rather than the order of the enum. For
					// example, TogglePanAndZoom takes index 7 and TogglePropertyBrowser takes 8,
					// even though the enum declares PropertyBrowser and LibraryBrowser before
					// PanAndZoom.
					case DiagramCommand.ToggleGrid:
						imageList = NDWFCR.ImageListView;
						imageIndex = 0;
						break;

					case DiagramCommand.ToggleRulers:
						imageList = NDWFCR.ImageListView;
						imageIndex = 1;
						break;

					case DiagramCommand.ToggleGuidelines:
						imageList = NDWFCR.ImageListView;
						imageIndex = 2;
						break;

					case DiagramCommand.TogglePortsCommand:
						imageList = NDWFCR.ImageListView;
						imageIndex = 3;
						break;

					case DiagramCommand.ToggleShadows:
						imageList = NDWFCR.ImageListView;
						imageIndex = 4;
						break;

					case DiagramCommand.ToggleArrowheads:
						imageList = NDWFCR.ImageListView;
						imageIndex = 5;
						break;

					case DiagramCommand.ToggleStatusbar:
						imageList = NDWFCR.ImageListView;
						imageIndex = 6;
						break;
					
					case DiagramCommand.TogglePanAndZoom:
						imageList = NDWFCR.ImageListView;
						imageIndex = 7;
						break;
					
					case DiagramCommand.TogglePropertyBrowser:
						imageList = NDWFCR.ImageListView;
						imageIndex = 8;
						break;
					
					case DiagramCommand.ToggleLibraryBrowser:
						imageList = NDWFCR.ImageListView;
						imageIndex = 9;
						break;
					
					// No case uses View index 10, so the grid style images start at 11. The
					// ChangeGridStyle and ChangeViewLayout commands, which offer these choices as
					// a list, have no image of their own.
					case DiagramCommand.SetGridStyleToMajorLines:
						imageList = NDWFCR.ImageListView;
						imageIndex = 11;
						break;
					
					case DiagramCommand.SetGridStyleToMajorDots:
						imageList = NDWFCR.ImageListView;
						imageIndex = 12;
						break;
					
					case DiagramCommand.SetGridStyleToMajorMinorLines:
						imageList = NDWFCR.ImageListView;
						imageIndex = 13;
						break;
					
					case DiagramCommand.SetGridStyleToInterlaced:
						imageList = NDWFCR.ImageListView;
						imageIndex = 14;
						break;
					
					case DiagramCommand.SetGridStyleToInterlacedHorizontally:
						imageList = NDWFCR.ImageListView;
						imageIndex = 15;
						break;
					
					case DiagramCommand.SetGridStyleToInterlacedVertically:
						imageList = NDWFCR.ImageListView;
						imageIndex = 16;
						break;

					case DiagramCommand.SetViewLayoutToNormal:
						imageList = NDWFCR.ImageListView;
						imageIndex = 17;
						break;
					
					case DiagramCommand.SetViewLayoutToFit:
						imageList = NDWFCR.ImageListView;
						imageIndex = 18;
						break;
					
					case DiagramCommand.SetViewLayoutToStretch:
						imageList = NDWFCR.ImageListView;
						imageIndex = 19;
						break;
					
					case DiagramCommand.SetViewLayoutToStretchToWidth:
						imageList = NDWFCR.ImageListView;
						imageIndex = 20;
						break;
					
					case DiagramCommand.SetViewLayoutToStretchToHeight:
						imageList = NDWFCR.ImageListView;
						imageIndex = 21;
						break;
					
					case DiagramCommand.ToggleSnapToGrid:
						imageList = NDWFCR.ImageListView;
						imageIndex = 22;
						break;
					
					case DiagramCommand.ToggleSnapToRulers:
						imageList = NDWFCR.ImageListView;
						imageIndex = 23;
						break;
					
					case DiagramCommand.ToggleSnapToGuidelines:
						imageList = NDWFCR.ImageListView;
						imageIndex = 24;
						break;
					
					case DiagramCommand.ToggleSnapRotation:
						imageList = NDWFCR.ImageListView;
						imageIndex = 25;
						break;

					// ZoomIn and ZoomOut take the last View indices used here, 26 and 27.
					// ZoomPercent has no case and reports no image.
					case DiagramCommand.ZoomIn:
						imageList = NDWFCR.ImageListView;
						imageIndex = 26;
						break;

					case DiagramCommand.ZoomOut:
						imageList = NDWFCR.ImageListView;
						imageIndex = 27;
						break;
					#endregion

					#region Format

					// The Format strip is indexed from 0 (bold) to 17 (protection).
					// ChangeInteractionStyle has no case and reports no image.
					case DiagramCommand.MakeBoldText:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 0;
						break;

					case DiagramCommand.MakeItalicText:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 1;
						break;
						
					case DiagramCommand.MakeUnderlineText:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 2;
						break;

					case DiagramCommand.AlignTextLeft:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 3;
						break;

					case DiagramCommand.AlignTextCenter:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 4;
						break;

					case DiagramCommand.AlignTextRight:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 5;
						break;

					case DiagramCommand.AlignTextTop:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 6;
						break;

					case DiagramCommand.AlignTextMiddle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 7;
						break;

					case DiagramCommand.AlignTextBottom:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 8;
						break;

					case DiagramCommand.ChangeFillStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 9;
						break;

					case DiagramCommand.ChangeStrokeStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 10;
						break;

					case DiagramCommand.ChangeShadowStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 11;
						break;

					case DiagramCommand.ChangeTextStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 12;
						break;

					case DiagramCommand.ChangeStartArrowheadStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 13;
						break;

					case DiagramCommand.ChangeEndArrowheadStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 14;
						break;

					case DiagramCommand.ChangeBridgeStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 15;
						break;

					case DiagramCommand.ChangeInteractivityStyle:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 16;
						break;

					case DiagramCommand.ChangeProtection:
						imageList = NDWFCR.ImageListFormat;
						imageIndex = 17;
						break;
					#endregion

					#region Tools

					// The Tools strip covers the tool commands at indices 0 to 12 and the
					// connector choices at 13 to 23. EnableCreateConnectorTool has no case and
					// reports no image.
					case DiagramCommand.EnablePointerTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 0;
						break;

					case DiagramCommand.EnableCreateRectangleTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 1;
						break;

					case DiagramCommand.EnableCreateEllipseTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 2;
						break;

					case DiagramCommand.EnableCreateLineTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 3;
						break;

					case DiagramCommand.EnableCreateEllipticalArcTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 4;
						break;

					case DiagramCommand.EnableCreateCircularArcTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 5;
						break;

					case DiagramCommand.EnableCreatePolylineTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 6;
						break;

					case DiagramCommand.EnableCreatePolygonTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 7;
						break;

					case DiagramCommand.EnableCreateCurveTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 8;
						break;

					case DiagramCommand.EnableCreateClosedCurveTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 9;
						break;

					case DiagramCommand.EnableCreateBezierCurveTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 10;
						break;

					case DiagramCommand.EnableCreateTextTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 11;
						break;

					case DiagramCommand.EnablePanTool:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 12;
						break;
					case DiagramCommand.SetNewConnectorToLine:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 13;
						break;

					case DiagramCommand.SetNewConnectorToBezier:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 14;
						break;

					case DiagramCommand.SetNewConnectorToSingleArrow:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 15;
						break;

					case DiagramCommand.SetNewConnectorToDoubleArrow:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 16;
						break;

					// In this strip the step connectors take indices 17 to 20 and the dynamic ones
					// 21 to 23. This is the reverse of their order in the enum, so the indices
					// cannot be worked out from the enum values.
					case DiagramCommand.SetNewConnectorToStep2FirstVertical:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 17;
						break;

					case DiagramCommand.SetNewConnectorToStep2FirstHorizontal:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 18;
						break;

					case DiagramCommand.SetNewConnectorToStep3FirstVertical:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 19;
						break;

					case DiagramCommand.SetNewConnectorToStep3FirstHorizontal:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 20;
						break;

					case DiagramCommand.SetNewConnectorToDynamicHV:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 21;
						break;

					case DiagramCommand.SetNewConnectorToDynamicPolyline:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 22;
						break;

					case DiagramCommand.SetNewConnectorToDynamicCurve:
						imageList = NDWFCR.ImageListTools;
						imageIndex = 23;
						break;
					#endregion

					#region Layout

					// The Layout strip is indexed from 0 (AlignToGrid) to 23
					// (ShowTableLayoutDialog). Customize and Options, which sit just before
					// AlignToGrid in the enum, have no case.
					case DiagramCommand.AlignToGrid:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 0;
						break;
							
					case DiagramCommand.SizeToGrid:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 1;
						break;
							
					case DiagramCommand.AlignLefts:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 2;
						break;
							
					case DiagramCommand.AlignCenters:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 3;
						break;
							
					case DiagramCommand.AlignRights:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 4;
						break;
							
					case DiagramCommand.AlignTops:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 5;
						break;
							
					case DiagramCommand.AlignMiddles:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 6;
						break;
							
					case DiagramCommand.AlignBottoms:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 7;
						break;

					case DiagramCommand.MakeSameWidth:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 8;
						break;
							
					case DiagramCommand.MakeSameHeight:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 9;
						break;
							
					case DiagramCommand.MakeSameSize:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 10;
						break;
							
					case DiagramCommand.MakeHorizontalSpacingEqual:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 11;
						break;
							
					case DiagramCommand.IncreaseHorizontalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 12;
						break;
							
					case DiagramCommand.DecreaseHorizontalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 13;
						break;
							
					case DiagramCommand.RemoveHorizontalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 14;
						break;
							
					case DiagramCommand.MakeVerticalSpacingEqual:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 15;
						break;
							
					case DiagramCommand.IncreaseVerticalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 16;
						break;
							
					case DiagramCommand.DecreaseVerticalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 17;
						break;
							
					case DiagramCommand.RemoveVerticalSpacing:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 18;
						break;

					case DiagramCommand.CenterInDocumentHorizontally:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 19;
						break;

					case DiagramCommand.CenterInDocumentVertically:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 20;
						break;
	
					case DiagramCommand.ShowTreeLayoutDialog:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 21;
						break;
										
					case DiagramCommand.ShowForceDirectedLayoutDialog:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 22;
						break;
										
					case DiagramCommand.ShowTableLayoutDialog:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 23;
						break;
							
					#endregion

					#region Action

					// The Action strip is indexed from 0 to 18. Reverse takes 17 and Reflex takes
					// 18, although the enum declares Reflex first. UpdateModelBounds has no case
					// and reports no image.
					case DiagramCommand.FlipHorizontal:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 0;
						break;

					case DiagramCommand.FlipVertical:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 1;
						break;

					case DiagramCommand.RotateLeft:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 2;
						break;

					case DiagramCommand.RotateRight:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 3;
						break;

					case DiagramCommand.BringToFront:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 4;
						break;

					case DiagramCommand.SendToBack:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 5;
						break;

					case DiagramCommand.BringForward:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 6;
						break;

					case DiagramCommand.SendBackward:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 7;
						break;

					case DiagramCommand.Group:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 8;
						break;

					case DiagramCommand.Ungroup:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 9;
						break;

					case DiagramCommand.Compose:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 10;
						break;
					case DiagramCommand.Decompose:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 11;
						break;

					case DiagramCommand.NudgeLeft:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 12;
						break;

					case DiagramCommand.NudgeRight:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 13;
						break;

					case DiagramCommand.NudgeTop:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 14;
						break;

					case DiagramCommand.NudgeBottom:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 15;
						break;

					case DiagramCommand.Reroute:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 16;
						break;

					case DiagramCommand.Reverse:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 17;
						break;

					case DiagramCommand.Reflex:
						imageList = NDWFCR.ImageListAction;
						imageIndex = 18;
						break;
					#endregion

					#region Document

					// The Document strip holds three images, at indices 0 to 2.
					case DiagramCommand.DocumentBackground:
						imageList = NDWFCR.ImageListDocument;
						imageIndex = 0;
						break;

					case DiagramCommand.DocumentLayers:
						imageList = NDWFCR.ImageListDocument;
						imageIndex = 1;
						break;

					case DiagramCommand.DocumentStyleSheets:
						imageList = NDWFCR.ImageListDocument;
						imageIndex = 2;
						break;
					#endregion

					#region Insert

					// The Insert and Help strips each hold a single image, at index 0.
					case DiagramCommand.InsertTemplate:
						imageList = NDWFCR.ImageListInsert;
						imageIndex = 0;
						break;
					#endregion

					#region Help

					case DiagramCommand.About:
						imageList = NDWFCR.ImageListHelp;
						imageIndex = 0;
						break;

					#endregion

					#region Library

					// The Library strip is indexed from 0 to 8, in the same order as the library
					// commands in the enum.
					case DiagramCommand.NewLibrary:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 0;
						break;

					case DiagramCommand.OpenLibrary:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 1;
						break;

					case DiagramCommand.SaveLibrary:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 2;
						break;

					case DiagramCommand.CloseLibrary:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 3;
						break;

					case DiagramCommand.LibraryViewStyleIconsAndDetails:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 4;
						break;

					case DiagramCommand.LibraryViewStyleIconsAndNames:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 5;
						break;

					case DiagramCommand.LibraryViewStyleIconsOnly:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 6;
						break;

					case DiagramCommand.LibraryViewStyleList:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 7;
						break;

					case DiagramCommand.LibraryViewStyleThumbnails:
						imageList = NDWFCR.ImageListLibrary;
						imageIndex = 8;
						break;

					#endregion

					// Submenu wrappers, LastCommandId and any value outside the enum all arrive
					// here. The caller then gets false, a null list and an index of -1, and must
					// not index into the list.
					default:
						containsImage = false;
						break;
				}

				// A true result means that imageList is one of the static lists above and that
				// imageIndex is 0 or greater.
				return containsImage;
		}

		#endregion
	};

	#endregion

	#region DiagramCommand enum

	/// <summary>
	/// Defines the commands of the command processing engine of NDiagram WindowsForms product. Regardless of the fact that not all commands are used on the default context menu of an ND_DiagramView those commands are instructed to wait 
	/// until they are enabled, not the opposite thing. For example, the ResetLayoutStyle command should apply to all shapes on the context menu that doesn't have a currently defined layout style, because otherwise the shapes on the menu 
	/// consist of shapes of different layout style.
	/// 
	/// </summary>

	public enum DiagramCommand 
	{
		#region Commands

		/// <summary>
		/// Creates a new empty drawing document and adds to the owner ND_DocumentManager control. Usually this command is used to add an empty drawing document to the view that will be passed to all commands that set filename. Default shortcut: Ctrl + N.
		/// </summary>
		NewDrawing = 0,
		
		
		/// <summary>
		/// Loads the specified drawing from a file and adds it to the owner ND_DocumentManager control. Default shortcut: Ctrl + F3.
		/// </summary>
		OpenDrawing,

		/// <summary>
		/// Saves the currently opened drawing document. Default shortcut: Ctrl + S.
		/// </summary>
		SaveDrawing,

		/// <summary>
		/// Shows a Page Setup dialog box and permits the user to change the printer and page settings.
		/// </summary>
		PageSetup,

		/// <summary>
		/// Invokes the Print dialog box that allows the user to choose a printer and print document.
		/// </summary>
		Print,

		/// <summary>
		/// Opens a modal window to preview the currently opened document.
		/// </summary>
		PrintPreview,
		
		/// <summary>
		/// Allows to save the currently opened document to a file of a specified image format. Default shortcut: F7.
		/// </summary>
		ImageExport,

		/// <summary>
		/// Exits the currently running application. Default shortcut: Alt + F4.
		/// </summary>
		Exit,

		/// <summary>
		/// Selects all shapes in the current layer. Default shortcut: Ctrl + A.
		/// </summary>
		SelectAll,

		/// <summary>
		/// Selects all linear shapes in the current layer, that are of type ND_Shape1D.
		/// </summary>
		SelectAll1DShapes,
		
		/// <summary>
		/// Selects all two-dimensional shapes in the current layer, that are of type ND_Shape2D.
		/// </summary>
		SelectAll2DShapes,
		
		/// <summary>
		/// Cuts from the view currently selected shapes, puts them to the clipboard and deletes them from the view. Default shortcut: Ctrl + X.
		/// </summary>
		Cut,
		
		/// <summary>
		/// Copies to the clipboard the currently selected shapes. Default shortcut: Ctrl + C.
		/// </summary>
		Copy,
		
		/// <summary>
		/// Pastes the shapes that are currently in the system clipboard to the current layer. Default shortcut: Ctrl + V.
		/// </summary>
		Paste,
		
		/// <summary>
		/// Deletes from the view the currently selected shapes. Default shortcut: Delete.
		/// </summary>
		Delete,
		
		/// <summary>
		/// Reverts the invokation of a previously called command in the command history. Default shortcut: Ctrl + Z.
		/// </summary>
		Undo,
		
		/// <summary>
		/// Rallies a command that has been previously undone. Default shortcut: Ctrl + Y.
		/// </summary>
		Redo,
		
		/// <summary>
		/// Toggles the enabled state of the the drawing gridlines. Default shortcut: G.
		/// </summary>
		ToggleGrid,

		/// <summary>
		/// Toggles the enabled state of the drawing rulers. Default shortcut: R.
		/// </summary>
		ToggleRulers,

		/// <summary>
		/// Toggles the enabled state of the drawing guidelines. Default shortcut: H.
		/// </summary>
		ToggleGuidelines,

		/// <summary>
		/// Toggles the visibility for all port shapes in the currently openened drawing. Default shortcut: P.
		/// </summary>
		TogglePortsCommand,

		/// <summary>
		/// Toggles the enabled state of the drawing shadows. 
		/// </summary>
		ToggleShadows,
		
		/// <summary>
		/// Toggles the enabled state of the diagram arrowheads. Default shortcut: A.
		/// </summary>
		ToggleArrowheads,

		/// <summary>
		/// Toggles the visibility of the ND_Statusbar object.
		/// </summary>
		ToggleStatusbar,

		/// <summary>
		/// Toggles the visibility of the ND_PropertyBrowser object.
		/// </summary>
		TogglePropertyBrowser,

		/// <summary>
		/// Toggles the visibility of the ND_DockLibraryBrowser object.
		/// </summary>
		ToggleLibraryBrowser,

		/// <summary>
		/// Toggles the visibility of the ND_PanAndZoom object.
		/// </summary>
		TogglePanAndZoom,

		/// <summary>
		/// Toggles the enabled state of the "Snap To Grid" feature. Default shortcut: I.
		/// </summary>
		ToggleSnapToGrid,

		/// <summary>
		/// Toggles the enabled state of the "Snap To Rulers" feature. Default shortcut: U.
		/// </summary>
		ToggleSnapToRulers,

		/// <summary>
		/// Toggles the enabled state of the "Snap To Guidelines" feature. Default shortcut: Y.
		/// </summary>
		ToggleSnapToGuidelines,

		/// <summary>
		/// Toggles the enabled state of the "Snap Rotation" feature. Default shortcut: Q.
		/// </summary>
		ToggleSnapRotation,

		/// <summary>
        /// Provides a list of command IDs to set as the grid style of the <see cref="ND_GridLayer"/> object.
		/// </summary>
		ChangeGridStyle,

		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.MajorLines
		/// </summary>
		SetGridStyleToMajorLines,

		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.MajorDots
		/// </summary>
		SetGridStyleToMajorDots,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.MajorMinorLines
		/// </summary>
		SetGridStyleToMajorMinorLines,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.Interlaced
		/// </summary>
		SetGridStyleToInterlaced,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.InterlacedHorizontally
		/// </summary>
		SetGridStyleToInterlacedHorizontally,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to ND_GridStyle.InterlacedVertically
		/// </summary>
		SetGridStyleToInterlacedVertically,
		
		/// <summary>
		/// Provides a list of command IDs to set as the view layout of the ND_View object.
		/// </summary>
		ChangeViewLayout,
		
		/// <summary>
		/// Sets the layout of the document to ND_ViewLayout.Normal
		/// </summary>
		SetViewLayoutToNormal,
		
		/// <summary>
		/// Sets the layout of the document to ND_ViewLayout.Fit
		/// </summary>
		SetViewLayoutToFit,
		
		/// <summary>
		/// Sets the layout of the document to ND_ViewLayout.Stretch
		/// </summary>
		SetViewLayoutToStretch,
		
		/// <summary>
		/// Sets the layout of the document to ND_ViewLayout.StretchToWidth
		/// </summary>
		SetViewLayoutToStretchToWidth,
		
		/// <summary>
		/// Sets the layout of the document to ND_ViewLayout.StretchToHeight
		/// </summary>
		SetViewLayoutToStretchToHeight,
		
		/// <summary>
		/// Zooms in the current drawing view. Default shortcut: +.
		/// </summary>
		ZoomIn,
		
		/// <summary>
		/// Zooms out the current drawing view. Default shortcut: -.
		/// </summary>
		ZoomOut,

		/// <summary>
		/// Obsolete.
		/// </summary> 
		ZoomPercent,

		/// <summary>
		/// Performs the command that makes all text in the current selection bold and preserve the other text style properties as is. Default shortcut: Ctrl +  B.
		/// </summary>
		MakeBoldText,
		
		/// <summary>
		/// Performs the command that makes all text in the current selection italic and preserve the other text style properties as is. Default shortcut: Ctrl +  I.
		/// </summary>
		MakeItalicText,
		
		/// <summary>
		/// Performs the command that makes all text in the current selection underlined and preserve the other text style properties as is. Default shortcut: Ctrl +  U.
		/// </summary>
		MakeUnderlineText,
		
		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to left and preserve the other text style properties as is.
		/// </summary>
		AlignTextLeft,
		
		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to center and preserve the other text style properties as is.
		/// </summary>
		AlignTextCenter,
		
		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to right and preserve the other text style properties as is.
		/// </summary>
		AlignTextRight,
		
		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to top and preserve the other text style properties as is.
		/// </summary>
		AlignTextTop,
		
		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to middle and preserve the other text style properties as is.
		/// </summary>
		AlignTextMiddle,

		/// <summary>
		/// Performs the command that aligns all shape texts in the current selection to bottom and preserve the other text style properties as is.
		/// </summary>
		AlignTextBottom,

		/// <summary>
		/// Allows to choose a fill style from the defined in the current document ND_StyleCollection of ND_FillStyles objects and set it to be the fill style of all currently selected shapes.
		/// </summary>
		ChangeFillStyle,

		/// <summary>
		/// Allows to choose a stroke style from the defined in the current document ND_StyleCollection of ND_StrokeStyles objects and set it to be the stroke style of all currently selected shapes.
		/// </summary>
		ChangeStrokeStyle,
		
		/// <summary>
		/// Allows to choose a shadow style from the defined in the current document ND_StyleCollection of ND_ShadowStyles objects and set it to be the fill style of all currently selected shapes.
		/// </summary>
		ChangeShadowStyle,
		
		/// <summary>
		/// Allows to choose a text style from the defined in the current document ND_StyleCollection of ND_TextStyles objects and set it to be the text style of all currently selected shapes.
		/// </summary>
		ChangeTextStyle,
		
		/// <summary>
		/// Allows to choose a arrowhead style from the defined in the current document ND_StyleCollection of ND_ArrowheadStyles objects and set it to be the start arrowhead style of all currently selected path shapes.
		/// </summary>
		ChangeStartArrowheadStyle,
		
		/// <summary>
		/// Allows to choose a arrowhead style from the defined in the current document ND_StyleCollection of ND_ArrowheadStyles objects and set it to be the end arrowhead style of all currently selected path shapes.
		/// </summary>
		ChangeEndArrowheadStyle,
		
		/// <summary>
		/// Allows to choose a bridge style from the defined in the current document ND_StyleCollection of ND_BridgeStyles objects and set it to be the bridge style of all currently selected path shapes.
		/// </summary>
		ChangeBridgeStyle,
		
		/// <summary>
		/// Allows to make all selected shapes resizable or not using the current defined interactivity styles.
		/// </summary>
		ChangeInteractivityStyle,
		
		/// <summary>
		/// Toggles five protection flags(Select, Move, Resize, Rotate, Delete) for all selected shapes.
		/// </summary>
		ChangeProtection,

		/// <summary>
		/// Changes the new shape interaction style of the current <see cref="ND_View"/>.
		/// </summary>
		ChangeInteractionStyle,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_POINTER.
		/// </summary>
		EnablePointerTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATERECTANGLE.
		/// </summary>
		EnableCreateRectangleTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATEELLIPSE.
		/// </summary>
		EnableCreateEllipseTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATELINE.
		/// </summary>
		EnableCreateLineTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATEELLIPTICALARC.
		/// </summary>
		EnableCreateEllipticalArcTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATECIRCULARARC.
		/// </summary>
		EnableCreateCircularArcTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATEPOLYLINE.
		/// </summary>
		EnableCreatePolylineTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATEPOLYGON.
		/// </summary>
		EnableCreatePolygonTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATECURVE.
		/// </summary>
		EnableCreateCurveTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATECLOSEDCURVE.
		/// </summary>
		EnableCreateClosedCurveTool,
		
		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATEBEZIERCURVE.
		/// </summary>
		EnableCreateBezierCurveTool,
		
		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATETEXT.
		/// </summary>
		EnableCreateTextTool,
		
		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_PAN.
		/// </summary>
		EnablePanTool,

		/// <summary>
		/// Sets the InteractiveTool member of the target ND_DiagramView to TOOL_TYPE_CREATECONNECTOR.
		/// </summary>
		EnableCreateConnectorTool,

		/// <summary>
		/// Sets the line connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToLine,

		/// <summary>
		/// Sets the cubic bezier connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToBezier,

		/// <summary>
		/// Sets the single arrow dynamic polyline connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToSingleArrow,

		/// <summary>
		/// Sets the double arrow dynamic polyline connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToDoubleArrow,

		/// <summary>
		/// Sets the H-V connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToDynamicHV,
		
		/// <summary>
		/// Sets the polyline connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToDynamicPolyline,
		
		/// <summary>
		/// Sets the curve connector to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToDynamicCurve,
		
		/// <summary>
		/// Sets the step two connector with first vertical to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToStep2FirstVertical,
		
		/// <summary>
		/// Sets the step two connector with first horizontal to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToStep2FirstHorizontal,
		
		/// <summary>
		/// Sets the step three connector with first vertical to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToStep3FirstVertical,
		
		/// <summary>
		/// Sets the step three connector with first horizontal to be the default connector created with a user interaction tool.
		/// </summary>
		SetNewConnectorToStep3FirstHorizontal,

		/// <summary>
		/// Allows to customize the diagram interface.
		/// </summary>
		Customize,

		/// <summary>
		/// Shows the application options user interface.
		/// </summary>
		Options,

		/// <summary>
		/// Peforms an alignment of the shape so that all four points are exactly on grid lines.
		/// </summary>
		AlignToGrid,

		/// <summary>
		/// Resets the width and height of the target shape to one grid unit.
		/// </summary>
		SizeToGrid,
		
		/// <summary>
		/// Aligns the left sides of the shapes in the currently selected list of shapes to the anchor shape.
		/// </summary>
		AlignLefts,

		/// <summary>
		/// Aligns the centers of the shapes in the currently selected list of shapes.
		/// </summary>
		AlignCenters,
		
		/// <summary>
		/// Aligns the right sides of the shapes in the currently selected list of shapes to the anchor shape.
		/// </summary>
		AlignRights,
		
		/// <summary>
		/// Aligns the top sides of the shapes in the currently selected list of shapes to the anchor shape.
		/// </summary>
		AlignTops,
		
		/// <summary>
		/// Aligns the middles of the shapes in the currently selected list of shapes.
		/// </summary>
		AlignMiddles,
		
		/// <summary>
		/// Aligns the bottom sides of the shapes in the currently selected list of shapes to the anchor shape.
		/// </summary>
		AlignBottoms,

		/// <summary>
		/// Makes all the shapes in the currently selected list of shapes have the same width of as the anchor shape.
		/// </summary>
		MakeSameWidth,
		
		/// <summary>
		/// Makes all the shapes in the currently selected list of shapes have the same height of as the anchor shape.
		/// </summary>
		MakeSameHeight,
		
		/// <summary>
		/// Makes all the shapes in the currently selected list of shapes have the same size as the anchor shape.
		/// </summary>
		MakeSameSize,
		
		/// <summary>
		/// Makes all shape pairs in the horizontal direction of the currently selected list of shapes have the same spacing as the spacing between the two anchor shapes.
		/// </summary>
		MakeHorizontalSpacingEqual,
		
		/// <summary>
		/// Increases the horizontal spacing between all shape pairs in the horizontal direction by one diagram unit, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		IncreaseHorizontalSpacing,
		
		/// <summary>
		/// Decreases the horizontal spacing between all shape pairs in the horizontal direction by one diagram unit, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		DecreaseHorizontalSpacing,
		
		/// <summary>
		/// Removes spacing between all shape pairs in the horizontal direction, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		RemoveHorizontalSpacing,
		
		/// <summary>
		/// Makes all shape pairs in the vertical direction of the currently selected list of shapes have the same spacing as the spacing between the two anchor shapes.
		/// </summary>
		MakeVerticalSpacingEqual,
		
		/// <summary>
		/// Increases the vertical spacing between all shape pairs in the vertical direction by one diagram unit, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		IncreaseVerticalSpacing,
		
		/// <summary>
		/// Decreases the vertical spacing between all shape pairs in the vertical direction by one diagram unit, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		DecreaseVerticalSpacing,
		
		/// <summary>
		/// Removes spacing between all shape pairs in the vertical direction, when this commands is applied to a currently selected list of shapes.
		/// </summary>
		RemoveVerticalSpacing,

		/// <summary>
		/// Centers the shape horizontally in the document.
		/// </summary>
		CenterInDocumentHorizontally,

		/// <summary>
		/// Centers the shape vertically in the document.
		/// </summary>
		CenterInDocumentVertically,

		/// <summary>
		/// Shows the tree layout dialog for editing the tree layout style.
		/// </summary>
		ShowTreeLayoutDialog,

		/// <summary>
		/// Shows the force-directed layout dialog for editing the force-directed layout style.
		/// </summary>
		ShowForceDirectedLayoutDialog,

		/// <summary>
		/// Shows the table layout dialog for editing the table layout style.
		/// </summary>
		ShowTableLayoutDialog,
		
		#region ND_ShapeAction commands
		/// <summary>
		/// Performs a reflection of all points of the currently selected shape path around the y-axis.
		/// </summary>
		FlipHorizontal,

		/// <summary>
		/// Performs a reflection of all points of the currently selected shape path around the x-axis.
		/// </summary>
		FlipVertical,

		/// <summary>
		/// Rotates the shape to the left with an amount defined in the application settings.
		/// </summary>
		RotateLeft,

		/// <summary>
		/// Rotates the shape to the right with an amount defined in the application settings. 
		/// </summary>
		RotateRight,
		
		/// <summary>
		/// Brings the shape to the front of the records in the owner collection.
		/// </summary>
		BringToFront,
		
		/// <summary>
		/// Moves the shape to the back of the records in the owner collection.
		/// </summary>
		SendToBack,
		
		/// <summary>
		/// Moves the shape one record forward in the owner collection.
		/// </summary>
		BringForward,
		
		/// <summary>
		/// Moves the shape one record backward in the owner collection.
		/// </summary>
		SendBackward,
		
		/// <summary>
		/// Creates an ND_ShapeGroup shape out of the currently selected list of shapes.
		/// </summary>
		Group,
		
		/// <summary>
		/// Removes the selected ND_ShapeGroup shape from the drawing.
		/// </summary>
		Ungroup,
        
		/// <summary>
		/// Creates an ND_ShapeComposite shape out of the currently selected list of shapes.
		/// </summary>
		Compose,
		
		/// <summary>
		/// Removes the selected ND_ShapeComposite shape from the drawing.
		/// </summary>
		Decompose,
		
		/// <summary>
		/// Nudges the shape to the left through the NudgeDelta amount of pixels.
		/// </summary>
		NudgeLeft,
		
		/// <summary>
		/// Nudges the shape to the right through the NudgeDelta amount of pixels.
		/// </summary>
		NudgeRight,
		
		/// <summary>
		/// Nudges the shape to top through the NudgeDelta amount of pixels.
		/// </summary>
		NudgeTop,
		
		/// <summary>
		/// Nudges the shape to the bottom through the NudgeDelta amount of pixels.
		/// </summary>
		NudgeBottom,
		
		/// <summary>
		/// Reroutes the selected path shape.
		/// </summary>
		Reroute,
		
		/// <summary>
		/// Reflexes the selected path shape.
		/// </summary>
		Reflex,
		
		/// <summary>
		/// Reverses the selected path shape.
		/// </summary>
		Reverse,

		/// <summary>
		/// Updates the bounds of the currently selected path shapes.
		/// </summary>
		UpdateModelBounds,
		#endregion
		
		#region ND_DocumentManager commands
		/// <summary>
		/// Allows to choose a background for the current document from all the currently defined document backgrounds in the owner <see cref="ND_DiagramDocument"/>.
		/// </summary>
		DocumentBackground,

		/// <summary>
		/// Brings forward the <see cref="ND_DockDocumentLayerList"/> dock work area.
		/// </summary>
		DocumentLayers,
		
		/// <summary>
		/// Shows a dialog with all current defined style definition in the document style collection.
		/// </summary>
		DocumentStyleSheets,
		#endregion
		#endregion

		#region Submenu items

		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuGrouping,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuComposition,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuOrder,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuRotateOrFlip,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuOperations,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuAlign,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuSize,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuCenter,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuSpacing,
		/// <summary>
		/// This is a submenu item wrapper.
		/// </summary>
		SubmenuNudge,

		#endregion

		#region ND_ShapeInsert
		/// <summary>
		/// Inserts the currently selected shape template in the diagram.
		/// </summary>
		InsertTemplate,
		#endregion

		#region ND_ApplicationAbout
		/// <summary>
		/// Shows the about NDA_Diagram dialog box, that display product information.
		/// </summary>
		About,
		#endregion

		#region Library Browser
		/// <summary>
		/// The library commands have no summaries. Their order still decides their numeric values,
		/// and LastCommandId follows directly after them.
		/// </summary>
		NewLibrary,
		OpenLibrary,
		SaveLibrary,
		CloseLibrary,
		LibraryViewStyleIconsAndDetails,
		LibraryViewStyleIconsAndNames,
		LibraryViewStyleIconsOnly,
		LibraryViewStyleList,
		LibraryViewStyleThumbnails,
		#endregion

		#region Context menu items
		/// <summary>
		/// Entries the context menu builder asks for that no command implements; the manager has
		/// no context for them, so they stay out of the menus.
		/// </summary>
		ResetPins,
		ResetLoopParameters,
		ReverseDirection,
		ResetControlPoints,
		ImageExportSelection,
		LibraryRename,
		LibraryDelete,
		LibraryProperties,
		LibraryCreateShapeFromMaster,
		#endregion

		#region Command behavior markers

		/// <summary>
		/// When used sets the invokation timestamp of the target commands to the current discrete time.
		/// </summary>
		LastCommandId,

		#endregion
	};

	#endregion

	#region DiagramCommandRange enum

	/// <summary>
	/// Defines dividing ranges of command id's for better management of the application message map.
	/// </summary>

	public enum DiagramCommandRange 
	{
		/// <summary>
		/// This range holds all File-like command id's, like Open, New etc.
		/// </summary>
		File,

		/// <summary>
		/// This range holds all command id's, like Copy, Paste, Delete etc.
		/// </summary>
		Edit,

		/// <summary>
		/// This range holds all command id's, like ShowRulers, ShowGrid etc.
		/// </summary>
		View,
		
		/// <summary>
		/// This range holds all command id's, like DrawLayerVisibilityDialog, InserBackgroundPicture etc.
		/// </summary>
		Insert,
		
		/// <summary>
		/// This range holds all shape format command id's, like SetFillStyle, SetBridgeStyle etc.
		/// </summary>
		Format,

		/// <summary>
		/// This range holds all tool command id's, like CreatePointerTool, CreateRectangleTool etc.
		/// </summary>
		Tools,
		
		/// <summary>
		/// This range holds command id's like AlignToGrid,SizeToGrid, AlignShapes etc.
		/// </summary>
		Layout,
		
		/// <summary>
		/// This range holds command id's that manipulate changes in the currently selected shapes collection.
		/// </summary>
		Action,
		
		/// <summary>
		/// This range holds all diagram layers and documents command id's.
		/// </summary>
		Document,
		
		/// <summary>
		/// This range holds all diagram help related command id's.
		/// </summary>
		Help,

		/// <summary>
		/// This range holds all library related command id's.
		/// </summary>
		Library,
		
		/// <summary>
		/// This range holds all initialization and other miscelaneous command id's.
		/// </summary>
		Misc,

		/// <summary>
		/// This range is used only for the submenu item command id's.
		/// </summary>
		SubmenuItem
	}

	#endregion

}

namespace Nevron.Diagram.WinForm.Components
{
	#region 	INDiagramButtonCommand interface

	/// <summary>
	/// Defines the interface for a button-like command.
	/// </summary>
	public interface INDiagramButtonCommand
	{
		// performs the command logic
	    void Execute();
	};

	#endregion

	#region 	INDiagramCheckButtonCommand interface

	/// <summary>
	/// Defines the interface for a check button-like command.
	/// </summary>
	public interface INDiagramCheckButtonCommand : INDiagramButtonCommand
	{
		/// <summary>
		/// Gets whether the check button is checked.
		/// </summary>
		bool Checked
		{
			// The interface only reads this value. Toggling the checked state is left to Execute,
			// which is inherited from INDiagramButtonCommand.
			get;
		}
	};

	#endregion

	#region INDiagramMenuCommand interface

	/// <summary>
	/// Defines the interface of a menu command.
	/// </summary>
	public interface INDiagramMenuCommand
	{
		/// <summary>
		/// Gets/sets the menu items of the menu command.
		/// </summary>
		int[]    Items
        {
			// The items are integer IDs. In this file the only ID set shown is DiagramCommand, so
			// a menu built from them can be resolved through NDWFCR.GetCommandImageInfo.
			get;
			// The setter takes the array as given. The interface sets no rule for a null or empty
			// array, or for duplicate IDs.
			set;
		}
	};
	#endregion

	#region INDiagramOptionMenuCommand interface

	/// <summary>
	/// Defines the interface of an option menu (applet menu with two buttons - one 
	/// above the other) command.
	/// </summary>
	public interface INDiagramOptionMenuCommand : INDiagramMenuCommand
	{	
		/// <summary>
		/// Returns a reference to the image list and index to the icon list of the 
		/// command, whose options we are obtaining.
		/// </summary>
		/// <param name="imageList">output param out which the image list will be
		/// returned.</param>
		/// <param name="imageIndex">output param through which the image index will be returned</param>
		/// <returns>returns whether image info can be retrieved for the selected item</returns>
		bool GetSelectedItemImageInfo(out ImageList imageList, out int imageIndex);	
	};

	#endregion

	#region INDiagramComboCommand interface

	/// <summary>
	/// Defines the interface of a combo command.
	/// </summary>
	public interface INDiagramComboCommand
	{
		/// <summary>
		/// Gets/sets the options of the command
		/// </summary>
		string[] Options
		{
			// The interface leaves it to each implementation whether Execute(string) accepts only
			// text from this list or any edit text.
			get;
			// The interface sets no rule for a null or empty array.
			set;
		}

		/// <summary>
		/// Gets the edit text in the combo box
		/// </summary>
		/// <returns>current edit text</returns>
		string GetEditText();

		/// <summary>
		/// Performs the command execution logic for the specified text.
		/// </summary>
		/// <param name="text">specified command execution text</param>
		void Execute(string text);
	};

	#endregion

	#region SimpleMethod Delegate
	/// <summary>
	/// Defines a method with no parameters and without a return value.
	/// </summary>
	public delegate void SimpleMethod();
	#endregion

}

/// <summary>
/// This holds no state per instance. All access goes through the static Entries table.
/// </summary>
internal class SharedCache
{
    /// <summary>
    /// No initializer is shown, so Entries stays null until some code assigns it. Hashtable is safe
    /// to use from several threads only when there is one writer, so more than one writer needs
    /// outside locking.
    /// </summary>
    internal static Hashtable Entries;
}
