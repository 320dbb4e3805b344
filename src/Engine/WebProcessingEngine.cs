using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Engine
{
	/// <summary>
	/// Crawls from a start address: downloads each page once into a Source, hands it to
	/// ProcessPage, follows its links to pages of a supported extension (or none), and stops after
	/// MaxURI pages, when no link is left, or when the worker is asked to cancel.
	/// </summary>
	public class WebProcessingEngine
	{
		/// <summary>
		/// Filled by Singleton.ReadPageExtensions: the extensions, without the dot, of the pages
		/// that are followed.
		/// </summary>
		public static string[] m_validPageExtensions = new string[0];

		private static Regex m_linkExpression = new Regex("href\\s*=\\s*[\"']?([^\"'\\s>]+)", RegexOptions.IgnoreCase);

		private Uri							m_startUri;
		private int							m_maxUri;
		private Framework.Action			m_action;
		private BackgroundWorker			m_worker;

		public WebProcessingEngine(Uri startUri, int maxUri, Framework.Action action, BackgroundWorker worker, DoWorkEventArgs workerevent)
		{
			m_startUri = startUri;
			m_maxUri = maxUri;
			m_action = action;
			m_worker = worker;
		}

		public void Execute()
		{
			Queue toVisit = new Queue();
			Hashtable seen = new Hashtable();
			toVisit.Enqueue(m_startUri);
			seen[m_startUri.AbsoluteUri] = true;
			int processed = 0;
			while (toVisit.Count > 0 && processed < m_maxUri && !m_worker.CancellationPending)
			{
				Source page = new Source((Uri)toVisit.Dequeue());
				ExtractorCurrentResultsValueObject ec = new ExtractorCurrentResultsValueObject();
				try
				{
					WebClient client = new WebClient();
					client.Encoding = Encoding.UTF8;
					page.Data = client.DownloadString(page.Uri);
				}
				catch (WebException ex)
				{
					// Logged, not counted: the crawl goes on with the next link.
					ec.NoProgress = 1;
					ec.Links = page.Uri.AbsoluteUri + " failed: " + ex.Message;
					m_action.CommonCallBack(ec);
					continue;
				}
				processed++;
				ProcessPage(page);
				ec.Links = page.Uri.AbsoluteUri;
				m_action.CommonCallBack(ec);

				foreach (Uri link in GetLinks(page))
				{
					if (!seen.ContainsKey(link.AbsoluteUri))
					{
						seen[link.AbsoluteUri] = true;
						toVisit.Enqueue(link);
					}
				}
			}
		}

		/// <summary>
		/// Called with each page downloaded; does nothing unless overridden.
		/// </summary>
		protected virtual void ProcessPage(Source page)
		{
		}

		/// <summary>
		/// The page's href links made absolute, without their fragment, that are http(s) and whose
		/// path has a supported extension or none.
		/// </summary>
		private ArrayList GetLinks(Source page)
		{
			ArrayList links = new ArrayList();
			foreach (Match m in m_linkExpression.Matches(page.Data))
			{
				Uri link;
				if (!Uri.TryCreate(page.Uri, WebUtility.HtmlDecode(m.Groups[1].Value), out link))
				{
					continue;
				}
				if (link.Scheme != Uri.UriSchemeHttp && link.Scheme != Uri.UriSchemeHttps)
				{
					continue;
				}
				string extension = Path.GetExtension(link.AbsolutePath).TrimStart('.');
				if (extension.Length == 0 || Array.IndexOf(m_validPageExtensions, extension.ToLowerInvariant()) >= 0)
				{
					links.Add(new Uri(link.GetLeftPart(UriPartial.Query)));
				}
			}
			return links;
		}
	}
}
