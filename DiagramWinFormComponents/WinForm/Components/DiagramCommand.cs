namespace Nevron.Diagram.WinForm.Components
{
	#region DiagramCommand enum

	/// <summary>
	/// Defines the commands of the command processing engine of NDiagram WindowsForms product. Regardless of the fact that not all commands are used on the default context menu of an NDrawingView those commands are instructed to wait 
	/// until they are enabled, not the opposite thing. For example, the ResetLayoutStyle command should apply to all shapes on the context menu that doesn't have a currently defined layout style, because otherwise the shapes on the menu 
	/// consist of shapes of different layout style.
	/// 
	/// </summary>

	public enum DiagramCommand 
	{
		#region Commands

		/// <summary>
		/// Creates a new empty drawing document and sets it as the document of the NDrawingView. Usually this command is used to add an empty drawing document to the view that will be passed to all commands that set filename. Default shortcut: Ctrl + N.
		/// </summary>
		NewDrawing = 0,
		
		
		/// <summary>
		/// Loads the specified drawing from a file and sets it as the document of the NDrawingView. Default shortcut: Ctrl + F3.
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
		/// Selects all linear shapes in the current layer, that pass the NFilters.Shape1D filter.
		/// </summary>
		SelectAll1DShapes,
		
		/// <summary>
		/// Selects all two-dimensional shapes in the current layer, that pass the NFilters.Shape2D filter.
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
		/// Toggles the visibility of the NDiagramStatusBar object.
		/// </summary>
		ToggleStatusbar,

		/// <summary>
		/// Toggles the visibility of the NPropertyBrowser object.
		/// </summary>
		TogglePropertyBrowser,

		/// <summary>
		/// Toggles the visibility of the NLibraryBrowser object.
		/// </summary>
		ToggleLibraryBrowser,

		/// <summary>
		/// Toggles the visibility of the NPanAndZoomControl object.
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
        /// Provides a list of command IDs to set as the grid style of the <see cref="NGrid"/> object.
		/// </summary>
		ChangeGridStyle,

		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.MajorLines
		/// </summary>
		SetGridStyleToMajorLines,

		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.MajorDots
		/// </summary>
		SetGridStyleToMajorDots,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.MajorMinorLines
		/// </summary>
		SetGridStyleToMajorMinorLines,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.Interlaced
		/// </summary>
		SetGridStyleToInterlaced,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.InterlacedHorizontally
		/// </summary>
		SetGridStyleToInterlacedHorizontally,
		
		/// <summary>
		/// Sets the style of the drawing gridlines to GridStyle.InterlacedVertically
		/// </summary>
		SetGridStyleToInterlacedVertically,
		
		/// <summary>
		/// Provides a list of command IDs to set as the view layout of the NDrawingView object.
		/// </summary>
		ChangeViewLayout,
		
		/// <summary>
		/// Sets the layout of the document to ViewLayout.Normal
		/// </summary>
		SetViewLayoutToNormal,
		
		/// <summary>
		/// Sets the layout of the document to ViewLayout.Fit
		/// </summary>
		SetViewLayoutToFit,
		
		/// <summary>
		/// Sets the layout of the document to ViewLayout.Stretch
		/// </summary>
		SetViewLayoutToStretch,
		
		/// <summary>
		/// Sets the layout of the document to ViewLayout.StretchToWidth
		/// </summary>
		SetViewLayoutToStretchToWidth,
		
		/// <summary>
		/// Sets the layout of the document to ViewLayout.StretchToHeight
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
		/// Allows to choose a fill style (NFillStyle) in the NFillStyleTypeEditor and set it to be the fill style of all currently selected shapes.
		/// </summary>
		ChangeFillStyle,

		/// <summary>
		/// Allows to choose a stroke style (NStrokeStyle) in the NStrokeStyleTypeEditor and set it to be the stroke style of all currently selected shapes.
		/// </summary>
		ChangeStrokeStyle,
		
		/// <summary>
		/// Allows to choose a shadow style (NShadowStyle) in the NShadowStyleTypeEditor and set it to be the fill style of all currently selected shapes.
		/// </summary>
		ChangeShadowStyle,
		
		/// <summary>
		/// Allows to choose a text style (NTextStyle) in the NTextStyleTypeEditor and set it to be the text style of all currently selected shapes.
		/// </summary>
		ChangeTextStyle,
		
		/// <summary>
		/// Allows to choose a arrowhead style (NArrowheadStyle) in the NArrowheadStyleTypeEditor and set it to be the start arrowhead style of all currently selected path shapes.
		/// </summary>
		ChangeStartArrowheadStyle,
		
		/// <summary>
		/// Allows to choose a arrowhead style (NArrowheadStyle) in the NArrowheadStyleTypeEditor and set it to be the end arrowhead style of all currently selected path shapes.
		/// </summary>
		ChangeEndArrowheadStyle,
		
		/// <summary>
		/// Allows to choose a bridge style (NBridgeStyle) in the NBridgeStyleTypeEditor and set it to be the bridge style of all currently selected path shapes.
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
		/// Changes the interaction style of the selected shapes.
		/// </summary>
		ChangeInteractionStyle,

		/// <summary>
		/// Enables the NDWFR.ToolSelector tool and the other pointer tools of the target NDrawingView's controller.
		/// </summary>
		EnablePointerTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateRectangle tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateRectangleTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateEllipse tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateEllipseTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateLine tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateLineTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateEllipticalArc tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateEllipticalArcTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateCircularArc tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateCircularArcTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreatePolyline tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreatePolylineTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreatePolygon tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreatePolygonTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateCurve tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateCurveTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateClosedCurve tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateClosedCurveTool,
		
		/// <summary>
		/// Enables only the NDWFR.ToolCreateBezierCurve tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateBezierCurveTool,
		
		/// <summary>
		/// Enables only the NDWFR.ToolCreateText tool of the target NDrawingView's controller.
		/// </summary>
		EnableCreateTextTool,
		
		/// <summary>
		/// Enables only the NDWFR.ToolPan tool of the target NDrawingView's controller.
		/// </summary>
		EnablePanTool,

		/// <summary>
		/// Enables only the NDWFR.ToolCreateConnector tool of the target NDrawingView's controller.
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
		
		#region Shape action commands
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
		/// Creates an NGroup shape out of the currently selected list of shapes.
		/// </summary>
		Group,
		
		/// <summary>
		/// Removes the selected NGroup shape from the drawing.
		/// </summary>
		Ungroup,
        
		/// <summary>
		/// Creates an NCompositeShape shape out of the currently selected list of shapes.
		/// </summary>
		Compose,
		
		/// <summary>
		/// Removes the selected NCompositeShape shape from the drawing.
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
		
		#region Document commands
		/// <summary>
		/// Allows to choose a background for the current document from all the currently defined document backgrounds in the owner <see cref="NDrawingDocument"/>.
		/// </summary>
		DocumentBackground,

		/// <summary>
		/// Edits the layers of the current document in the NDiagramElementContainerTypeEditor.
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

		#region Insert commands
		/// <summary>
		/// Inserts the currently selected shape template in the diagram.
		/// </summary>
		InsertTemplate,
		#endregion

		#region Help commands
		/// <summary>
		/// Shows the NAboutDialog dialog box, that display product information.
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
