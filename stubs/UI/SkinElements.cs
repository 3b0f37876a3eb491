// Stand-in for the vendor's WinForms UI control library, not the real one.
// Only the members the skin designer (part 006) calls: the ids of the skinned elements and the
// state enums of each element, which the designer's skin explorer lists.
namespace Nevron.UI.WinForm.Controls
{
	/// <summary>
	/// The skinned elements. A skin entry is keyed by an element id and a state of it.
	/// </summary>
	public enum SkinElementId
	{
		Button,
		CheckBox,
		RadioButton,
		ComboBoxBody,
		ComboBoxButton,
		GroupBox,
		ProgressBody,
		ProgressBodyVert,
		ProgressChunk,
		ProgressChunkVert,
		ScrollShaft,
		ScrollShaftVert,
		ScrollLeftArrow,
		ScrollRightArrow,
		ScrollUpArrow,
		ScrollDownArrow,
		ScrollThumb,
		ScrollThumbVert,
		TabTop,
		TabLeft,
		TabBottom,
		TabRight,
		TabTopControl,
		TabLeftControl,
		TabBottomControl,
		TabRightControl,
		SideStripTop,
		SideStripLeft,
		SideStripBottom,
		SideStripRight,
		TabPanelBorderTop,
		TabPanelBorderLeft,
		TabPanelBorderBottom,
		TabPanelBorderRight,
		DockingGroupBorder,
		DockingGroupCaption,
		DockingFloatingBorder,
		DockingFloatingCaption,
		DockingCaptionGripper,
		DockingCloseButton,
		DockingMaxButton,
		DockingResoreButton,
		DockingPinButton,
		DockingUnpinButton,
		DockingDocumentGroupBorder,
		DockingDocumentViewBorder,
		DockingHorzSplitter,
		DockingVertSplitter,
		CommandBar,
		CommandBarVert,
		CommandBarDocked,
		CommandBarDockedVert,
		CommandBarCustomize,
		CommandBarCustomizeVert,
		CommandBarGripper,
		CommandBarGripperVert,
		CommandBarSeparator,
		CommandBarSeparatorVert,
		CommandBarItem,
		FormFrame = 59,
		FormCloseButton,
		FormMaxButton,
		FormMinButton,
		FormRestoreButton,
		FormHelpButton,
		CommandBarMenuBarItem,
		CommandBarDropDownGlyph,
		CommandBarFloating,
		CommandBarFloatingFrame,
		MdiMinButton,
		MdiRestoreButton,
		MdiCloseButton,
		PopupMenuElement,
		PopupMenuSideStrip,
		PopupMenuSeparator,
		PopupMenuItem,
		PopupMenuDropDownGlyph,
		PopupMenuItemCheck,
		SpinLeft,
		SpinRight,
		SpinUp,
		SpinDown,
		TreeItem,
		ListViewHeader,
		ListViewHeaderItem,
		ListViewSortAscendingGlyph,
		ListViewSortDescendingGlyph,
		NavigationPane,
		NavigationPaneCaption,
		NavigationPaneNavExpandButton,
		NavigationPaneNavCollapseButton,
		NavigationPaneNavExpandedButton,
		NavigationPaneButton,
		NavigationPaneOverflowPanel,
		NavigationPaneOverflowButton,
		NavigationPaneOverflowExpandedButton,
		NavigationPaneSplitter,
		GalleryPanel,
		GalleryPanelItem,
		Expander,
		ExpanderCaption,
		ExpanderCloseButton,
		ExpanderOpenButton,
		ExpanderExplorerBar,
		StatusBar,
		StatusBarPanel,
		StatusBarSizeGrip,
		TrackBarShaftHorizontal,
		TrackBarShaftVertical,
		TrackBarThumbHorizontal,
		TrackBarThumbVertical,
		TrackBarThumbHorizontal2Nd,
		TrackBarThumbHorizontal3Rd,
		TrackBarThumbVertical2Nd,
		TrackBarThumbVertical3Rd,
		PopupWindow,
		PopupWindowSizeAreaTop,
		PopupWindowSizeAreaBottom,
		PopupWindowSizingGripperBottom,
		PopupWindowSizingGripperBottomRight,
		PopupWindowSizingGripperTop,
		PopupWindowSizingGripperTopRight,
		PopupNotifyWindow,
		PopupNotifyWindowCaption,
		PopupNotifyCloseButton,
		PopupNotifyOptionsButton,
		Tooltip,
		TooltipSeparator,
		GlyphLeft,
		GlyphRight,
		GlyphUp,
		GlyphDown,
		GlyphClose,
		Border,
		ListItem,
		DropDownButton
	}
}

namespace Nevron.Presentation
{
	public enum NButtonStates { Normal, Hot, Pressed, Disabled, Focused, Default }
	public enum NCheckBoxStates { UncheckedNormal, UncheckedHot, UncheckedPressed, UncheckedDisabled, CheckedNormal, CheckedHot, CheckedPressed, CheckedDisabled, IndeterminateNormal, IndeterminateHot, IndeterminatePressed, IndeterminateDisabled }
	public enum NRadioButtonStates { UncheckedNormal, UncheckedHot, UncheckedPressed, UncheckedDisabled, CheckedNormal, CheckedHot, CheckedPressed, CheckedDisabled }
	public enum NComboBoxStates { Normal, Hot, Focused, Disabled }
	public enum NComboBoxButtonStates { Normal, Hot, Pressed, Disabled }
	public enum NGroupBoxStates { Normal, Disabled }
	public enum NProgressStates { Normal, Disabled }
	public enum NScrollShaftStates { Normal, Hot, Pressed, Disabled }
	public enum NScrollArrowStates { Normal, Hot, Pressed, Disabled }
	public enum NTabStates { Normal, Hot, Selected, Focused, Disabled }
	public enum NTabControlStates { Normal, Disabled }
	public enum NDockingPanelStates { Active, Inactive }
	public enum NDockingPanelButtonStates { Normal, Hot, Pressed, Inactive }
	public enum NBorderStates { Normal, Hot, Focused, Disabled }
	public enum NDockingPanelSplitterStates { Normal, Hot }
	public enum NCommandBarStates { Normal, Disabled }
	public enum NCommandStates { Normal, Hot, Pressed, Checked, CheckedHot, Disabled }
	public enum NMdiButtonStates { Normal, Hot, Pressed, Disabled }
	public enum NPopupMenuStates { Normal }
	public enum NMenuItemStates { Normal, Hot, Disabled, DisabledHot }
	public enum NFormFrameStates { Active, Inactive }
	public enum NFormButtonStates { Normal, Hot, Pressed, Disabled, Inactive }
	public enum NSpinStates { Normal, Hot, Pressed, Disabled }
	public enum NTreeItemStates { Normal, Hot, Selected, SelectedNotFocused, Disabled }
	public enum NListViewHeaderStates { Normal }
	public enum NListViewHeaderItemStates { Normal, Hot, Pressed, Sorted }
	public enum NNavigationPaneStates { Normal }
	public enum NNavigationPaneStateButtonStates { Normal, Hot, Pressed }
	public enum NNavigationPaneButtonStates { Normal, Hot, Pressed, Selected, SelectedHot }
	public enum NGalleryPanelStates { Normal, Disabled }
	public enum NGalleryPanelItemStates { Normal, Hot, Pressed, Selected, Disabled }
	public enum NExpanderStates { Normal }
	public enum NExpanderButtonStates { Normal, Hot, Pressed }
	public enum NStatusBarStates { Normal }
	public enum NTrackBarShaftStates { Normal, Disabled }
	public enum NTrackBarThumbStates { Normal, Hot, Pressed, Focused, Disabled }
	public enum NPopupStates { Normal }
	public enum NPopupNotifyStates { Normal }
	public enum NTooltipStates { Normal }
	public enum NGlyphStates { Normal, Hot, Pressed, Disabled }
	public enum NListItemStates { Normal, Hot, Selected, Disabled }
	public enum NDropDownButtonStates { Normal, Hot, Pressed, Disabled }
}
