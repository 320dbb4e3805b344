using System;
using System.IO;
using System.Xml.Serialization;
using TalveTo.look4me.Framework;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Action
{
	/// <summary>
	/// Pipeline step whose restored ClientModelHolder is read through GetResult once the action has
	/// run: read from ClientSettings.xml in Singleton.AppPath, or null when there is no such file.
	/// </summary>
	public class DeSerializeAction : Framework.Action
	{        
        private ClientModelHolder m_clientModelHolder;
		protected override void doExecute()
		{
			string fileName = Singleton.AppPath + "ClientSettings.xml";
			if (File.Exists(fileName))
			{
				using (StreamReader sr = File.OpenText(fileName))
				{
					m_clientModelHolder = (ClientModelHolder)new XmlSerializer(typeof(ClientModelHolder)).Deserialize(sr);
				}
			}
		}

        public ClientModelHolder GetResult()
        {
            return m_clientModelHolder;
        }
    }
}
