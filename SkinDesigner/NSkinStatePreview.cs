/*
 * Paints a preview of a skin state. When a state is assigned, the skin manager's painter fills the
 * preview bounds with the state's background. Then a text color is resolved from the state and
 * passed, with a sample string, to the painter.
 */
using System.Drawing;

using Nevron.Editors;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.GraphicsCore;

namespace Nevron.UI.WinForm.SkinDesigner
{
	/// <summary>
	/// Represents a preview that displays a skin state
	/// </summary>
	internal class NSkinStatePreview : NPreviewBase
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public NSkinStatePreview()
		{
		}

		#endregion

        #region Fields

        /// <summary>
        /// Assigned directly by other code; while it is null, PaintPreview draws nothing.
        /// </summary>
        internal NSkinState m_State;

        #endregion

        #region Painting

        /// <summary>
		/// Paints the preview
		/// </summary>
		/// <param name="g">Graphics</param>
		protected override void PaintPreview(Graphics g)
		{
			if (m_State == null)
				return;

            NRectangle clientRect = this.GetPreviewBounds();

            NSkinManager.Instance.Painter.PaintBackground(g, m_State, clientRect, clientRect);

            // The palette's ControlText color is passed as the alternative for the state's Text
            // color.
            Color color = NSkinPainter.GetColor(m_State, SkinColor.Text, NUIManager.Palette.ControlText, true);
            NSkinManager.Instance.Painter.l1l1I11II1l(g, m_State, clientRect.ToRectangle(), "Sample Text", Font, color, (int)NGdiTextFormat.Default.FormatMask);
		}
		
		#endregion
	}
}
