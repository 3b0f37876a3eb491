using System;
using System.Collections;
using System.IO;

namespace Nevron.CustomActions
{
	/// <summary>
	/// Gathers the messages and errors of a custom action and writes them all at once, to the
	/// console and to the log file (CustomActions.log in the temp folder).
	/// </summary>
	public class NLog
	{
		// Fields
		private ArrayList m_Entries = new ArrayList();
		private static NLog s_Instance = new NLog();

		// Properties
		public static NLog Instance
		{
			get
			{
				return s_Instance;
			}
		}
		/// <summary>
		/// The file that CommitEntriesToLog appends to.
		/// </summary>
		public static string LogFileName
		{
			get
			{
				return Path.Combine(Path.GetTempPath(), "CustomActions.log");
			}
		}

		// Methods
		public void AddMessage(string message)
		{
			m_Entries.Add(DateTime.Now.ToString("s") + " Message: " + message);
		}
		public void AddError(string error)
		{
			m_Entries.Add(DateTime.Now.ToString("s") + " Error: " + error);
		}
		/// <summary>
		/// Writes the gathered entries and clears them; never throws, since it runs in finally.
		/// </summary>
		public void CommitEntriesToLog()
		{
			try
			{
				foreach (string entry in m_Entries)
				{
					Console.WriteLine(entry);
				}
				using (StreamWriter writer = File.AppendText(LogFileName))
				{
					foreach (string entry in m_Entries)
					{
						writer.WriteLine(entry);
					}
				}
			}
			catch
			{
			}
			m_Entries.Clear();
		}
	}
}
