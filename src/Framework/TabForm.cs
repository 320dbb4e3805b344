using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Framework
{
	/// <summary>
	/// A form shown inside a page of the main window's tabs. The flags tell which of the File menu's
	/// saves it offers, TextResults and TextProcess are what those saves write, and
	/// ProfileValueObjectHolder carries a profile between the form and its file.
	/// </summary>
	public class TabForm : Form
	{
		private int					m_saveSettings = 0;
		private int					m_saveResults = 0;
		private int					m_saveLinksProcessed = 0;
		private TextBox				m_textProcess = null;
		private TextBox				m_textResults = null;
		private ProfileValueObject	m_profileValueObjectHolder = null;
		private TabControl			m_baseTabCtrl = null;
		private TabPage				m_baseTabPage = null;

		public int SaveSettings
		{
			get { return m_saveSettings; }
			set { m_saveSettings = value; }
		}

		public int SaveResults
		{
			get { return m_saveResults; }
			set { m_saveResults = value; }
		}

		public int SaveLinksProcessed
		{
			get { return m_saveLinksProcessed; }
			set { m_saveLinksProcessed = value; }
		}

		public TextBox TextProcess
		{
			get { return m_textProcess; }
			set { m_textProcess = value; }
		}

		public TextBox TextResults
		{
			get { return m_textResults; }
			set { m_textResults = value; }
		}

		public ProfileValueObject ProfileValueObjectHolder
		{
			get { return m_profileValueObjectHolder; }
			set { m_profileValueObjectHolder = value; }
		}

		public TabControl BaseTabCtrl
		{
			get { return m_baseTabCtrl; }
			set { m_baseTabCtrl = value; }
		}

		public TabPage BaseTabPage
		{
			get { return m_baseTabPage; }
			set { m_baseTabPage = value; }
		}

		/// <summary>
		/// Fills ProfileValueObjectHolder from the form's inputs.
		/// </summary>
		public virtual void doPopulateProfile()
		{
		}

		/// <summary>
		/// Fills the form's inputs from ProfileValueObjectHolder.
		/// </summary>
		public virtual void doPopulateForm()
		{
		}

		/// <summary>
		/// Writes the form's profile, filled by doPopulateProfile, to the file as XML.
		/// </summary>
		public void SaveProfile(string fileName)
		{
			doPopulateProfile();
			using (StreamWriter sw = new StreamWriter(fileName))
			{
				new XmlSerializer(typeof(ProfileValueObject)).Serialize(sw, ProfileValueObjectHolder);
			}
		}

		/// <summary>
		/// Reads a profile file into the form given, or, when that is null, into a form that
		/// FormsActivator opens in tabCtrl for the profile's ProfileAction; returns that form.
		/// </summary>
		public static TabForm OpenProfile(string fileName, TabForm form, TabControl tabCtrl)
		{
			ProfileValueObject profile;
			using (StreamReader sr = File.OpenText(fileName))
			{
				profile = (ProfileValueObject)new XmlSerializer(typeof(ProfileValueObject)).Deserialize(sr);
			}
			if (form == null)
			{
				form = FormsActivator.Activate(profile.ProfileAction, tabCtrl);
			}
			form.ProfileValueObjectHolder = profile;
			form.doPopulateForm();
			return form;
		}
	}
}
