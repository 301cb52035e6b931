/*
 * A fresh UTF-8 WebClient serves each Get and Post request. For HTTP error statuses it throws
 * WebException, and the startup loop relies on that to tell a 502 from the site's own answer.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BindingSample.Tests
{
	/// <summary>
	/// Starts ./serve on a free port, waits until ASP.NET answers, and stops it (and so nginx and
	/// fastcgi-mono-server4) when the tests end.
	/// </summary>
	public sealed class Site : IDisposable
	{
		private readonly Process serve;
		private readonly string address;

		public Site()
		{
			// Binding port 0 makes the system pick a free port, and the listener is stopped so
			// that serve can bind it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop();
			this.address = "http://127.0.0.1:" + port + "/";

			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries' directory to the first one that holds serve.
			while (!File.Exists(Path.Combine(root, "serve")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(root, "serve"));
			// Must be false for EnvironmentVariables to take effect.
			start.UseShellExecute = false;
			start.EnvironmentVariables["PORT"] = port.ToString();
			this.serve = Process.Start(start);

			// nginx answers 502 until fastcgi-mono-server4 listens; ASP.NET answers "/" with its 404.
			for (DateTime until = DateTime.Now.AddMinutes(2); ; Thread.Sleep(500))
			{
				try
				{
					this.Get("");
					break;
				}
				catch (WebException e)
				{
					// Any HTTP answer other than 502 means the site is up. No response or a 502
					// means retry, every 500 ms, for at most two minutes or until serve exits.
					HttpWebResponse response = e.Response as HttpWebResponse;
					if (response != null && response.StatusCode != HttpStatusCode.BadGateway)
						break;
					if (DateTime.Now > until || this.serve.HasExited)
						throw;
				}
			}
		}

		public string Get(string page)
		{
			return this.Client().DownloadString(this.address + page);
		}

		public string Post(string page, NameValueCollection form)
		{
			// UploadValues posts the fields form-urlencoded and returns raw bytes, which are
			// decoded here as UTF-8.
			return Encoding.UTF8.GetString(this.Client().UploadValues(this.address + page, form));
		}

		private WebClient Client()
		{
			WebClient client = new WebClient();
			client.Encoding = Encoding.UTF8;
			return client;
		}

		public void Dispose()
		{
			// Sends TERM through the kill command, then waits for serve itself to exit.
			Process.Start("kill", "-TERM " + this.serve.Id).WaitForExit();
			this.serve.WaitForExit();
		}
	}
}
