using System;
using Nevron.UI.WinForm.Forms;
using Nevron.UI.WinForm.Controls;

namespace Nevron.UI.WinForm.SkinDesigner
{
	public class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
            // Runs the designer form on the STA thread that Windows Forms requires.
            System.Windows.Forms.Application.Run(new NSkinDesigner());
		}
	}
}
