using System;

namespace Nevron.CustomActions.CreateNevronTemp
{
	/// <summary>
	/// Summary description for NDotNetVersion.
	/// </summary>
	public class NDotNetVersion : IComparable
	{
		// Fields
		protected Version		m_Version;

		// Ctors
		public NDotNetVersion(Version version)
		{
			m_Version = version;
		}
		
		// Properties
		public Version Version
		{
			get
			{
				return m_Version;
			}
		}

		public string ShortBaseDir
		{
			get
			{
				// Uses major.minor.build only, so 2.0.50727.42 gives "v2.0.50727". Revision is
				// left out.
				return "v" + m_Version.Major.ToString() + "." + 
					m_Version.Minor.ToString() + "." +
					m_Version.Build.ToString();
			}
		}

		public string LongBaseDir
		{
			get
			{
				// Built from %windir%; if the variable is unset, the path begins with
				// "\Microsoft.NET".
				string windir = Environment.GetEnvironmentVariable("windir");

				return String.Format(
					@"{0}\Microsoft.NET\Framework\{1}",windir,this.ShortBaseDir);				
			}
		}
		
		public string AspNetRegIISFileName
		{
			get
			{
				return this.LongBaseDir + "\\aspnet_regiis.exe";
			}
		}

		// Operations
		public static NDotNetVersion FromCurrentVersion()
		{
			// This is the runtime version executing this program.
			return new NDotNetVersion(System.Environment.Version);
		}

		/// <summary>
		/// Parses a line from the ASP.NET Reg IIS tool. The format is "version\tsupported" and
		/// this method builds the NDotNetVersion from version.
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		public static NDotNetVersion FromAspNetRegIISLine(string line)
		{
			string[] fields = line.Split('\t');
			// Split always returns at least one element, so the real guard is the empty first
			// field.
			if(fields.Length == 0 || fields[0].Length == 0)
				return null;

			try
			{
				// A field that is not a valid version makes the constructor throw, and the catch
				// below turns that into null.
				Version version = new Version(fields[0]);
				return new NDotNetVersion(version);
			}
			catch
			{
				return null;
			}			
		}

		public int CompareTo(object obj)
		{
			// Any non-NDotNetVersion argument, null included, throws here.
			NDotNetVersion version = obj as NDotNetVersion;
			if(version == null)
				throw new Exception("Object must be of type NDotNetVersion");
			return this.m_Version.CompareTo(version.m_Version);
		}
	}
}
