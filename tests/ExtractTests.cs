/*
 * Drives the extractor against a local TestSite, through the form's Start button for results,
 * count and log, and through WebProcessingEngine directly with a recording action for crawl order,
 * failures, the limit and cancellation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TalveTo.look4me.Engine;
using TalveTo.look4me.Framework;
using TalveTo.look4me.Model;
using Xunit;

namespace TalveTo.look4me.Tests
{
	public class ExtractTests
	{
		private static Hashtable Site()
		{
			Hashtable pages = new Hashtable();
			// index.html links a page, a pdf, a missing page and an extensionless path; a.html
			// links back to index.html, which is already seen and not queued again, and to c.htm,
			// whose title repeats Page A.
			pages["/index.html"] = "<title>Home</title><a href=\"a.html\">a</a> <a href='doc.pdf'>pdf</a> <a href=\"missing.html\">m</a> <a href=\"dir/b\">b</a>";
			pages["/a.html"] = "<title>Page A</title><a href=\"index.html\">home</a> <a href=\"c.htm\">c</a>";
			pages["/dir/b"] = "<title>Page B</title>";
			pages["/c.htm"] = "<title>Page A</title>";
			pages["/doc.pdf"] = "<title>Not a page</title>";
			return pages;
		}

		private static string ControlText(Form form, string name)
		{
			return form.Controls.Find(name, true)[0].Text;
		}

		/// <summary>
		/// Clicks Start and waits for the result, closing the error message a failed run shows.
		/// </summary>
		private static void Run(Form form, string result)
		{
			// The timer ticks on this thread whenever DoEvents pumps, closing any form titled
			// Error so a failed run cannot block the wait.
			using (Timer closer = new Timer())
			{
				closer.Tick += delegate
				{
					foreach (Form open in new ArrayList(Application.OpenForms))
					{
						if (open.Text == "Error")
						{
							open.Close();
						}
					}
				};
				closer.Start();
				((Button)form.Controls.Find("startAsyncButton", true)[0]).PerformClick();
				DateTime limit = DateTime.Now.AddSeconds(30);
				// Pumps messages until the label shows the expected text or 30 seconds pass; the
				// assert after it then reports the label on timeout.
				while (ControlText(form, "resultLabel") != result && DateTime.Now < limit)
				{
					Application.DoEvents();
				}
			}
			Assert.Equal(result, ControlText(form, "resultLabel"));
		}

		[Fact]
		public void StartListsEachTitleOnceWithTheCountAndTheLinksProcessed()
		{
			FormsActivatorTests.UseOutputFolder();
			using (TestSite site = new TestSite(Site()))
			using (Form window = new Form())
			{
				TabControl tabs = new TabControl();
				window.Controls.Add(tabs);
				window.Show();
				TabForm form = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				form.ProfileValueObjectHolder = new ProfileValueObject();
				form.ProfileValueObjectHolder.ProfileURL = site.BaseUri + "index.html";
				form.ProfileValueObjectHolder.MaxURL = 5;
				form.ProfileValueObjectHolder.Expressions = new string[] { ControlText(form, "textBoxExpressions") };
				form.doPopulateForm();

				bool writtenFromWorker = false;
				// InvokeRequired is true only off the thread that created the box, so any write
				// from the worker thread sets the flag.
				form.TextProcess.TextChanged += delegate { writtenFromWorker |= form.TextProcess.InvokeRequired; };
				Run(form, "Success");

				Assert.False(writtenFromWorker);
				// The crawl processes index.html, a.html, dir/b and c.htm, titled Home, Page A,
				// Page B and Page A; the repeat is listed once, giving 3.
				Assert.Equal("Home\r\nPage A\r\nPage B", form.TextResults.Text);
				Assert.Equal("3", ControlText(form, "countlabel"));
				// The log lists the newest line first: c.htm, processed last, heads it and
				// index.html sits just above Started...
				Assert.StartsWith(site.BaseUri + "c.htm\r\n", form.TextProcess.Text);
				Assert.Contains(site.BaseUri + "missing.html failed", form.TextProcess.Text);
				Assert.EndsWith(site.BaseUri + "index.html\r\nStarted...", form.TextProcess.Text);

				// A later run that fails lists nothing rather than the results of the one before.
				form.ProfileValueObjectHolder.ProfileURL = "";
				form.doPopulateForm();
				Run(form, "Failed");
				Assert.Equal("", form.TextResults.Text);
				Assert.Equal("0", ControlText(form, "countlabel"));
				form.Close();
			}
		}

		[Fact]
		public void ARunThatFailsBeforeAnyHasFinishedShowsNoResults()
		{
			FormsActivatorTests.UseOutputFolder();
			using (Form window = new Form())
			{
				TabControl tabs = new TabControl();
				window.Controls.Add(tabs);
				WorkerForm form = (WorkerForm)FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				// Called straight, with no run behind it, the completion handler must still show a
				// count of 0.
				form.WorkerCompleted();
				Assert.Equal("0", ControlText(form, "countlabel"));
				form.Close();
			}
		}

		/// <summary>
		/// Records what the engine reports, and asks the worker to cancel after CancelAfter pages.
		/// </summary>
		private class RecordingAction : Framework.Action
		{
			public ArrayList Processed = new ArrayList();
			public ArrayList Failed = new ArrayList();
			public int CancelAfter = int.MaxValue;

			public RecordingAction(BackgroundWorker worker)
			{
				m_worker = worker;
			}

			protected override void doExecute()
			{
			}

			public override void CommonCallBack(ValueObject vo)
			{
				ExtractorCurrentResultsValueObject ec = (ExtractorCurrentResultsValueObject)vo;
				(ec.NoProgress == 1 ? Failed : Processed).Add(ec.Links);
				// The engine checks CancellationPending before each download, so cancelling after
				// the first page leaves exactly one processed.
				if (Processed.Count == CancelAfter)
				{
					m_worker.CancelAsync();
				}
			}
		}

		private static RecordingAction Crawl(TestSite site, int maxUri, int cancelAfter)
		{
			FormsActivatorTests.UseOutputFolder();
			Singleton.GetInstance();
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			RecordingAction action = new RecordingAction(worker);
			action.CancelAfter = cancelAfter;
			new WebProcessingEngine(new Uri(site.BaseUri + "index.html"), maxUri, action, worker, null).Execute();
			return action;
		}

		[Fact]
		public void CrawlFollowsPageLinksOnlyAndLogsFailedPagesUncounted()
		{
			using (TestSite site = new TestSite(Site()))
			{
				RecordingAction action = Crawl(site, 10, int.MaxValue);

				// Breadth-first order: index.html's links in page order, then a.html's new link
				// c.htm; doc.pdf is skipped by extension and missing.html is logged as a failure
				// only.
				Assert.Equal(new object[] { site.BaseUri + "index.html", site.BaseUri + "a.html", site.BaseUri + "dir/b", site.BaseUri + "c.htm" }, action.Processed.ToArray());
				Assert.Single(action.Failed);
				Assert.StartsWith(site.BaseUri + "missing.html failed", (string)action.Failed[0]);
				Assert.DoesNotContain("/doc.pdf", site.Requested.ToArray());
			}
		}

		[Fact]
		public void CrawlStopsAtTheMaximumAndWhenCancelled()
		{
			using (TestSite site = new TestSite(Site()))
			{
				// A limit of 2 stops after index.html and a.html, before the 404 is reached.
				Assert.Equal(2, Crawl(site, 2, int.MaxValue).Processed.Count);
				Assert.Single(Crawl(site, 10, 1).Processed);
			}
		}

		[Fact]
		public void AnInvalidExpressionFailsBeforeTheCrawl()
		{
			// The unclosed group makes the Regex constructor throw, so the null action and worker
			// are never used.
			Assert.Throws<ArgumentException>(() => new ExtractorProcessingEngine(new Uri("http://127.0.0.1/"), 1, new string[] { "(?<PARAM1>" }, null, null, null));
		}
	}
}
