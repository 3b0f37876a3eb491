/*
 * Switches the library browser to the icons-and-details view. Enabled only needs a commander with
 * a library browser, Checked reports whether the browser's current ViewStyle equals this style,
 * and Execute assigns that style.
 */
using Nevron;
using Nevron.UI.WinForm.Controls;


namespace Nevron.Diagram.WinForm.Components
{
	public class NLibraryViewStyleIconsAndDetailsCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NLibraryViewStyleIconsAndDetailsCommand() : 
			base(10, DiagramCommandId.LibraryViewStyleIconsAndDetails, "Icons and Details", "Icons and Details")
		{}

		#endregion

		#region Overrides

		public override bool Enabled
		{
			get
			{
				if(m_Commander == null || m_Commander.m_LibraryBrowser == null)
					return false;
				return true;
			}
		}
		public override bool Checked
		{
			get
			{
				if(m_Commander == null)
					return false;

				NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
				if(libraryBrowser == null)
					return false;

				// Because ViewStyle holds one value at a time, only the view style command whose
				// style matches it reports checked.
				return libraryBrowser.ViewStyle == LibraryViewStyle.IconsAndDetails;
			}
		}
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
			if(libraryBrowser == null)
				return;

			libraryBrowser.ViewStyle = LibraryViewStyle.IconsAndDetails;
		}

		#endregion
	}
}
