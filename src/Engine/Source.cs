/*
 * Holds one page's Uri, fixed at construction, and its text, set later through Data.
 */
using System;

namespace TalveTo.look4me.Engine
{
	public class Source
	{
		private Uri m_uri = null;
		private string m_data = null;

		private Source()
		{}

		public Source(Uri uri)
		{
			m_uri = uri;
		}

		public Uri Uri
		{
			get { return m_uri; }
		}

		public string Data
		{
			get { return m_data; }
			set { m_data = value; }
		}
	}
}
