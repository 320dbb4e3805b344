using System;

namespace TalveTo.look4me.Model
{
	/// <summary>
	/// The client settings that Singleton shares, as read from ClientSettings.xml.
	/// </summary>
	public class ClientModelHolder
	{
		private SearchOptionsValueObject m_shareSearchOptionsVO = null;

		public SearchOptionsValueObject ShareSearchOptionsVO
		{
			get { return m_shareSearchOptionsVO; }
			set { m_shareSearchOptionsVO = value; }
		}
	}
}
