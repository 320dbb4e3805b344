/*
 * A listener thread answers each request in turn from the page table until Dispose closes the
 * listener, which makes the blocked GetContext throw and ends the thread.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TalveTo.look4me.Tests
{
	/// <summary>
	/// Serves the given pages on 127.0.0.1 (any other path is a 404) and records each path asked for.
	/// </summary>
	public class TestSite : IDisposable
	{
		private HttpListener	m_listener = new HttpListener();
		private Hashtable		m_pages;
		/// <summary>
		/// Synchronized because the serving thread adds to it while a test reads it.
		/// </summary>
		private ArrayList		m_requested = ArrayList.Synchronized(new ArrayList());

		public TestSite(Hashtable pages)
		{
			m_pages = pages;
			// Binding port 0 lets the system pick a free port, released at once for HttpListener
			// to claim.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			BaseUri = "http://127.0.0.1:" + port + "/";
			m_listener.Prefixes.Add(BaseUri);
			m_listener.Start();
			Thread serve = new Thread(Serve);
			// A background thread does not keep the test process alive.
			serve.IsBackground = true;
			serve.Start();
		}

		public string BaseUri { get; private set; }

		public ArrayList Requested
		{
			get { return m_requested; }
		}

		private void Serve()
		{
			try
			{
				while (true)
				{
					HttpListenerContext context = m_listener.GetContext();
					string path = context.Request.Url.AbsolutePath;
					m_requested.Add(path);
					string page = (string)m_pages[path];
					context.Response.StatusCode = page == null ? 404 : 200;
					byte[] body = Encoding.UTF8.GetBytes(page ?? "not found");
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
			}
			catch (Exception)
			{
				// The listener was stopped.
			}
		}

		public void Dispose()
		{
			m_listener.Close();
		}
	}
}
