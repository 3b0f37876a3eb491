/*
 * Serves an ASP.NET site over HttpListener: Main creates the site's application domain and the
 * listener, then handles one request at a time. Serve copies each request into arrays, calls
 * Process on the NWebHost living in the site domain through a proxy, and writes back status,
 * headers and body. Process runs the request as an NWorkerRequest, whose overrides gather the
 * response in memory and signal its end.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace Examples.WebHost
{
	/// <summary>
	/// Serves the examples site on 127.0.0.1 with ASP.NET. The exe lies in the site's bin folder;
	/// the one argument is the port.
	/// </summary>
	public class NWebHost : MarshalByRefObject
	{
		#region Entry Point

		public static int Main(string[] args)
		{
			if(args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono WebHost.exe <port>");
				return 1;
			}

			// The exe sits in the site's bin folder, so the root is two levels up:
			// /site/bin/WebHost.exe gives /site.
			s_sSiteFolder = Path.GetDirectoryName(Path.GetDirectoryName(typeof(NWebHost).Assembly.Location));
			// The instance is created inside a new application domain rooted at the site folder;
			// s_Host is a proxy, so Process runs there.
			s_Host = (NWebHost)ApplicationHost.CreateApplicationHost(typeof(NWebHost), "/", s_sSiteFolder);

			// Parsing rejects a non-number before anything listens and normalizes the text, so
			// 08080 becomes port 8080.
			string sPrefix = "http://127.0.0.1:" + Int32.Parse(args[0]) + "/";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(sPrefix);
			listener.Start();
			Console.WriteLine("Listening on " + sPrefix + " for " + s_sSiteFolder);
			Console.Out.Flush();

			while(true)
			{
				Serve(listener.GetContext());
			}
		}

		/// <summary>
		/// Passes one request to the site and writes back its answer
		/// </summary>
		static void Serve(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			byte[] arrBody = new byte[0];
			if(request.HasEntityBody)
			{
				MemoryStream body = new MemoryStream();
				request.InputStream.CopyTo(body);
				arrBody = body.ToArray();
			}

			int nStatus;
			string[] arrHeaders;
			byte[] arrResponse;
			try
			{
				// Query keeps its leading '?', which the worker request does not take.
				arrResponse = s_Host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
					request.Headers, arrBody, out nStatus, out arrHeaders);
			}
			catch(AppDomainUnloadedException)
			{
				// ASP.NET restarts the site when its bin folder or web.config changes
				s_Host = (NWebHost)ApplicationHost.CreateApplicationHost(typeof(NWebHost), "/", s_sSiteFolder);
				// The body is already in memory, so the request is replayed into the new domain; a
				// second failure propagates out and ends Main.
				arrResponse = s_Host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
					request.Headers, arrBody, out nStatus, out arrHeaders);
			}

			HttpListenerResponse response = context.Response;
			response.StatusCode = nStatus;
			// Headers arrive as a flat name, value list, hence the step of 2: Content-Type,
			// text/html, Content-Length, 512 sets ContentType and skips the length, which the next
			// lines take from the real body.
			for(int i = 0; i < arrHeaders.Length; i += 2)
			{
				if(arrHeaders[i] == "Content-Type")
					response.ContentType = arrHeaders[i + 1];
				else if(arrHeaders[i] != "Content-Length")
					response.AppendHeader(arrHeaders[i], arrHeaders[i + 1]);
			}
			response.ContentLength64 = arrResponse.Length;
			response.OutputStream.Write(arrResponse, 0, arrResponse.Length);
			response.Close();
		}
		#endregion

		#region Request Processing

		/// <summary>
		/// Runs one request in the site's application domain and returns the response body
		/// </summary>
		public byte[] Process(string verb, string path, string query, NameValueCollection headers, byte[] body, out int status, out string[] responseHeaders)
		{
			// The page is relative to the application path /, so its slash is removed; the
			// constructor puts it back.
			NWorkerRequest workerRequest = new NWorkerRequest(verb, path.TrimStart('/'), query, headers, body);
			HttpRuntime.ProcessRequest(workerRequest);
			// ProcessRequest can return before the request ends, so this waits for EndOfRequest.
			workerRequest.m_Done.WaitOne();

			status = workerRequest.m_nStatus;
			responseHeaders = workerRequest.m_arrHeaders.ToArray();
			return workerRequest.m_Response.ToArray();
		}

		/// <summary>
		/// A null lease keeps the s_Host proxy alive however long the loop waits between requests.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
		#endregion

		#region Definitions

		static NWebHost s_Host;
		static string s_sSiteFolder;
		#endregion
	}

	/// <summary>
	/// A worker request that takes its verb, headers and body from the listener and keeps the response in memory
	/// </summary>
	public class NWorkerRequest : SimpleWorkerRequest
	{
		#region Constructors

		public NWorkerRequest(string verb, string page, string query, NameValueCollection headers, byte[] body)
			: base(page, query, TextWriter.Null)
		{
			m_sVerb = verb;
			m_sPath = "/" + page;
			m_Headers = headers;
			m_arrBody = body;
		}
		#endregion

		#region Request

		public override string GetUriPath()
		{
			return m_sPath;
		}

		public override string GetFilePath()
		{
			return m_sPath;
		}

		public override string GetPathInfo()
		{
			return "";
		}

		public override string GetHttpVerbName()
		{
			return m_sVerb;
		}

		public override string GetKnownRequestHeader(int index)
		{
			// The index is turned into its header name and looked up in the listener's collection;
			// a missing header gives null.
			return m_Headers[GetKnownRequestHeaderName(index)];
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return m_Headers[name];
		}

		public override byte[] GetPreloadedEntityBody()
		{
			return m_arrBody;
		}

		public override bool IsEntireEntityBodyIsPreloaded()
		{
			return true;
		}
		#endregion

		#region Response

		public override void SendStatus(int statusCode, string statusDescription)
		{
			m_nStatus = statusCode;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			m_arrHeaders.Add(name);
			m_arrHeaders.Add(value);
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			m_Response.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using(FileStream file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				// A negative length reads to the end: a 1000-byte file at offset 200 with length
				// -1 gives 800 bytes.
				byte[] arrData = new byte[length < 0 ? file.Length - offset : length];
				file.Read(arrData, 0, arrData.Length);
				m_Response.Write(arrData, 0, arrData.Length);
			}
		}

		public override void EndOfRequest()
		{
			m_Done.Set();
		}
		#endregion

		#region Definitions

		internal string m_sVerb;
		internal string m_sPath;
		internal NameValueCollection m_Headers;
		internal byte[] m_arrBody;

		/// <summary>
		/// Stays 200 when the runtime never calls SendStatus.
		/// </summary>
		internal int m_nStatus = 200;
		internal List<string> m_arrHeaders = new List<string>();
		internal MemoryStream m_Response = new MemoryStream();
		internal System.Threading.ManualResetEvent m_Done = new System.Threading.ManualResetEvent(false);
		#endregion
	}
}
