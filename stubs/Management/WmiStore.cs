// Stand-in for System.Management (WMI), not the real one.
// No member here is called by the project: this is the store behind the stand-in's members.
// It really keeps the accounts and the file permissions in the folder that the environment
// variable WMI_STORE_DIR names. accounts.txt holds the accounts (name, domain and SID, tab
// separated); it is made on first use with Administrator and ASPNET. security/ holds one file
// per folder with the entries of its DACL (access mask, type, flags, trustee name, domain, SID).
using System;
using System.Collections;
using System.IO;
using System.Security.Principal;

namespace System.Management
{
	/// <summary>
	/// Reads and writes the accounts and the access control entries of the stand-in.
	/// </summary>
	internal class WmiStore
	{
		#region Constants

		public const string VariableName = "WMI_STORE_DIR";

		#endregion

		#region Operations

		/// <summary>
		/// Every account of the store as a Win32_Account.
		/// </summary>
		public static ArrayList SelectAccounts()
		{
			string fileName = Path.Combine(Folder, "accounts.txt");
			if (!File.Exists(fileName))
				File.WriteAllLines(fileName, CreateAccounts());

			ArrayList accounts = new ArrayList();
			foreach (string line in File.ReadAllLines(fileName))
			{
				string[] fields = line.Split('\t');
				if (fields.Length < 3)
					continue;
				ManagementObject account = new ManagementObject("Win32_Account");
				account["Name"] = fields[0];
				account["Domain"] = fields[1];
				account["SID"] = fields[2];
				accounts.Add(account);
			}
			return accounts;
		}
		/// <summary>
		/// The Win32_SID of an account, its binary form made from the SID string.
		/// </summary>
		public static ManagementObject CreateSid(ManagementObject account)
		{
			ManagementObject sid = new ManagementObject("Win32_SID");
			sid["AccountName"] = account["Name"];
			sid["ReferencedDomainName"] = account["Domain"];
			sid["SID"] = account["SID"];
			sid["BinaryRepresentation"] = BinarySid((string)account["SID"]);
			return sid;
		}
		/// <summary>
		/// The security setting of a file or folder, if it exists.
		/// </summary>
		public static ArrayList SelectFileSecurity(string path)
		{
			ArrayList settings = new ArrayList();
			string localPath = LocalPath(path);
			if (Directory.Exists(localPath) || File.Exists(localPath))
			{
				ManagementObject setting = new ManagementObject("Win32_LogicalFileSecuritySetting");
				setting["Path"] = path;
				settings.Add(setting);
			}
			return settings;
		}
		/// <summary>
		/// A Win32_SecurityDescriptor whose DACL holds the stored entries of the file.
		/// </summary>
		public static ManagementBaseObject ReadDescriptor(string path)
		{
			ArrayList aces = new ArrayList();
			string fileName = AclFileName(path);
			string[] lines = File.Exists(fileName) ? File.ReadAllLines(fileName) : new string[0];
			foreach (string line in lines)
			{
				string[] fields = line.Split('\t');
				ManagementBaseObject trustee = new ManagementBaseObject("Win32_Trustee");
				trustee["Name"] = Field(fields[3]);
				trustee["Domain"] = Field(fields[4]);
				trustee["SIDString"] = Field(fields[5]);
				trustee["SID"] = fields[5].Length == 0 ? null : BinarySid(fields[5]);

				ManagementBaseObject ace = new ManagementBaseObject("Win32_ACE");
				ace["AccessMask"] = UInt32.Parse(fields[0]);
				ace["AceType"] = UInt32.Parse(fields[1]);
				ace["AceFlags"] = UInt32.Parse(fields[2]);
				ace["Trustee"] = trustee;
				aces.Add(ace);
			}

			ManagementBaseObject descriptor = new ManagementBaseObject("Win32_SecurityDescriptor");
			descriptor["DACL"] = (ManagementBaseObject[])aces.ToArray(typeof(ManagementBaseObject));
			return descriptor;
		}
		/// <summary>
		/// Replaces the stored entries of the file with the DACL of the descriptor.
		/// </summary>
		public static void WriteDescriptor(string path, ManagementBaseObject descriptor)
		{
			ManagementBaseObject[] aces = (ManagementBaseObject[])descriptor["DACL"];
			string[] lines = new string[aces == null ? 0 : aces.Length];
			for (int i = 0; i < lines.Length; i++)
			{
				ManagementBaseObject trustee = (ManagementBaseObject)aces[i]["Trustee"];
				lines[i] = aces[i]["AccessMask"] + "\t" + aces[i]["AceType"] + "\t" + aces[i]["AceFlags"] + "\t" +
					trustee["Name"] + "\t" + trustee["Domain"] + "\t" + trustee["SIDString"];
			}
			string fileName = AclFileName(path);
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			File.WriteAllLines(fileName, lines);
		}

		#endregion

		#region Implementation

		private static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(VariableName);
				if (folder == null || folder.Length == 0)
					throw new ManagementException(VariableName + " names no store folder");
				Directory.CreateDirectory(folder);
				return folder;
			}
		}
		/// <summary>
		/// The Windows path as a path of this machine: backslashes are separators.
		/// </summary>
		private static string LocalPath(string path)
		{
			return path.Replace('\\', '/');
		}
		private static string AclFileName(string path)
		{
			string fullPath = Path.GetFullPath(LocalPath(path)).TrimEnd('/');
			return Path.Combine(Path.Combine(Folder, "security"), Uri.EscapeDataString(fullPath) + ".txt");
		}
		private static string Field(string text)
		{
			return text.Length == 0 ? null : text;
		}
		private static byte[] BinarySid(string sid)
		{
			SecurityIdentifier identifier = new SecurityIdentifier(sid);
			byte[] binary = new byte[identifier.BinaryLength];
			identifier.GetBinaryForm(binary, 0);
			return binary;
		}
		/// <summary>
		/// The first accounts of a new store: the machine's Administrator and ASPNET, with SIDs in
		/// a machine domain of their own.
		/// </summary>
		private static string[] CreateAccounts()
		{
			Random random = new Random();
			string domain = Environment.MachineName.ToUpper();
			string machineSid = "S-1-5-21-" + random.Next() + "-" + random.Next() + "-" + random.Next();
			return new string[]
			{
				"Administrator\t" + domain + "\t" + machineSid + "-500",
				"ASPNET\t" + domain + "\t" + machineSid + "-1001"
			};
		}

		#endregion
	}
}
