/*
 * Switches the library browser to the list view. Enabled requires a commander with a library
 * browser, Checked reports whether ViewStyle is List, and Execute assigns it.
 */
using System.Collections.Generic;
using Nevron;
using Nevron.UI.WinForm.Controls;

namespace Nevron.Diagram.WinForm.Components
{
	public class NLibraryViewStyleListCommand : NDiagramCheckButtonCommand
	{
		#region Constructors

		public NLibraryViewStyleListCommand() : 
			base(10, DiagramCommandId.LibraryViewStyleList, "List", "List")
		{}

		#endregion

		#region Overrides

		public override bool Enabled
		{
			get
			{
				// Enabled does not depend on the current style, so the item stays clickable even
				// when List is already the active view.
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

				return libraryBrowser.ViewStyle == LibraryViewStyle.List;
			}
		}
		public override void Execute()
		{
			if(m_Commander == null)
				return;

			NLibraryBrowser libraryBrowser = m_Commander.m_LibraryBrowser;
			if(libraryBrowser == null)
				return;

			libraryBrowser.ViewStyle = LibraryViewStyle.List;
		}

		#endregion
	}
}
