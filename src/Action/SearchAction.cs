/*
 * Runs one extraction job on a BackgroundWorker. doExecute builds an ExtractorProcessingEngine
 * from the start Uri, the page cap and the expressions, runs it, and keeps each distinct result in
 * m_result for GetResult. The engine is handed this action, so per-page notices come back through
 * CommonCallBack, which counts pages, reports progress and forwards each notice to the owning
 * WorkerForm. m_worker, m_workerevent and m_form are inherited from the base Action and must be
 * set through SetupWorkerEventForm before Execute.
 */
using System;
using System.Collections;
using TalveTo.look4me.Engine;
using TalveTo.look4me.Framework;
using TalveTo.look4me.Action;
using TalveTo.look4me.Util;
using TalveTo.look4me.Model;


namespace TalveTo.look4me.Action
{
	public class SearchAction : Framework.Action
	{
        
        /// <summary>
        /// Action code that selects the extraction path in doExecute and CommonCallBack; the
        /// parameterless constructor copies whatever value it holds at that moment.
        /// </summary>
        public static int EXTRACTORACTION;

		/* Member Variables
		 * 
		 * */
		private int						m_internalAction;
		private Uri                     m_actualUri = null;
		private string []				m_uris= null;
		private string[]				m_includeLinks = null;
		private string[]				m_excludeLinks = null;
		private string[]				m_expressions  = null;

        private string                  m_uri = null;
        private string                  m_baseuri = null;
		/// <summary>
		/// Number of counted callbacks in this run; together with m_maxuri it yields the progress
		/// percentage.
		/// </summary>
		private int					counturi = 0;
		private int					m_maxuri = 0;

		/// <summary>
		/// Distinct results of the last run; GetResult returns null until doExecute takes the
		/// extraction path.
		/// </summary>
		private System.Collections.ArrayList m_result = null;
        public SearchAction()
        {
            m_internalAction = EXTRACTORACTION;
            counturi = 0;
        }

        public SearchAction(int actionValue)
		{
			m_internalAction = actionValue;
			counturi = 0;
		}
		// property accessors
		public string[] Uris
		{
			get { return m_uris; }
			set { m_uris = value; }
		}
		public string[] IncludeLinks
		{
			get { return m_includeLinks; }
			set { m_includeLinks = value; }
		}

		public string[] ExcludeLinks
		{
			get { return m_excludeLinks; }
			set { m_excludeLinks = value; }
		}

		public string[] Expressions
		{
			get { return m_expressions; }
			set { m_expressions = value; }
		}

        public string Uri
        {
            get { return m_uri; }
            set { m_uri = value; }
        }

        public string BaseUri
        {
            get { return m_baseuri; }
            set { m_baseuri = value; }
        }

		public int MaxURI
		{
			get { return m_maxuri; }
			set { m_maxuri = value; }
		}

		public System.Collections.ArrayList GetResult()
		{
			return m_result;
		}
		protected override void doExecute()
		{
            if (m_internalAction == EXTRACTORACTION)
            {
                m_result = new System.Collections.ArrayList();
                // new Uri throws UriFormatException for a relative or malformed address, so
                // nothing is crawled.
                m_actualUri = new Uri(m_uri);
                ExtractorProcessingEngine spider = new ExtractorProcessingEngine(m_actualUri, m_maxuri, Expressions, this, m_worker, m_workerevent);
                spider.Execute();
                FilterResults(spider);
                // Cancellation is tested here only after the engine returns; setting Cancel makes
                // RunWorkerCompleted report Cancelled instead of reading Result.
                if (m_worker.CancellationPending == true)
                {
                    m_workerevent.Cancel = true;
                }
                else
                {
                    m_workerevent.Result = "Success";
                    m_worker.ReportProgress(100);
                }
            }
		}

        /// <summary>
        /// Keeps the engine's results in their order, skipping any whose Result text
        /// ResultsFunction.Contains already finds in m_result, so a value found on several pages is
        /// kept once.
        /// </summary>
        private void FilterResults(ExtractorProcessingEngine spider)
        {
            IEnumerator it = spider.GetResults();
            while (it.MoveNext())
            {
                if (!ResultsFunction.Contains(m_result, ((ResultsValueObject)it.Current).Result))
                {
                    m_result.Add(it.Current);
                }
            }
        }
        /******************************** Call Back Support *******************************************************/
        public override void CommonCallBack(ValueObject vo)
        {
            ExtractorCurrentResultsValueObject ec = (ExtractorCurrentResultsValueObject)vo;
            // A notice with NoProgress == 1 is shown but not counted, and it is forwarded whatever
            // the action value is.
            if (ec.NoProgress == 1)
            {
                ((WorkerForm)m_form).CommonCallBack(vo);
            }
            else
            {
                if (m_internalAction != EXTRACTORACTION)
                {
                    return;
                }
                m_workerevent.Result = "Processing";
                counturi++;

                // Example: with m_maxuri 20 the fifth call gives 5.0 / 20 * 100 = 25; the 1.0
                // forces floating-point division, as integer 5 / 20 would be 0.
                int progress = (int)(counturi * 1.0 / m_maxuri * 100.0);
                // Capped at 99 so that 100 is reported only by doExecute once the run ends without
                // cancellation.
                if (progress > 99)
                {
                    progress = 99;
                }

                m_worker.ReportProgress(progress);
                ((WorkerForm)m_form).CommonCallBack(vo);
            }
        }
    }
}
