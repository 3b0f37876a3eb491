using System;
using System.Diagnostics;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Runs command line tools and gathers what they print.
	/// </summary>
	public class NProcessManagement
	{
		#region Operations

		/// <summary>
		/// Start info for a tool run without the shell and without a window, its standard output
		/// redirected.
		/// </summary>
		public static ProcessStartInfo GetProcessStartInfo(string fileName)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(fileName);
			startInfo.UseShellExecute = false;
			startInfo.RedirectStandardOutput = true;
			startInfo.CreateNoWindow = true;
			return startInfo;
		}
		/// <summary>
		/// Runs the tool with the given arguments and returns its whole output, never null.
		/// </summary>
		public static string StartProcess(ProcessStartInfo startInfo, string arguments)
		{
			startInfo.Arguments = arguments;
			using (Process process = Process.Start(startInfo))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		#endregion
	}
}
