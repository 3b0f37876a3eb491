/*
 * Lists the skin areas the designer can refer to. None is the first value and equals zero; the
 * other values count up from one in declaration order.
 */
using System;

namespace Nevron.UI.WinForm.SkinDesigner
{
    public enum SkinPart
    {
        None,
        Buttons,
        ComboBox,
        Containers,
        Progress,
        Scrollbar,
        Tab,
        Docking,
        Menu,
        Glyphs,
        Spin,
        Form,
        TreeView,
        ListView,
        NavigationPane,
        GalleryPanel,
        Toolbar,
        PopupMenu,
        Expander,
        ExplorerBar,
        StatusBar,
        TrackBar,
        Popup,
        PopupNotify,
        Tooltip
    }
}
