using System;
using TalveTo.look4me.Framework;

namespace TalveTo.look4me.Model
{
	/// <summary>
	/// Reported by the engine for each page: Links says which, and NoProgress 1 marks a log-only
	/// line (a page that failed) that counts no page.
	/// </summary>
	public class ExtractorCurrentResultsValueObject : ValueObject
	{
		private int		m_noProgress = 0;
		private string	m_links = null;

		public int NoProgress
		{
			get { return m_noProgress; }
			set { m_noProgress = value; }
		}

		public string Links
		{
			get { return m_links; }
			set { m_links = value; }
		}
	}
}
