using System;
using System.Windows.Forms;

namespace TalveTo.look4me.Framework
{
	/// <summary>
	/// One entry of Singleton's form list: a registered form under its name.
	/// </summary>
	public class FormHolder
	{
		private string	m_formName = null;
		private Form	m_formObject = null;

		public string FormName
		{
			get { return m_formName; }
			set { m_formName = value; }
		}

		public Form FormObject
		{
			get { return m_formObject; }
			set { m_formObject = value; }
		}
	}
}
