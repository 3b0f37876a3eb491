using System.ComponentModel;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Base of every control preview: a user control that scrolls when its sample controls do not
	/// fit the preview panel.
	/// </summary>
	[ToolboxItem(false)]
	internal class NSkinControlPreview : UserControl
	{
		internal NSkinControlPreview()
		{
			AutoScroll = true;
		}
	}
}
