// Stand-in for Microsoft.Web.UI.WebControls, not the real one: only the members this project calls.
// MultiPage shows the PageView that its TabStrip selected (the first when none is selected); the others
// are rendered hidden, so that their controls post their values back.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	/// <summary>
	/// A set of page views of which one is shown
	/// </summary>
	public class MultiPage : Control
	{
		#region Overridden Methods

		protected override void Render(HtmlTextWriter writer)
		{
			foreach(Control pageView in Controls)
			{
				bool bSelected = m_sSelectedID == null ? pageView == Controls[0] : pageView.ID == m_sSelectedID;
				writer.Write(bSelected ? "<div>" : "<div style=\"display:none\">");
				pageView.RenderControl(writer);
				writer.Write("</div>");
			}
		}
		#endregion

		#region Definitions

		internal string m_sSelectedID;
		#endregion
	}

	/// <summary>
	/// A page view of a MultiPage
	/// </summary>
	public class PageView : Control
	{
	}
}
