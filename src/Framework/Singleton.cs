/*
 * Keeps one shared Singleton, created on the first GetInstance, which holds the application's
 * folder paths, a list of open forms by name and the ClientModelHolder. Creation derives the log,
 * profile and empty folder paths from AppPath, loads the model through DeSerializeAction or starts
 * a new one, and fills in default search options. It then loads the supported page extensions into
 * WebProcessingEngine. Forms register with AddForm, and GetForm and RemoveForm find or drop them
 * by name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using TalveTo.look4me.Framework;
using TalveTo.look4me.Action;
using TalveTo.look4me.Model;
using TalveTo.look4me.Engine;



namespace TalveTo.look4me.Framework
{
	public class Singleton
	{
		private static Singleton m_instance = null;
    
		/// <summary>
		/// FormHolder entries in the order added; names are not checked for duplicates, so lookup
		/// and removal act on the earliest entry with a given name.
		/// </summary>
		private ArrayList			m_frameWorkFormController = null;
		private ClientModelHolder	m_clientModelHolder = null;


		private string m_AppImagePath;
		private string m_AppTemplatePath;
		private string m_AppLogPath;
		private string m_AppEmptyPath;
        private string m_AppDownloadPath;
		private string m_AppProfilesPath;
		/// <summary>
		/// Must be set before the first GetInstance, because the derived paths are computed once
		/// then; later changes only affect ReadPageExtensions.
		/// </summary>
		public static string AppPath = "";

		private Singleton()
		{
            m_AppImagePath   = "";
			m_AppTemplatePath = "";
		}
		public void AddForm(String name, Form value)
		{
			FormHolder fh = new FormHolder();
			fh.FormName = name;
			fh.FormObject = value;
			m_frameWorkFormController.Add(fh);
		}
		public void RemoveForm(String name)
		{
			IEnumerator it = m_frameWorkFormController.GetEnumerator();
			while (it.MoveNext())
			{
				FormHolder fh = (FormHolder)it.Current;
				if (fh.FormName.Equals(name))
				{
					// Returning right after Remove matters: calling MoveNext on an ArrayList
					// enumerator after the list changes throws InvalidOperationException.
					m_frameWorkFormController.Remove(fh);
					return;
				}
			}
			return;
		}
		public Form GetForm(String name)
		{
			IEnumerator it = m_frameWorkFormController.GetEnumerator();
			while (it.MoveNext())
			{
				FormHolder fh = (FormHolder)it.Current;
				if (fh.FormName.Equals(name))
				{ 
					return fh.FormObject;
				}
			}
			// Reached when no form with that name is registered.
			return null;
		}
		public static Singleton GetInstance()
		{
			if (m_instance == null)
			{
				m_instance = new Singleton();
				// Paths are plain concatenation, so AppPath needs its own trailing separator; with
				// AppPath "app\\" the log path becomes "app\\logs\\".
				m_instance.m_AppLogPath       = AppPath + "logs\\";
				m_instance.m_AppProfilesPath  = AppPath + "Profiles\\";
				m_instance.m_AppEmptyPath     = AppPath + "empty\\";

                m_instance.m_frameWorkFormController = new ArrayList();
			
				DeSerializeAction deserializeAction		=new DeSerializeAction();
				deserializeAction.Execute();
				ClientModelHolder cm = deserializeAction.GetResult();
				// When deserialization yields null, a new empty ClientModelHolder takes its place.
				if ( cm == null)
				{
					m_instance.m_clientModelHolder    = new ClientModelHolder();
				}
				else
				{
                    m_instance.m_clientModelHolder = cm;
				}

                // A loaded model may lack search options; the defaults turn email strong match and
                // link reporting on and ignore criterion off.
                if (m_instance.m_clientModelHolder.ShareSearchOptionsVO == null)
                {
                    m_instance.m_clientModelHolder.ShareSearchOptionsVO = new SearchOptionsValueObject();
                    m_instance.m_clientModelHolder.ShareSearchOptionsVO.EmailStrongMatch = true;
                    m_instance.m_clientModelHolder.ShareSearchOptionsVO.IgnoreCriterion = false;
                    m_instance.m_clientModelHolder.ShareSearchOptionsVO.ReportLinksFound = true;

                }

                // Called after m_instance is already assigned; an exception here propagates out of
                // GetInstance to its caller.
                ReadPageExtensions();
            
			}
			return m_instance;
		}
		/* This function is used to verify which extensions of pages we support                   */
		
		public static void ReadPageExtensions()
		{
			StreamReader sr = null;
			try 
			{
                sr = File.OpenText(AppPath + "\\" +"PageExtensionsSupported.txt");
				ArrayList exts = new ArrayList();
				String st;
				/*Read the file */
				while((st = sr.ReadLine()) != null)
				{
					// Each line, blank ones included, becomes one entry in file order.
					exts.Add(st);
				}
				sr.Close();
				/* Populate the table */
				IEnumerator it = exts.GetEnumerator();
				// The array is replaced whole, sized to the lines read, so an earlier list is
				// never merged with the new one.
				WebProcessingEngine.m_validPageExtensions = new string[exts.Count];
				int i = 0;
				while(it.MoveNext())
				{
                    WebProcessingEngine.m_validPageExtensions[i++] = (string)it.Current;
				}
			} 
			catch (Exception)
			{
				// No instance is kept without its page extensions; the next GetInstance tries again.
				m_instance = null;
				throw;
			}

		}
		/* Accessors and Mutators                                                                                         */
		public ClientModelHolder ShareClientModelHolder
		{
			set 
			{ 
				m_clientModelHolder = value;
			} 
			get
			{ 
				return m_clientModelHolder ; 
			}
		}

		public string AppImagePath
		{
			get 
			{ 
				return m_AppImagePath; 
			}
		}

		public string AppTemplatePath
		{
			get 
			{ 
				return m_AppTemplatePath; 
			}
		}


		public string AppLogPath
		{
			get 
			{ 
				return m_AppLogPath; 
			}
		}
		public string AppEmptyPath
		{
			get 
			{ 
				return m_AppEmptyPath; 
			}
		}

        public string AppDownloadPath
        {
            get
            {
                return m_AppDownloadPath;
            }
            set
            {
                m_AppDownloadPath = value;
            }
        }

        public string AppProfilesPath
        {
            get
            {
                return m_AppProfilesPath;
            }
        }
    }
}
