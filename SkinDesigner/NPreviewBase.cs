using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nevron.GraphicsCore;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Base of a preview that paints itself: clears its background and lets PaintPreview draw
	/// inside the preview bounds.
	/// </summary>
	[ToolboxItem(false)]
	internal abstract class NPreviewBase : Control
	{
		#region Constructors

		/// <summary>
		/// Double buffered, repainted on resize, 160 by 80 pixels.
		/// </summary>
		protected NPreviewBase()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Size = new Size(160, 80);
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			PaintPreview(e.Graphics);
		}

		/// <summary>
		/// Paints the preview
		/// </summary>
		protected abstract void PaintPreview(Graphics g);

		/// <summary>
		/// Returns the client area less a margin of PreviewMargin pixels on every side.
		/// </summary>
		protected NRectangle GetPreviewBounds()
		{
			return new NRectangle(PreviewMargin, PreviewMargin, Width - 2 * PreviewMargin, Height - 2 * PreviewMargin);
		}

		#endregion

		#region Fields

		internal const int PreviewMargin = 4;

		#endregion
	}
}
