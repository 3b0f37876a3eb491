/*
 * Loads a fixed set of static image lists from bitmaps embedded in this assembly, one list per
 * command group plus a single refresh bitmap. It maps each DiagramCommand value to one of those
 * lists and a position in it. Every list is read through NResourceHelper with this type as the
 * assembly anchor, the same resource namespace, a 16 by 16 image size and magenta as the colour
 * key. The fields are filled by the type initializer, so each bitmap is loaded once, before the
 * first read of any of these fields, and the same list objects are then handed to every caller.
 * GetCommandImageInfo is a pure lookup: NDiagramCommand.GetImageInfo casts its integer id to
 * DiagramCommand and passes it here, and the caller then uses image imageIndex of imageList.
 * Because the indices are hard-coded, reordering the images inside a bitmap, or adding one in the
 * middle, shifts every later command of that group.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.UI;

namespace Nevron.Diagram.WinForm.Components
{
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
		/// A refresh button image for the <see cref="NPropertyBrowser"/> control.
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
				// Starts as true and only the default branch sets it to false, so the result tells
				// whether the command is listed in this switch, not whether an image actually
				// exists at the returned index.
				bool containsImage = true;

				// Out parameters must be assigned on every path before returning; setting them
				// here first lets each case assign just what it needs and gives unlisted commands
				// a null list.
				imageList = null;
				// -1 is the value WinForms image index properties treat as no image, so an
				// unlisted command can be passed on without showing a wrong picture.
				imageIndex = -1;

				// Each case sets the pair and breaks with no fall-through, and the region a case
				// sits in decides which list it reads. The fields are read at call time, so
				// reassigning one of these public static fields changes what later lookups return.
				// Example: Copy yields ImageListEdit and index 1, the second image.
				switch (command)
				{
					#region File
					// File group: six commands take indices 0 to 5 of ImageListFile in the order
					// listed, so NewDrawing gets the first image and ImageExport the sixth.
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

					// Edit group: Cut through Redo take indices 0 to 5 of ImageListEdit, with Undo
					// at 4 and Redo at 5 closing that bitmap.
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

					// View group: the ten toggle commands take indices 0 to 9 of ImageListView,
					// with ToggleGrid first and ToggleLibraryBrowser last.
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
					
					// Grid style commands resume at 11, not 10, so index 10 of the view bitmap is
					// returned for no command in this switch; the six styles run from 11 to 16.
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

					// Five view layout commands follow at 17 to 21, with Normal first and
					// StretchToHeight last.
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
					
					// Four snap toggles take 22 to 25, in the order grid, rulers, guidelines,
					// rotation.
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

					// ZoomIn and ZoomOut end the view group at 26 and 27, so the view bitmap must
					// hold at least 28 images for every index handed out here to resolve.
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

					// Format group: the bold, italic and underline commands take indices 0 to 2 of
					// ImageListFormat.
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

					// Six text alignment commands follow at 3 to 8, the horizontal ones (left,
					// center, right) before the vertical ones (top, middle, bottom).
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

					// Style and protection commands continue from 9 to 17; ChangeProtection at 17
					// is the highest format index, so that bitmap needs at least 18 images.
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

					// Tools group: EnablePointerTool takes index 0 of ImageListTools, the
					// EnableCreate commands follow in order from 1 to 11, and EnablePanTool takes
					// 12.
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
					// The new-connector commands share ImageListTools with the commands above and
					// continue its numbering from 13 to 23, so inserting an image before them in
					// that bitmap shifts every connector index.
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

					// Layout group: AlignToGrid and SizeToGrid take indices 0 and 1 of
					// ImageListLayout.
					case DiagramCommand.AlignToGrid:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 0;
						break;
							
					case DiagramCommand.SizeToGrid:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 1;
						break;
							
					// Six Align commands take 2 to 7; for example, AlignMiddles is the seventh
					// image, index 6.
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

					// MakeSameWidth, MakeSameHeight and MakeSameSize take 8 to 10.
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
							
					// Horizontal spacing commands take 11 to 14 and the vertical ones 15 to 18 in
					// the same order (equal, increase, decrease, remove), so each vertical index
					// is its horizontal partner plus 4, e.g. 12 and 16.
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

					// The two centering commands take 19 and 20, horizontal before vertical.
					case DiagramCommand.CenterInDocumentHorizontally:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 19;
						break;

					case DiagramCommand.CenterInDocumentVertically:
						imageList = NDWFCR.ImageListLayout;
						imageIndex = 20;
						break;
	
					// Three dialog commands close the layout group at 21 to 23, so the layout
					// bitmap needs at least 24 images.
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

					// Action group: FlipHorizontal, FlipVertical, RotateLeft and RotateRight take
					// indices 0 to 3 of ImageListAction.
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

					// BringToFront, SendToBack, BringForward and SendBackward take 4 to 7 in that
					// order.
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

					// Group, Ungroup, Compose and Decompose take 8 to 11.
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

					// The four nudge commands take 12 to 15, in the order left, right, top,
					// bottom.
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

					// Reroute, Reverse and Reflex end the action group at 16 to 18.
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

					// Document group: three commands take indices 0 to 2 of ImageListDocument.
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

					// InsertTemplate is the only command read from ImageListInsert, at index 0.
					case DiagramCommand.InsertTemplate:
						imageList = NDWFCR.ImageListInsert;
						imageIndex = 0;
						break;
					#endregion

					#region Help

					// About is the only command read from ImageListHelp, at index 0.
					case DiagramCommand.About:
						imageList = NDWFCR.ImageListHelp;
						imageIndex = 0;
						break;

					#endregion

					#region Library

					// Library group: NewLibrary, OpenLibrary, SaveLibrary and CloseLibrary take
					// indices 0 to 3 of ImageListLibrary.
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

					// Five view style commands take 4 to 8, ending with LibraryViewStyleThumbnails
					// at 8.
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

					// Any value not listed above lands here, including an integer id cast to
					// DiagramCommand by NDiagramCommand.GetImageInfo that matches no member; the
					// out values keep the null and -1 set at the top.
					default:
						containsImage = false;
						break;
				}

				// Callers should use imageList and imageIndex only when this is true; on false
				// they are null and -1.
				return containsImage;
		}

		#endregion
	};

	#endregion
}
