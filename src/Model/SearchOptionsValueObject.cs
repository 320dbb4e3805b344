/*
 * Four boolean search options, all false until set, kept as plain get/set properties;
 * ClientModelHolder carries them as ShareSearchOptionsVO, and the deserialization test reads
 * IncludePageInResults from a ClientSettings.xml element of the same name.
 */
using System;

namespace TalveTo.look4me.Model
{
	/// <summary>
	/// Search options; IncludePageInResults lists each result with the page it was found on.
	/// </summary>
	public class SearchOptionsValueObject
	{
		private bool m_emailStrongMatch = false;
		private bool m_ignoreCriterion = false;
		private bool m_reportLinksFound = false;
		private bool m_includePageInResults = false;

		public bool EmailStrongMatch
		{
			get { return m_emailStrongMatch; }
			set { m_emailStrongMatch = value; }
		}

		public bool IgnoreCriterion
		{
			get { return m_ignoreCriterion; }
			set { m_ignoreCriterion = value; }
		}

		public bool ReportLinksFound
		{
			get { return m_reportLinksFound; }
			set { m_reportLinksFound = value; }
		}

		public bool IncludePageInResults
		{
			get { return m_includePageInResults; }
			set { m_includePageInResults = value; }
		}
	}
}
