using System;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Engine
{
	/// <summary>
	/// Crawls as WebProcessingEngine does and keeps, for every match of every expression on every
	/// page, the value of the group PARAM1 with the page's address.
	/// </summary>
	public class ExtractorProcessingEngine : WebProcessingEngine
	{
		private Regex[]		m_expressions;
		private ArrayList	m_results = new ArrayList();

		/// <summary>
		/// Throws ArgumentException for an invalid expression, before anything is downloaded.
		/// </summary>
		public ExtractorProcessingEngine(Uri startUri, int maxUri, string[] expressions, Framework.Action action, BackgroundWorker worker, DoWorkEventArgs workerevent)
			: base(startUri, maxUri, action, worker, workerevent)
		{
			m_expressions = new Regex[expressions.Length];
			for (int i = 0; i < expressions.Length; i++)
			{
				m_expressions[i] = new Regex(expressions[i]);
			}
		}

		protected override void ProcessPage(Source page)
		{
			foreach (Regex expression in m_expressions)
			{
				foreach (Match m in expression.Matches(page.Data))
				{
					Group param = m.Groups["PARAM1"];
					if (param.Success)
					{
						ResultsValueObject result = new ResultsValueObject();
						result.Result = param.Value;
						result.WebPage = page.Uri.AbsoluteUri;
						m_results.Add(result);
					}
				}
			}
		}

		/// <summary>
		/// The results in the order of the pages and matches they were found in.
		/// </summary>
		public IEnumerator GetResults()
		{
			return m_results.GetEnumerator();
		}
	}
}
