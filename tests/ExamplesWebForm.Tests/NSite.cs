using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ExamplesWebForm.Tests
{
	/// <summary>
	/// Starts the examples site with its host on 127.0.0.1 and a free port, and stops it at the end.
	/// </summary>
	public class NSite : IDisposable
	{
		public NSite()
		{
			string sFolder = AppDomain.CurrentDomain.BaseDirectory;
			while(!Directory.Exists(Path.Combine(sFolder, "ExamplesWebForm")))
				sFolder = Path.GetDirectoryName(sFolder);

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			ProcessStartInfo start = new ProcessStartInfo("mono", "ExamplesWebForm/site/bin/WebHost.exe " + nPort);
			start.WorkingDirectory = sFolder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			m_Host = Process.Start(start);
			Assert.StartsWith("Listening on", m_Host.StandardOutput.ReadLine());

			m_sRoot = "http://127.0.0.1:" + nPort + "/";
			m_Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
			m_Client.Timeout = TimeSpan.FromMinutes(3);
		}

		public void Dispose()
		{
			m_Client.Dispose();
			m_Host.Kill();
			m_Host.WaitForExit();
		}

		public string Get(string url)
		{
			return m_Client.GetStringAsync(m_sRoot + url).Result;
		}

		/// <summary>
		/// Posts the form of the page as a browser would, with some fields set (or removed by a null value)
		/// </summary>
		public string Post(string url, string page, params string[] fields)
		{
			Dictionary<string, string> form = FormFields(page);
			for(int i = 0; i < fields.Length; i += 2)
			{
				if(fields[i + 1] == null)
					form.Remove(fields[i]);
				else
					form[fields[i]] = fields[i + 1];
			}

			StringBuilder body = new StringBuilder();
			foreach(KeyValuePair<string, string> field in form)
				body.Append(WebUtility.UrlEncode(field.Key) + "=" + WebUtility.UrlEncode(field.Value) + "&");

			HttpResponseMessage response = m_Client.PostAsync(m_sRoot + url,
				new StringContent(body.ToString(), Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
			string sHtml = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sHtml);
			return sHtml;
		}

		/// <summary>
		/// The fields a browser posts: inputs but buttons, checked check boxes, the selected options
		/// </summary>
		static Dictionary<string, string> FormFields(string page)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach(Match input in Regex.Matches(page, "<input [^>]*>"))
			{
				string sType = Attribute(input.Value, "type");
				if(sType == "submit" || (sType == "checkbox" && !input.Value.Contains("checked")))
					continue;
				form[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? (sType == "checkbox" ? "on" : "");
			}
			foreach(Match select in Regex.Matches(page, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
				form[select.Groups[1].Value] = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
			return form;
		}

		static string Attribute(string tag, string name)
		{
			Match match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
			return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
		}

		/// <summary>
		/// The name of the input found by the pattern, whose group 1 is the name
		/// </summary>
		public static string Name(string page, string pattern)
		{
			Match match = Regex.Match(page, pattern);
			Assert.True(match.Success, pattern);
			return match.Groups[1].Value;
		}

		Process m_Host;
		HttpClient m_Client;
		string m_sRoot;
	}

	[CollectionDefinition("Site")]
	public class NSiteCollection : ICollectionFixture<NSite>
	{
	}
}
