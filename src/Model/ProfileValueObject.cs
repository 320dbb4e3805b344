using System;

namespace TalveTo.look4me.Model
{
	/// <summary>
	/// A saved profile: the kind of form it is for (a FormsActivator constant) and that form's
	/// inputs.
	/// </summary>
	public class ProfileValueObject
	{
		private int			m_profileAction = 0;
		private int			m_maxURL = 0;
		private string		m_profileURL = null;
		private string[]	m_expressions = null;

		public int ProfileAction
		{
			get { return m_profileAction; }
			set { m_profileAction = value; }
		}

		public int MaxURL
		{
			get { return m_maxURL; }
			set { m_maxURL = value; }
		}

		public string ProfileURL
		{
			get { return m_profileURL; }
			set { m_profileURL = value; }
		}

		public string[] Expressions
		{
			get { return m_expressions; }
			set { m_expressions = value; }
		}
	}
}
