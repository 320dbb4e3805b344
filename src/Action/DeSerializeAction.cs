using System;
using TalveTo.look4me.Framework;
using TalveTo.look4me.Model;

namespace TalveTo.look4me.Action
{
	/// <summary>
	/// Pipeline step whose restored ClientModelHolder is read through GetResult once the action has
	/// run.
	/// </summary>
	public class DeSerializeAction : Framework.Action
	{        
        private ClientModelHolder c;
		protected override void doExecute()
		{
		}

        public ClientModelHolder GetResult()
        {
            return c;
        }
    }
}
