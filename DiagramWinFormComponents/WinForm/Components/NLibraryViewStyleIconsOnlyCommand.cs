/*
 * Switches the library browser to the icons-only view. Enabled requires a commander with a library
 * browser, Checked tests whether ViewStyle is IconsOnly, and Execute assigns that style.
 */
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	public class NLibraryViewStyleIconsOnlyCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NLibraryViewStyleIconsOnlyCommand() : 
			base(10, DiagramCommandId.LibraryViewStyleIconsOnly, "Icons Only", "Icons Only")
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

				return libraryBrowser.ViewStyle == LibraryViewStyle.IconsOnly;
			}
		}
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
			if(libraryBrowser == null)
				return;

			// Only the style is set here. The other view style commands then report unchecked
			// because their Checked compares against this new value.
			libraryBrowser.ViewStyle = LibraryViewStyle.IconsOnly;
		}

		#endregion
	}
}
