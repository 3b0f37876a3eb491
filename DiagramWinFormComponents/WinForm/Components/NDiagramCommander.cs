using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron;
using Nevron.Reflection;

namespace Nevron.Diagram.WinForm.Components
{
	#region NDiagramCommander

	/// <summary>
	/// Class that manages document editing command processing for a document view.
	/// 
	/// It is possible that a command will work for a different view than the one
	/// that the commander is associated with. For example, a library command works
	/// with a library view and not with a document view.
	/// 
	/// To use the diagram commander you usually need a set of components that are
	/// the standard ZenneNor visual components for editing a diagram - a
	/// NDrawingView, an NDiagramCommandBarsManager, an NPanAndZoomControl, an NLibraryBrowser, etc.
	/// 
	/// The standard set of commands in a commander will work for any such combination
	/// of components that has a document view.
	/// </summary>
	public class NDiagramCommander : INReferenceHolder, INReferenceProvider
	{
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public NDiagramCommander()
		{
			// Create the commands
			m_Commands = new NDiagramCommandCollection();
			// The empty collection is linked to this commander before any commands are added.
			// Commands added later are expected to resolve their references through the
			// collection.
			m_Commands.UpdateReferences(this);

			#region File commands

			// The order of the Add calls is the registration order of the commands.
			m_Commands.Add(new NNewDrawingCommand());
			m_Commands.Add(new NOpenDrawingCommand());
			m_Commands.Add(new NSaveDrawingCommand());
			m_Commands.Add(new NImageExportCommand());
			m_Commands.Add(new NPrintPreviewCommand());
			m_Commands.Add(new NPrintCommand());
			m_Commands.Add(new NPageSetupCommand());
			m_Commands.Add(new NExitCommand());

			#endregion

			#region Edit commands

			m_Commands.Add(new NCutCommand());
			m_Commands.Add(new NCopyCommand());
			m_Commands.Add(new NPasteCommand());
			m_Commands.Add(new NDeleteCommand());
			m_Commands.Add(new NUndoCommand());
			m_Commands.Add(new NRedoCommand());
			m_Commands.Add(new NSelectAllCommand());
			m_Commands.Add(new NSelectAll1DShapesCommand());
			m_Commands.Add(new NSelectAll2DShapesCommand());

			#endregion

			#region View commands

			m_Commands.Add(new NToggleGridCommand());
			m_Commands.Add(new NToggleRulersCommand());
			m_Commands.Add(new NToggleGuidelinesCommand());
			m_Commands.Add(new NTogglePortsCommand());
			m_Commands.Add(new NToggleShadowsCommand());
			m_Commands.Add(new NToggleArrowheadsCommand());
			m_Commands.Add(new NToggleStatusbarCommand());
			m_Commands.Add(new NTogglePropertyBrowserCommand());
			m_Commands.Add(new NToggleLibraryBrowserCommand());
			m_Commands.Add(new NTogglePanAndZoomCommand());
			
			#endregion

			#region View / Grid style commands

			m_Commands.Add(new NSetGridStyleToMajorLinesCommand());
			m_Commands.Add(new NSetGridStyleToMajorMinorLinesCommand());
			m_Commands.Add(new NSetGridStyleToMajorDotsCommand());
			m_Commands.Add(new NSetGridStyleToInterlacedCommand());
			m_Commands.Add(new NSetGridStyleToInterlacedHorizontallyCommand());
			m_Commands.Add(new NSetGridStyleToInterlacedVerticallyCommand());
			m_Commands.Add(new NChangeGridStyleCommand());

			#endregion

			#region View / View layout commands

			m_Commands.Add(new NSetViewLayoutToNormalCommand());
			m_Commands.Add(new NSetViewLayoutToFitCommand());
			m_Commands.Add(new NSetViewLayoutToStretchCommand());
			m_Commands.Add(new NSetViewLayoutToStretchToWidthCommand());
			m_Commands.Add(new NSetViewLayoutToStretchToHeightCommand());
			m_Commands.Add(new NChangeViewLayoutCommand());

			#endregion

			#region View / Snap and zoom commands

			m_Commands.Add(new NToggleSnapToGridCommand());
			m_Commands.Add(new NToggleSnapToRulersCommand());
			m_Commands.Add(new NToggleSnapToGuidelinesCommand());
			m_Commands.Add(new NToggleSnapRotationCommand());

			m_Commands.Add(new NZoomInCommand());
			m_Commands.Add(new NZoomOutCommand());
			m_Commands.Add(new NZoomPercentCommand());

			#endregion

			#region Tools commands

			m_Commands.Add(new NInsertTemplateCommand());
			m_Commands.Add(new NEnablePointerToolCommand());
			m_Commands.Add(new NEnableCreateRectangleToolCommand());
			m_Commands.Add(new NEnableCreateEllipseToolCommand());
			m_Commands.Add(new NEnableCreateLineToolCommand());
			m_Commands.Add(new NEnableCreateEllipticalArcToolCommand());
			m_Commands.Add(new NEnableCreateCircularArcToolCommand());
			m_Commands.Add(new NEnableCreatePolylineToolCommand());
			m_Commands.Add(new NEnableCreatePolygonToolCommand());
			m_Commands.Add(new NEnableCreateCurveToolCommand());
			m_Commands.Add(new NEnableCreateClosedCurveToolCommand());
			m_Commands.Add(new NEnableCreateBezierCurveToolCommand());
			m_Commands.Add(new NEnableCreateTextToolCommand());
			m_Commands.Add(new NEnablePanToolCommand());

			m_Commands.Add(new NSetNewConnectorToLineCommand());
			m_Commands.Add(new NSetNewConnectorToBezierCommand());
			m_Commands.Add(new NSetNewConnectorToSingleArrowCommand());
			m_Commands.Add(new NSetNewConnectorToDoubleArrowCommand());
			m_Commands.Add(new NSetNewConnectorToStep2FirstVerticalCommand());
			m_Commands.Add(new NSetNewConnectorToStep2FirstHorizontalCommand());
			m_Commands.Add(new NSetNewConnectorToStep3FirstVerticalCommand());
			m_Commands.Add(new NSetNewConnectorToStep3FirstHorizontalCommand());
			m_Commands.Add(new NSetNewConnectorToDynamicHVCommand());
			m_Commands.Add(new NSetNewConnectorToDynamicPolylineCommand());
			m_Commands.Add(new NSetNewConnectorToDynamicCurveCommand());
			m_Commands.Add(new NEnableCreateConnectorCommand());

			#endregion
			
			#region Customize and options commands

			m_Commands.Add(new NCustomizeCommand());
			m_Commands.Add(new NOptionsCommand());

			#endregion

			#region Arrange commands

			m_Commands.Add(new NAlignToGridCommand());
			m_Commands.Add(new NSizeToGridCommand());

			m_Commands.Add(new NAlignLeftsCommand());
			m_Commands.Add(new NAlignCentersCommand());
			m_Commands.Add(new NAlignRightsCommand());
			m_Commands.Add(new NAlignTopsCommand());
			m_Commands.Add(new NAlignMiddlesCommand());
			m_Commands.Add(new NAlignBottomsCommand());
			m_Commands.Add(new NMakeSameWidthCommand());
			m_Commands.Add(new NMakeSameHeightCommand());
			m_Commands.Add(new NMakeSameSizeCommand());

			m_Commands.Add(new NMakeHorizontalSpacingEqualCommand());
			m_Commands.Add(new NIncreaseHorizontalSpacingCommand());
			m_Commands.Add(new NDecreaseHorizontalSpacingCommand());
			m_Commands.Add(new NRemoveHorizontalSpacingCommand());
			m_Commands.Add(new NMakeVerticalSpacingEqualCommand());
			m_Commands.Add(new NIncreaseVerticalSpacingCommand());
			m_Commands.Add(new NDecreaseVerticalSpacingCommand());
			m_Commands.Add(new NRemoveVerticalSpacingCommand());

			m_Commands.Add(new NCenterInDocumentHorizontallyCommand());
			m_Commands.Add(new NCenterInDocumentVerticallyCommand());

			m_Commands.Add(new NShowTreeLayoutDialogCommand());
			m_Commands.Add(new NShowForceDirectedLayoutDialogCommand());
			m_Commands.Add(new NShowTableLayoutDialogCommand());

			m_Commands.Add(new NFlipHorizontalCommand());
			m_Commands.Add(new NFlipVerticalCommand());
			m_Commands.Add(new NRotateLeftCommand());
			m_Commands.Add(new NRotateRightCommand());

			m_Commands.Add(new NBringToFrontCommand());
			m_Commands.Add(new NSendToBackCommand());
			m_Commands.Add(new NBringForwardCommand());
			m_Commands.Add(new NSendBackwardCommand());

			m_Commands.Add(new NGroupCommand());
			m_Commands.Add(new NUngroupCommand());
			m_Commands.Add(new NComposeCommand());
			m_Commands.Add(new NDecomposeCommand());

			#endregion

			#region Operation commands

			m_Commands.Add(new NNudgeLeftCommand());
			m_Commands.Add(new NNudgeRightCommand());
			m_Commands.Add(new NNudgeTopCommand());
			m_Commands.Add(new NNudgeBottomCommand());
			m_Commands.Add(new NRerouteCommand());

			m_Commands.Add(new NReflexCommand());
			m_Commands.Add(new NReverseCommand());
			m_Commands.Add(new NUpdateModelBoundsCommand());

			#endregion

			#region Style commands

			m_Commands.Add(new NChangeFillStyleCommand());
			m_Commands.Add(new NChangeStrokeStyleCommand());
			m_Commands.Add(new NChangeShadowStyleCommand());
			m_Commands.Add(new NChangeTextStyleCommand());
			m_Commands.Add(new NChangeStartArrowheadStyleCommand());
			m_Commands.Add(new NChangeEndArrowheadStyleCommand());
			m_Commands.Add(new NChangeBridgeStyleCommand());
			m_Commands.Add(new NChangeInteractivityStyleCommand());	

			m_Commands.Add(new NChangeProtectionCommand());
			m_Commands.Add(new NChangeInteractionStyleCommand());

			#endregion

			#region Text style commands

			m_Commands.Add(new NMakeBoldTextCommand());
			m_Commands.Add(new NMakeItalicTextCommand());
			m_Commands.Add(new NMakeUnderlineTextCommand());
			m_Commands.Add(new NAlignTextLeftCommand());
			m_Commands.Add(new NAlignTextCenterCommand());
			m_Commands.Add(new NAlignTextRightCommand());
			m_Commands.Add(new NAlignTextTopCommand());
			m_Commands.Add(new NAlignTextMiddleCommand());
			m_Commands.Add(new NAlignTextBottomCommand());

			#endregion

			#region Document commands

			m_Commands.Add(new NDocumentBackgroundCommand());
			m_Commands.Add(new NDocumentLayersCommand());
			m_Commands.Add(new NDocumentStyleSheetsCommand());

			#endregion

			#region Help commands

			m_Commands.Add(new NAboutCommand());

			#endregion

			#region Library commands

			m_Commands.Add(new NNewLibraryCommand());
			m_Commands.Add(new NOpenLibraryCommand());
			m_Commands.Add(new NSaveLibraryCommand());
			m_Commands.Add(new NCloseLibraryCommand());

			m_Commands.Add(new NLibraryViewStyleIconsAndDetailsCommand());
			m_Commands.Add(new NLibraryViewStyleIconsAndNamesCommand());
			m_Commands.Add(new NLibraryViewStyleIconsOnlyCommand());
			m_Commands.Add(new NLibraryViewStyleListCommand());
			m_Commands.Add(new NLibraryViewStyleThumbnailsCommand());

			#endregion

			#region Submenu commands

			m_Commands.Add(new NSubmenuGroupingCommand());
			m_Commands.Add(new NSubmenuCompositionCommand());
			m_Commands.Add(new NSubmenuOrderCommand());
			m_Commands.Add(new NSubmenuRotateOrFlipCommand());
			m_Commands.Add(new NSubmenuAlignCommand());
			m_Commands.Add(new NSubmenuSizeCommand());
			m_Commands.Add(new NSubmenuSpacingCommand());
			m_Commands.Add(new NSubmenuNudgeCommand());
			m_Commands.Add(new NSubmenuCenterCommand());
			m_Commands.Add(new NSubmenuOperationsCommand());

			#endregion
		}
		#endregion

		#region Properties

		/// <summary>
		/// The commands that this commander works with.
		/// </summary>
		public NDiagramCommandCollection Commands
		{
			get
			{
				return m_Commands;
			}
			set
			{
				m_Commands = value;
				// The new collection is relinked through the current provider. A null collection
				// is allowed, and UpdateReferences then skips it.
				UpdateReferences(m_Provider);
			}
		}

		/// <summary>
		/// The document view that this commander works with.
		/// </summary>
		public NDrawingView View
		{
			get
			{
				return m_View;
			}
			set
			{
				// Handlers are removed from the old view and its document before the field
				// changes. Otherwise events from the old view would still reach this commander.
				DetachFromView();
				m_View = value;
				AttachToView();
				// Commands may hold references to the old view or document, so they are resolved
				// again.
				UpdateReferences(m_Provider);
			}
		}

		/// <summary>
		/// The status bar control that this commander works with.
		/// </summary>
		public Nevron.UI.WinForm.Controls.NStatusBar StatusBar
		{
			get
			{
				return m_StatusBar;
			}
			set
			{
				m_StatusBar = value;
				UpdateReferences(m_Provider);
			}
		}

		/// <summary>
		/// The properties browser control that this commander works with.
		/// </summary>
		public NPropertyBrowser PropertyBrowser
		{
			get
			{
				return m_PropertyBrowser;
			}
			set
			{
				m_PropertyBrowser = value;
				UpdateReferences(m_Provider);
			}
		}

		/// <summary>
		/// The library browser control that this commander works with.
		/// </summary>
		public NLibraryBrowser LibraryBrowser
		{
			get
			{
				return m_LibraryBrowser;
			}
			set
			{
				m_LibraryBrowser = value;
				UpdateReferences(m_Provider);
			}
		}

		/// <summary>
		/// The pan and zoom control that this commander works with.
		/// </summary>
		public NPanAndZoomControl PanAndZoomControl
		{
			get
			{
				return m_PanAndZoomControl;
			}
			set
			{
				m_PanAndZoomControl = value;
				UpdateReferences(m_Provider);
			}
		}
		/// <summary>
		/// Gets the exit delegate property. This property is not serializable so - 
		/// you need to populate it after the Commander instance has been deserialized.
		/// This delegate is invoked when the File->Exit command is invoked.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SimpleMethod DelegateExit
		{
			get
			{
				return m_DelegateExit;
			}
			set
			{
				m_DelegateExit = value;
			}
		}

		/// <summary>
		/// Gets the delegate that is called when the Customize... command is invoked. 
		/// This property is not serializable so you need to populate it after the 
		/// Commander instance has been deserialized.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SimpleMethod DelegateShowCustomizeDialog
		{
			get
			{
				return m_DelegateShowCustomizeDialog;
			}
			set
			{
				m_DelegateShowCustomizeDialog = value;
			}
		}
		#endregion

		#region INReferenceHolder Members

		public virtual void UpdateReferences(INReferenceProvider provider)
		{
			// The provider is stored so that later property setters and document-change events can
			// relink through it.
			m_Provider = provider;

			// The command bars manager is only found through the provider. With a null provider it
			// is cleared, and menu child items are then not built.
			if(provider != null)
				m_CommandBarsManager = provider.ProvideReference(typeof(NDiagramCommandBarsManager)) as NDiagramCommandBarsManager;
			else
				m_CommandBarsManager = null;

			if(m_Commands != null)
				m_Commands.UpdateReferences(this);
		}

		public virtual void CreateNonSerializedObjects()
		{
			// Create non serialized objects using NReflection
			NReflector.CreateNonSerializedObjects(this);
		}

		#endregion

		#region INReferenceProvider Members

		/// <summary>
		/// NReflection Provider that the NDiagramCommander uses to  link up references
		/// </summary>
		public virtual INReferenceProvider GetReferenceProvider()
		{
			return null;
		}

		/// <summary>
		/// This method is called by the NReflector in order to link up references
		/// </summary>
		public virtual object ProvideReference(Type parentType)
		{
			// The commander itself answers first for any type it is an instance of, including base
			// types and interfaces.
			if(parentType.IsInstanceOfType(this))				
				return this;

			// These checks use exact type equality, so a request for a subtype of these controls
			// falls through to the outer provider.
			if(parentType == typeof(NDrawingView))
				return m_View;

			if(parentType == typeof(Nevron.Diagram.NDrawingDocument))
			{
				// This might seem as an overkill. However, during the diagram's command
				// bars manager initialization the document might be null - that's why
				// we are passing null in this case.
				if(m_View == null)
					return null;

				return m_View.Document;
			}

			if(parentType == typeof(Nevron.UI.WinForm.Controls.NStatusBar))
				return m_StatusBar;

			if(parentType == typeof(NLibraryBrowser))
				return m_LibraryBrowser;

			if(parentType == typeof(NPropertyBrowser))
				return m_PropertyBrowser;

			// Any type that is not handled here is passed on to the outer provider, if one exists.
			if (m_Provider != null)
				return m_Provider.ProvideReference(parentType);

			return null;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Creates a UI command from the a command.
		/// </summary>
		/// <param name="command">A instance of a class, derivd from <see cref="NDiagramCommand"/>, 
		/// that needs to be processed.</param>
		/// <returns>A command context created from the command.</returns>
		public virtual object CreateUICommand(NDiagramCommand command)
		{
			Nevron.UI.WinForm.Controls.NCommandContext commandContext = new Nevron.UI.WinForm.Controls.NCommandContext();

			// Set some command context properties
			commandContext.RangeID = command.RangeId;
			commandContext.Properties.ID = command.Id;
			commandContext.Properties.Text = command.Text;
			commandContext.TooltipText = command.TooltipText;

			if (command.Shortcut != null)
				commandContext.Properties.Shortcut = command.Shortcut;

			// Using the image info in the command try to find the required image
			ImageList imageList = null;
			// -1 means no image. The list and index are only copied when GetImageInfo reports
			// success.
			int imageIndex = -1;
			if (command.GetImageInfo(out imageList, out imageIndex))
			{
				commandContext.Properties.ImageList = imageList;
				commandContext.Properties.ImageIndex = imageIndex;
			}

			return commandContext;
		}

		/// <summary>
		/// Creates an undo/redo UI command from a command.
		/// </summary>
		/// <param name="command">A instance of a class, derived from 
		/// <see cref="NDiagramCommand"/>, that needs to be processed.</param>
		/// <param name="undoCommand">A bool value that indicates whether the command that
		/// should be created is an undo or a redo command.</param>
		/// <returns>An instance of type <see cref="NUndoRedoCommandContext"/>, that
		/// represents the UI command corresponding to the command paramter.</returns>
		public virtual object CreateUndoRedoUICommand(NDiagramCommand command, bool undoCommand)
		{
			// The flag chooses whether the drop-down list reads the undo stack or the redo stack.
			NUndoRedoCommandContext undoRedoCommandContext = new NUndoRedoCommandContext(undoCommand);
			undoRedoCommandContext.Properties.ID = command.Id;
			undoRedoCommandContext.RangeID = command.RangeId;
			undoRedoCommandContext.Properties.Text = command.Text;
			undoRedoCommandContext.TooltipText = command.TooltipText;

			if (command.Shortcut != null)
				undoRedoCommandContext.Properties.Shortcut = command.Shortcut;

			// Using the image info in the command try to find the required image
			ImageList imageList = null;
			int imageIndex = -1;
			if (command.GetImageInfo(out imageList, out imageIndex))
			{
				undoRedoCommandContext.Properties.ImageList = imageList;
				undoRedoCommandContext.Properties.ImageIndex = imageIndex;
			}

			// The split arrow lets the button run a single undo or redo, while the arrow opens the
			// history list.
			undoRedoCommandContext.Properties.ShowArrowStyle = Nevron.UI.WinForm.Controls.ShowArrowStyle.DropDownSplit;

			return undoRedoCommandContext;
		}

		/// <summary>
		/// Creates a combo button UI command from a command.
		/// </summary>
		/// <param name="command">A instance of a class, derived from 
		/// <see cref="NDiagramCommand"/>, that needs to be processed.</param>
		/// <returns>An instance of type <see cref="Nevron.UI.WinForm.Controls.NComboBoxCommandContext"/>,
		/// that represents the UI command corresponding to the command paramter.</returns>
		public virtual object CreateComboUICommand(NDiagramCommand command)
		{
			Nevron.UI.WinForm.Controls.NComboBoxCommandContext comboBoxCommandContext = new Nevron.UI.WinForm.Controls.NComboBoxCommandContext();
			comboBoxCommandContext.RangeID = command.RangeId;
			comboBoxCommandContext.Properties.ID = command.Id;
			comboBoxCommandContext.Properties.Text = command.Text;
			comboBoxCommandContext.TooltipText = command.TooltipText;

			if (command.Shortcut != null)
				comboBoxCommandContext.Properties.Shortcut = command.Shortcut;

			comboBoxCommandContext.ListProperties.ColumnOnLeft = false;
			// The combo has a fixed preferred width of 70 and takes typed input, so values that
			// are not in the list can be entered.
			comboBoxCommandContext.PrefferedWidth = 70;

			comboBoxCommandContext.Editable = true;

			// Each option becomes a list item with image index -1, meaning no image. A command
			// without the combo interface, or with null options, gives an empty list.
			comboBoxCommandContext.Items.Clear();
			INDiagramComboCommand interfaceCast = command as INDiagramComboCommand;
			if (interfaceCast != null)
			{
				if (interfaceCast.Options != null)
				{
					for (int i = 0; i < interfaceCast.Options.Length; i++)
					{
						comboBoxCommandContext.Items.Add(
							new Nevron.UI.WinForm.Controls.NListBoxItem(-1, interfaceCast.Options[i], false));
					}
				}
			}

			return comboBoxCommandContext;
		}

		/// <summary>
		/// Creates a menu UI command from a command.
		/// </summary>
		/// <param name="command">A instance of a class, derived from 
		/// <see cref="NDiagramCommand"/>, that needs to be processed.</param>
		/// <returns>An instance of type <see cref="Nevron.UI.WinForm.Controls.NCommandContext"/>,
		/// that represents the UI command corresponding to the command paramter.</returns>
		public virtual object CreateMenuUICommand(NDiagramCommand command)
		{
			Nevron.UI.WinForm.Controls.NCommandContext commandContext = CreateUICommand(command) as
                Nevron.UI.WinForm.Controls.NCommandContext;

			// A derived CreateUICommand may return some other type. In that case no menu is
			// produced.
			if (commandContext == null)
				return null;

			// Finally create all child commands
			if (m_CommandBarsManager != null)
			{
				INDiagramMenuCommand interfaceCast = command as INDiagramMenuCommand;
				if (interfaceCast != null)
				{
					if (interfaceCast.Items != null)
					{
                        Nevron.UI.WinForm.Controls.NCommandContext childCommand;

						// Child items are looked up by id among the contexts the manager already
						// knows. Ids with no context are skipped without error, so the children of
						// a submenu must be created before the submenu itself.
						foreach (int id in interfaceCast.Items)
						{
							childCommand = m_CommandBarsManager.Contexts.ContextFromID(id);

							if (childCommand != null)
								commandContext.Contexts.Add(childCommand);
						}
					}
				}
			}

			return commandContext;
		}

		/// <summary>
		/// Finds out which view is focused at the moment.
		/// </summary>
		/// <returns>A <see cref="NView"/> instance that represents the 
		/// focused view.</returns>
		public virtual NView GetFocusedView()
		{
			// Check it the drawing view is focused
			if (m_View != null && m_View.Focused)
				return m_View;
			else
			{
				// If not go the library browser an check it the expanded group is focused
				if (LibraryBrowser != null)
				{
					// A library browser view counts as focused only through its expanded group.
					// Groups that are collapsed are never checked.
					NLibraryGroup expandedGroup = LibraryBrowser.ExpandedGroup;
					if (expandedGroup != null && expandedGroup.View.Focused)
						return expandedGroup.View;
				}
			}

			// If the group and the drawing view are not focused just return the drawing view
			return m_View;
		}

		/// <summary>
		/// Gets the anchor stylizable object for the currently displayed document. 
		/// If no selection is currently active the method will return the document 
		/// itself.
		/// </summary>
		/// <returns>A valid <see cref="Diagram.INStyleable"/> object if the method 
		/// successfully determines the anchor stylizable or null otherwise.
		/// </returns>
		public virtual Diagram.INStyleable GetAnchorStyleable()
		{
            Diagram.NDrawingDocument document = Document;
			if (m_View == null || document == null)
				return null;

			// A selection anchor that cannot be styled is treated the same as having no selection.
			Diagram.INStyleable stylizable = m_View.Selection.AnchorNode as Diagram.INStyleable;
			if (stylizable != null)
				return stylizable;
			
			// If there is not an anchor stylizable, use the document itself.
			return document;
		}


		/// <summary>
		/// Gets the anchor stylizable and a corresponding batch format for 
		/// the currently displayed document. If no selection is currently 
		/// active the method will return the document and a format of it 
		/// as the out parameters.
		/// </summary>
		/// <returns> True if both the stylizable and the batch format were 
		/// successfully determined or false otherwise.</returns>
		public virtual bool GetAnchorStyleableAndBatchFormat(
			out Diagram.INStyleable anchorStyleable, // The anchor stylizable if the method succeeds.
			out Diagram.Batches.NBatchFormat batchFormat) // The batch format for the anchor stylizable.
		{
			anchorStyleable = null;
			batchFormat = null;
			Diagram.NDrawingDocument doc = Document;
			if (m_View == null || doc == null)
				return false;

			// There is anchor element selected so we return it and its format.
			Diagram.INStyleable stylizable = m_View.Selection.AnchorNode as Diagram.INStyleable;
			if (stylizable != null)
			{
				anchorStyleable = stylizable;
				// The selection's own batch format is used, so it reflects the whole selection and
				// not only the anchor.
				batchFormat = m_View.Selection.BatchFormat;
				return true;
			}

			// There is not an anchor element selected so return the document and 
			// its format.
			anchorStyleable = doc;
			// When nothing is selected, a new batch format is built over a list containing only
			// the document.
			batchFormat = new Diagram.Batches.NBatchFormat(doc);
			Dom.NNodeList nodes = new Dom.NNodeList();
			nodes.Add(doc);
			batchFormat.Build(nodes);

			return true;
		}


		/// <summary>
		/// Gets the interaction style and a corresponding batch action for 
		/// the currently selected shape. 
		/// </summary>
		/// <returns>True if both the stylizable and the batch format were 
		/// successfully determined or false otherwise.</returns>
		public virtual bool GetAnchorInteractionStyleAndBatchAction(
			out Diagram.NInteractionStyle anchorInteractionStyle, // The anchor interaction style if the method succeeds.
			out Diagram.Batches.NBatchAction batchAction) // The batch action for the anchor shape.
		{
			// When this returns false, the style is a new default instance rather than null, and
			// the action is null.
			anchorInteractionStyle = new Diagram.NInteractionStyle();
			batchAction = null;
			Diagram.NDrawingDocument doc = Document;
			if (m_View == null || doc == null)
				return false;

			// There is anchor element selected so we return it and its format.
			Diagram.NShape shape = m_View.Selection.AnchorNode as Diagram.NShape;
			// Only a shape anchor is accepted. With no shape selected the method fails, unlike the
			// styleable variant, which falls back to the document.
			if (shape == null)
				return false;
			anchorInteractionStyle = shape.InteractionStyle;
			batchAction = m_View.Selection.BatchAction;

			return true;
		}


		/// <summary>
		/// Gets the protection of the currently selected shape, the protection 
		/// it inherits from its parent and a corresponding batch action.
		/// </summary>
		/// <returns>True if both protections and the batch action were 
		/// successfully determined or false otherwise.</returns>
		public virtual bool GetAnchorProtectionAndBatchAction(
			out Diagram.NAbilities currentProtection, // The anchor's own protection if the method succeeds.
			out Diagram.NAbilities inheritedProtection, // The protection the anchor inherits.
			out Diagram.Batches.NBatchAction batchAction) // The batch action for the anchor shape.
		{
			currentProtection = new Diagram.NAbilities();
			inheritedProtection = new Diagram.NAbilities();
			batchAction = null;
			Diagram.NDrawingDocument doc = Document;
			if (m_View == null || doc == null)
				return false;

			// As for the interaction style, only a shape anchor is accepted.
			Diagram.NShape shape = m_View.Selection.AnchorNode as Diagram.NShape;
			if (shape == null)
				return false;
			currentProtection = shape.Protection;
			inheritedProtection = shape.InheritedProtection;
			batchAction = m_View.Selection.BatchAction;

			return true;
		}


		/// <summary>
		/// Saves the currently displayed document if it is modified and the
		/// user confirms the saving.
		/// </summary>
		/// <returns>True if the method succeeds and false if the user decides
		/// not to save the document or any step on the way breaks.</returns>
		public virtual bool SaveDocumentIfModified()
		{
            Diagram.NDrawingDocument doc = Document;
			if (doc == null)
				return true;

			// Document not modified - nothing to do here.
			if (!doc.IsModified)
				return true;

			// Ask the user if he wants to save the changes but if the user
			// decides to proceed with discarding the changes return false.
			DialogResult res = MessageBox.Show("Do you want to save your changes?", 
				"Save your changes", MessageBoxButtons.YesNoCancel);
			// Only Cancel stops the caller. No discards the changes and still returns true.
			if (res == DialogResult.Cancel)
				return false;

			// If the user hits YES - save the document.
			if (res == DialogResult.Yes)
			{
				Diagram.Extensions.NPersistencyManager pm = new Diagram.Extensions.NPersistencyManager();
				// The return value and any failure of the save are not checked, so true is
				// returned after Yes whether or not the file was written.
				pm.SaveDrawingToFile(doc);
			}

			return true;
		}

		public virtual void Exit()
		{
			// Both delegates are not serialized, so they must be set again after deserialization.
			// Until then these calls do nothing.
			if(m_DelegateExit != null)		
				m_DelegateExit();			
		}

		public virtual void ShowCustomizeDialog()
		{
			if(m_DelegateShowCustomizeDialog != null)		
				m_DelegateShowCustomizeDialog();			
		}

		public virtual void ShowOptionsDialog()
		{
			Diagram.Editors.NOptionsEditor options = new Diagram.Editors.NOptionsEditor();

			Diagram.NDrawingDocument drawingDocument = Document;
			if (drawingDocument != null)
			{
				NDrawingDocumentOptionsCategory drawingDocumentOptions = 
					new NDrawingDocumentOptionsCategory(drawingDocument);

				options.Categories.Add(drawingDocumentOptions);
			}
			if(m_View != null)
			{
				NDrawingViewOptionsCategory drawingViewOptions = 
					new NDrawingViewOptionsCategory(m_View);

				options.Categories.Add(drawingViewOptions);
			}

			// The dialog is only shown when at least one category exists, which requires a view, a
			// document, or both.
			if (options.Categories.Count > 0 )
				options.ShowInHostForm();
		}

		#endregion

		#region Property browsable methods

		/// <summary>
		/// Gets the logical document to which the connected document view refers. 
		/// This property is browsable for the NReflector.
		/// </summary>
		[Browsable(false)]
		public Diagram.NDrawingDocument Document
		{
			get
			{
				if (m_View == null)
					return null;
				return m_View.Document;
			}
		}

		/// <summary>
		/// Gets the document view controller.
		/// This property is browsable for the NReflector.
		/// </summary>
		[Browsable(false)]
		public NController Controller
		{
			get
			{
				if (m_View == null)
					return null;
				return m_View.Controller;
			}
		}

		/// <summary>
		/// Gets the document view selection. This property is browsable for the NReflector.
		/// </summary>
		[Browsable(false)]
		public NSelection Selection
		{
			get
			{
				if (m_View == null)
					return null;
				return m_View.Selection;
			}
		}
		#endregion

		#region Implementation
		
		protected virtual void AttachToView()
		{
			if(m_View == null)
				return;

			// Attach to document view events

			m_View.EventSinkService.DisplayedDocumentChanging += new Diagram.DocumentCancelEventHandler(OnDisplayedDocumentChanging);
			// The handler for the displayed-document change keeps the DocumentModified
			// subscription on whichever document the view currently shows.
			m_View.EventSinkService.DisplayedDocumentChanged += new Diagram.DocumentEventHandler(OnDisplayedDocumentChanged);

			AttachToDocument();
		}

		protected virtual void DetachFromView()
		{
			if(m_View == null)
				return;

			// Removing a handler works because delegates built over the same method and target
			// compare equal.
			m_View.EventSinkService.DisplayedDocumentChanging -= new Diagram.DocumentCancelEventHandler(OnDisplayedDocumentChanging);
			m_View.EventSinkService.DisplayedDocumentChanged -= new Diagram.DocumentEventHandler(OnDisplayedDocumentChanged);

			// This must run while m_View still points to the old view, because Document is read
			// through m_View.
			DetachFromDocument();
		}

		protected virtual void AttachToDocument()
		{
			Diagram.NDrawingDocument doc = Document;			
			if (doc == null)
				return;

			// Attach to model events
			doc.EventSinkService.DocumentModified += new Diagram.DocumentEventHandler(OnDocumentModified);
		}

		protected virtual void DetachFromDocument()
		{
			Diagram.NDrawingDocument doc = Document;			
			if (doc == null)
				return;

			// Detach from model events
			doc.EventSinkService.DocumentModified -= new Diagram.DocumentEventHandler(OnDocumentModified);
		}
		#endregion
		
		#region Events
		/// <summary>
		/// The handler detaches while the old document is still displayed, before it is replaced.
		/// </summary>
		protected virtual void OnDisplayedDocumentChanging(Diagram.NDocumentCancelEventArgs args)
		{
			// Detach from the currently displayed document.
			DetachFromDocument();

			UpdateReferences(m_Provider);
		}

		/// <summary>
		/// The handler attaches once the new document is in place. This pair keeps exactly one
		/// DocumentModified subscription.
		/// </summary>
		protected virtual void OnDisplayedDocumentChanged(Diagram.NDocumentEventArgs args)
		{
			// Attach to the new displayed document.
			AttachToDocument();

			UpdateReferences(m_Provider);
		}

		protected virtual void OnDocumentModified(Diagram.NDocumentEventArgs args)
		{
			if (m_View == null)
				return;

			// Any change to the document makes the selection's cached batch format and batch
			// action stale, so they are invalidated here.
			m_View.Selection.InvalidateBatches();
		}
		#endregion Events

		#region Fields

		/// <summary>
		/// Command collection
		/// </summary>
		[NonSerialized]
		internal NDiagramCommandCollection m_Commands;

		[NonSerialized]
		internal SimpleMethod m_DelegateExit;
		[NonSerialized]
		internal SimpleMethod m_DelegateShowCustomizeDialog;
		
		/// <summary>
		/// Fields marked as references are meant to be relinked through ProvideReference after
		/// deserialization, not restored from the stream.
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal INReferenceProvider m_Provider;

		/// <summary>
		/// Command bars manager
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal NDiagramCommandBarsManager m_CommandBarsManager;

		/// <summary>
		/// Document view
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal NDrawingView m_View;

		/// <summary>
		/// Status bar
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal Nevron.UI.WinForm.Controls.NStatusBar m_StatusBar;

		/// <summary>
		/// Property browser
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal NPropertyBrowser m_PropertyBrowser;

		/// <summary>
		/// Library browser
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal NLibraryBrowser m_LibraryBrowser;
		
		/// <summary>
		/// Pan and zoom
		/// </summary>
		[NonSerialized, NReferenceField()]
		internal NPanAndZoomControl m_PanAndZoomControl;

		#endregion
		
	}
	#endregion

	#region NUndoRedoCommandContext

	/// <summary>
	/// A specialized implementation of a <see cref="Nevron.UI.WinForm.Controls.NListBoxCommandContext"/>.
	/// This context populates it's popup list with a description of operations in the
	/// undo/redo stack of the drawing document related to the view.
	/// </summary>
	public class NUndoRedoCommandContext : Nevron.UI.WinForm.Controls.NListBoxCommandContext
	{
		#region Constructor

		/// <param name="undoContext">A bool value that indicates whether the 
		/// created context is an undo context.</param>
		public NUndoRedoCommandContext(bool undoContext)
		{
			m_IsUndoContext = undoContext;
		}
		#endregion

		#region List Control Overriden Methods

		/// <summary>
		/// Populates the passed list with the required items.
		/// </summary>
		protected override void PopulateList(Nevron.UI.WinForm.Controls.NListBox list)
		{
			// Get the drawing document
			list.Items.Clear();

            Diagram.NDrawingDocument drawingDocument = Document;
			if (drawingDocument == null)
				return;

			Dom.NOperationStack operationStack;
			if(m_IsUndoContext)
				operationStack = drawingDocument.HistoryService.UndoStack;
			else
				operationStack = drawingDocument.HistoryService.RedoStack;

			// Entries are added from the top of the stack down, so the most recent operation is
			// the first item. Selecting N items then undoes or redoes exactly N operations in
			// OnSelectionCommited. With a stack of 3, the items come in the order [2], [1], [0].
			int initialCount = operationStack.Count;

			// Build the list
			for (int i = initialCount - 1; i >= 0; i--)
				list.Items.Add(operationStack[i].Description);
		}

		/// <summary>
		/// selectionCount is the number of list items picked from the top. Each one stands for one
		/// Undo or Redo call, and zero does nothing. Nothing here limits the count to the size of
		/// the stack.
		/// </summary>
		protected override void OnSelectionCommited(int selectionCount)
		{
            Diagram.NDrawingDocument drawingDocument = Document;
			if (drawingDocument == null || selectionCount == 0)
				return;

			// View is read from the same manager as Document. Document is non-null only when the
			// manager and its View are non-null, so view is non-null at this point.
			NDrawingView view = View;

			// Set the wait cursor
			Cursor oldCursor = Cursor.Current;
			// Painting is paused and view refreshes are locked around the loop so that N
			// operations do not cause N repaints. One full refresh follows at the end. The unlock
			// and resume steps are not in a finally block, so an exception thrown by Undo or Redo
			// leaves the view locked and painting paused.
			Cursor.Current = Cursors.WaitCursor;

			// Pause the smart paint manager
			drawingDocument.SmartPaintService.Pause();

			// Lock view refreshes
			view.LockRefresh = true;

			// Undo/redo the needed amount of times
			for (int i = 0; i < selectionCount; i++)
			{
				if(m_IsUndoContext)
					drawingDocument.HistoryService.Undo();
				else
					drawingDocument.HistoryService.Redo();
			}

			// Unlock view refreshes
			view.LockRefresh = false;

			// Resume the smart paint manager
			drawingDocument.SmartPaintService.Resume();

			// Restore cursor
			Cursor.Current = oldCursor;

			// After painting resumes, this single repaint brings every view of the document up to
			// date, not only the view behind this command bar.
			drawingDocument.RefreshAllViews();	
		}

		protected override string QueryDescription(Nevron.UI.WinForm.Controls.NListBox list)
		{
			if (m_IsUndoContext)
				return "Undo";

			return "Redo";
		}

		/// <summary>
		/// This method overrides the QueryListWidth method of NListBoxCommandContext
		/// </summary>
		protected override int QueryListWidth(Nevron.UI.WinForm.Controls.NListBox list)
		{
			// The list is measured with its own window handle so the widths match the font it is
			// drawn with. The Graphics object is disposed by hand below.
			Graphics g = Graphics.FromHwnd(list.Handle);
			// The list is at least 20 units wide, even when it is empty or every description is
			// shorter than that.
			float maxWidth = 20;

			int initialCount = list.Items.Count;
			for (int i = 0; i < initialCount; i++)
			{
				SizeF sizeF = g.MeasureString(list.Items[i].Text, list.Font);

				if (maxWidth < sizeF.Width)
					maxWidth = sizeF.Width;
			}

			g.Dispose();
			// The scroll bar width is added so the longest entry is not covered when the list
			// scrolls. For example, a widest string of 101.3 plus a 17-pixel scroll bar gives
			// Ceiling(118.3), which is 119.
			return (int)Math.Ceiling(maxWidth + SystemInformation.VerticalScrollBarWidth);
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the currently active document
		/// </summary>
        protected Diagram.NDrawingDocument Document
		{
			get 
			{
                // The document is reached through the command bars manager that hosts this
                // context, not through a stored reference. It therefore always follows whatever
                // view that manager currently shows.
                NDiagramCommandBarsManager dcm = Manager as NDiagramCommandBarsManager;
				if (dcm == null || dcm.View == null)
					return null;

				return dcm.View.Document;
			}
		}

		/// <summary>
		/// Gets the currently active view
		/// </summary>
		protected NDrawingView View
		{
			get 
			{
                NDiagramCommandBarsManager dcm = Manager as NDiagramCommandBarsManager;
				if (dcm == null)
					return null;

				return dcm.View;
			}
		}
		#endregion

		#region Fields

		// If this flag is set to true - the created context is undo context. 
		// If not - it is a redo context
		internal bool m_IsUndoContext;
		#endregion
	}
	#endregion
}
