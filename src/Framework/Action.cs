using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalveTo.look4me.Framework
{
	/// <summary>
	/// Base of the program's actions: Execute runs doExecute, with the worker, its event and the
	/// calling form kept for the derived action.
	/// </summary>
	public abstract class Action
	{
		protected BackgroundWorker	m_worker = null;
		protected DoWorkEventArgs	m_workerevent = null;
		protected Form				m_form = null;

		public void Execute()
		{
			doExecute();
		}

		protected abstract void doExecute();

		public void SetupWorkerEventForm(BackgroundWorker worker, DoWorkEventArgs workerevent, Form form)
		{
			m_worker = worker;
			m_workerevent = workerevent;
			m_form = form;
		}

		/// <summary>
		/// Called back by an engine for each step; does nothing unless overridden.
		/// </summary>
		public virtual void CommonCallBack(ValueObject vo)
		{
		}
	}
}
