using System;

namespace TalveTo.look4me.Model
{
	/// <summary>
	/// One match: the value of its PARAM1 group and the address of the page it was found on.
	/// </summary>
	public class ResultsValueObject
	{
		private string m_result = null;
		private string m_webPage = null;

		public string Result
		{
			get { return m_result; }
			set { m_result = value; }
		}

		public string WebPage
		{
			get { return m_webPage; }
			set { m_webPage = value; }
		}
	}
}
