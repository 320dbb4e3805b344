/*
 * Form that collects a start URL, a page limit and one regular expression, then runs the
 * extraction on a BackgroundWorker. Start calls VerifyAndSetup, which builds a fresh SearchAction
 * from the inputs, and RunWorkerAsync then runs WorkerExecute on the worker thread. During the run
 * SearchAction drives the progress bar and calls CommonCallBack with each processed link. On
 * completion the inputs are re-enabled and WorkerCompleted writes the results to the Results tab.
 * doPopulateProfile and doPopulateForm copy the same three inputs to and from a
 * ProfileValueObject.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveTo.look4me.Model;
using TalveTo.look4me.Util;
using TalveTo.look4me.Action;

namespace TalveTo.look4me.Framework
{
	public class WorkerForm : TabForm
	{
		private Button startAsyncButton;
		private Button cancelAsyncButton;
        private ProgressBar mainProgressBar;
		private Label resultLabel;
		private BackgroundWorker backgroundWorker1;
		/// <summary>
		/// Stored through ActionValue; VerifyAndSetup still builds its SearchAction with the
		/// parameterless constructor.
		/// </summary>
		private int m_actionValue;
		/// <summary>
		/// Results of the latest run: replaced by an empty list in VerifyAndSetup, then by the
		/// action's list in WorkerExecute.
		/// </summary>
		private ArrayList m_resultList = new ArrayList();
		private SearchAction m_searchAction;

        public int ActionValue
        {
            set { m_actionValue = value; }
            get { return m_actionValue; }
        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        protected GroupBox functionGroup;
        private Label progressLabel;
        private Label resultTag;
        protected Label countlabel;
        private Label label2;
        private TextBox txtUri;
        private NumericUpDown spnProcessUriMax;
        private Label lblUrl;
        private Label label4;
        private TabControl tabControlResults;
        private TabPage tabPage2;
        private TextBox textOutputProcessed;
        private TabPage tabPage1;
        private TextBox txtOutput;
        private TextBox textBoxExpressions;
        private Label label1;
        private Label label3;
        private TextBox textBox2;
        private Label label5;
        private Panel panel1;
		public WorkerForm()
		{
	
			InitializeComponent();
			// Must follow InitializeComponent, which creates the backgroundWorker1 the handlers
			// are attached to.
			InitializeBackgoundWorker();

            this.SaveSettings = 1;
            this.SaveResults = 1;
            this.SaveLinksProcessed = 1;
            // Points the TabForm's TextProcess and TextResults at the links log and the results
            // box.
            this.TextProcess = textBox2;
            this.TextResults = txtOutput;
   
            this.functionGroup.Text = "Input";
            // Turned off because SearchAction callbacks run on the worker thread; CommonCallBack
            // hands its write into textBox2 to the UI thread.
            CheckForIllegalCrossThreadCalls = false;
        }

		private void InitializeBackgoundWorker()
		{
			
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
			backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
		}

        public bool GetFunctionGroupStatus()
        {
            return functionGroup.Enabled;
        }
		private void startAsyncButton_Click(object sender, EventArgs e) 
		{
			resultLabel.Text = "";
			// Inputs and Start stay disabled for the whole run so the settings cannot change under
			// the worker; RunWorkerCompleted turns them back on.
			startAsyncButton.Enabled = false;
			functionGroup.Enabled = false;
			cancelAsyncButton.Enabled = true;
            if (VerifyAndSetup() == 1)
            {
                backgroundWorker1.RunWorkerAsync();
            }
		}

		private void cancelAsyncButton_Click(object sender, EventArgs e) 
		{
			// CancelAsync only sets CancellationPending; the run ends when code polling it
			// notices, and RunWorkerCompleted resets the buttons.
			backgroundWorker1.CancelAsync();
			cancelAsyncButton.Enabled = false;
		}
		

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Get the BackgroundWorker that raised this event.
			BackgroundWorker worker = sender as BackgroundWorker;
			// Runs on the worker thread; the Result and Cancel values SearchAction sets on e
			// decide what RunWorkerCompleted sees.
			WorkerExecute(worker, e);
		}
		// This event handler demonstrates how to interpret 
		// the outcome of the asynchronous operation implemented
		// in the DoWork event handler.
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error and Cancelled are tested first because reading e.Result after a failure or
			// cancellation throws.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, "Error");
				resultLabel.Text = "Failed";
			}
			else if (e.Cancelled)
			{
				resultLabel.Text = "Cancelled";
			}
			else
			{
				resultLabel.Text = (string)e.Result;
			}
			functionGroup.Enabled = true;
			startAsyncButton.Enabled = true;
			cancelAsyncButton.Enabled = false;
			// Called on every completion, including errors and cancellation, so it reads this run's
			// m_resultList, left empty by VerifyAndSetup when the run failed before setting it.
			WorkerCompleted();
		}

		// This event handler updates the progress bar.
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
            // Values come from SearchAction: 0 to 99 while pages are processed and 100 on success,
            // all inside the bar's default 0 to 100 range.
            mainProgressBar.Value = e.ProgressPercentage;
		}


        /// <summary>
        /// A fresh SearchAction and result list are built for each run so its page counter and
        /// results start at zero.
        /// </summary>
        protected int VerifyAndSetup()
        {
            txtOutput.Text = "";
            textBox2.Text = "Started...";
            m_searchAction = new SearchAction();
            m_resultList = new ArrayList();
            // The spin box is limited to 0 through 1000, so the int cast stays in range.
            m_searchAction.MaxURI = (int)this.spnProcessUriMax.Value;
            m_searchAction.Uri = txtUri.Text;
            this.tabControlResults.SelectedTab = this.tabPage2;
            // Only one expression is passed, taken whole from the multiline box; by default it
            // captures the page title into PARAM1.
            m_searchAction.Expressions = new String[1];
            m_searchAction.Expressions[0] = textBoxExpressions.Text;            
      
            return 1;	

        }
        public void SetExpressions(String txt) {
            textBoxExpressions.Text = txt;  
        }
		public void WorkerExecute(BackgroundWorker worker, DoWorkEventArgs e)
		{
			// Hands the worker, its event args and this form to the action before Execute, which
			// needs them for progress, cancellation and callbacks.
			m_searchAction.SetupWorkerEventForm(worker, e, this);
			m_searchAction.Execute();
			
			m_resultList = m_searchAction.GetResult();
		}
		public void WorkerCompleted()
		{
			IEnumerator it = m_resultList.GetEnumerator();
            int i = 1;
			while (it.MoveNext())
			{
				// i marks the first entry, written without a leading line break; results a on p1
				// and b on p2 give "a,p1\r\nb,p2" with IncludePageInResults and "a\r\nb" without
				// it.
				if (i == 1)
				{
                    if (Singleton.GetInstance().ShareClientModelHolder.ShareSearchOptionsVO.IncludePageInResults)
                    {
                        txtOutput.Text = ((ResultsValueObject)it.Current).Result + "," + ((ResultsValueObject)it.Current).WebPage;
                    }
                    else
                    {
                        txtOutput.Text = ((ResultsValueObject)it.Current).Result;
                    }
					i = 0;
				}
				else
				{
                    if (Singleton.GetInstance().ShareClientModelHolder.ShareSearchOptionsVO.IncludePageInResults)
                    {
                        txtOutput.Text = txtOutput.Text + "\r\n" + ((ResultsValueObject)it.Current).Result + "," + ((ResultsValueObject)it.Current).WebPage;
                    }
                    else
                    {
                        txtOutput.Text = txtOutput.Text + "\r\n" + ((ResultsValueObject)it.Current).Result;
                    }
				}
			}
            this.tabControlResults.SelectedTab = this.tabPage1;
            // Shows the number of distinct results kept by SearchAction.
            countlabel.Text = m_resultList.Count.ToString();
		}
        

        public void CommonCallBack(Framework.ValueObject vo)
       {
           ExtractorCurrentResultsValueObject ec = (ExtractorCurrentResultsValueObject)vo;
           // Newest link goes on top of the processed-links log. Called on the worker thread, it
           // writes through Invoke, as Mono's TextBox breaks when written from another thread.
           Invoke((MethodInvoker)delegate { textBox2.Text = ec.Links + "\r\n" + textBox2.Text; });
       }
    /*************** Profile Processing ***************************************/
       public override void doPopulateProfile()
       {
           ProfileValueObjectHolder = new ProfileValueObject();

           // Only the URL, the page limit and the first expression go into the profile, tagged as
           // an extractor profile.
           ProfileValueObjectHolder.ProfileAction = FormsActivator.EXTRACTORFORM;
           ProfileValueObjectHolder.MaxURL = Convert.ToInt32(this.spnProcessUriMax.Value);
           ProfileValueObjectHolder.ProfileURL = txtUri.Text; 
           ProfileValueObjectHolder.Expressions = new string[1];
           ProfileValueObjectHolder.Expressions[0] = textBoxExpressions.Text;
           }

       public override void doPopulateForm()
       {
           // functionGroup is disabled while a run is active, so this refuses to change inputs the
           // worker may be reading.
           if (!GetFunctionGroupStatus())
           {
               MessageBox.Show("This Operation is currently not allowed as a background job for this Window is running.");
               return;
           }
           // A MaxURL outside 0 through 1000 makes NumericUpDown throw
           // ArgumentOutOfRangeException.
           this.spnProcessUriMax.Value = Convert.ToDecimal(ProfileValueObjectHolder.MaxURL);
           txtUri.Text = ProfileValueObjectHolder.ProfileURL; 
           textBoxExpressions.Text = ProfileValueObjectHolder.Expressions[0]; 
           
       }
		private void WorkerForm_Load(object sender, EventArgs e)
		{

		}
        /*************** Profile Processing ***************************************/

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Moves the selection to the previous tab, the first one included, then removes this
            // form's tab and unregisters it by Name.
            int j = this.BaseTabCtrl.SelectedIndex;
            j--;
            if (j >= 0)
            {
                // When the first tab is selected, j becomes -1 and the selection is left
                // unchanged.
                this.BaseTabCtrl.SelectedIndex = j;
            }
            this.BaseTabCtrl.TabPages.Remove(this.BaseTabPage);
            Singleton.GetInstance().RemoveForm(this.Name);
			// The tab and registry cleanup above run for both values of disposing; only the
			// components cleanup depends on it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.startAsyncButton = new System.Windows.Forms.Button();
            this.cancelAsyncButton = new System.Windows.Forms.Button();
            this.resultLabel = new System.Windows.Forms.Label();
            this.mainProgressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.functionGroup = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxExpressions = new System.Windows.Forms.TextBox();
            this.countlabel = new System.Windows.Forms.Label();
            this.resultTag = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressLabel = new System.Windows.Forms.Label();
            this.txtUri = new System.Windows.Forms.TextBox();
            this.spnProcessUriMax = new System.Windows.Forms.NumericUpDown();
            this.lblUrl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControlResults = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textOutputProcessed = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.functionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnProcessUriMax)).BeginInit();
            this.tabControlResults.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // startAsyncButton
            // 
            this.startAsyncButton.Location = new System.Drawing.Point(233, 7);
            this.startAsyncButton.Name = "startAsyncButton";
            this.startAsyncButton.Size = new System.Drawing.Size(98, 23);
            this.startAsyncButton.TabIndex = 1;
            this.startAsyncButton.Text = "Start";
            this.startAsyncButton.Click += new System.EventHandler(this.startAsyncButton_Click);
            // 
            // cancelAsyncButton
            // 
            this.cancelAsyncButton.Enabled = false;
            this.cancelAsyncButton.Location = new System.Drawing.Point(336, 6);
            this.cancelAsyncButton.Name = "cancelAsyncButton";
            this.cancelAsyncButton.Size = new System.Drawing.Size(93, 23);
            this.cancelAsyncButton.TabIndex = 2;
            this.cancelAsyncButton.Text = "Cancel ";
            this.cancelAsyncButton.Click += new System.EventHandler(this.cancelAsyncButton_Click);
            // 
            // resultLabel
            // 
            this.resultLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.resultLabel.Location = new System.Drawing.Point(476, 20);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(99, 18);
            this.resultLabel.TabIndex = 3;
            this.resultLabel.Text = "Not Started";
            this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainProgressBar
            // 
            this.mainProgressBar.Location = new System.Drawing.Point(127, 20);
            this.mainProgressBar.Name = "mainProgressBar";
            this.mainProgressBar.Size = new System.Drawing.Size(284, 18);
            this.mainProgressBar.Step = 2;
            this.mainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.mainProgressBar.TabIndex = 4;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // functionGroup
            // 
            this.functionGroup.Controls.Add(this.label5);
            this.functionGroup.Controls.Add(this.label3);
            this.functionGroup.Controls.Add(this.label1);
            this.functionGroup.Controls.Add(this.textBoxExpressions);
            this.functionGroup.Controls.Add(this.countlabel);
            this.functionGroup.Controls.Add(this.resultLabel);
            this.functionGroup.Controls.Add(this.resultTag);
            this.functionGroup.Controls.Add(this.label2);
            this.functionGroup.Controls.Add(this.mainProgressBar);
            this.functionGroup.Controls.Add(this.progressLabel);
            this.functionGroup.Controls.Add(this.txtUri);
            this.functionGroup.Controls.Add(this.spnProcessUriMax);
            this.functionGroup.Controls.Add(this.lblUrl);
            this.functionGroup.Controls.Add(this.label4);
            this.functionGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.functionGroup.Location = new System.Drawing.Point(0, 0);
            this.functionGroup.Name = "functionGroup";
            this.functionGroup.Size = new System.Drawing.Size(697, 200);
            this.functionGroup.TabIndex = 6;
            this.functionGroup.TabStop = false;
            this.functionGroup.Text = "Function Name";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(126, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(550, 23);
            this.label5.TabIndex = 36;
            this.label5.Text = "PARAM1 is used as a Variable to store the contents that you match. The values wil" +
                "l be displayed in the Results tab.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 14);
            this.label3.TabIndex = 35;
            this.label3.Text = "Match";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 23);
            this.label1.TabIndex = 34;
            this.label1.Text = "(Regular Expression)";
            // 
            // textBoxExpressions
            // 
            this.textBoxExpressions.Location = new System.Drawing.Point(127, 77);
            this.textBoxExpressions.Multiline = true;
            this.textBoxExpressions.Name = "textBoxExpressions";
            this.textBoxExpressions.Size = new System.Drawing.Size(549, 58);
            this.textBoxExpressions.TabIndex = 33;
            this.textBoxExpressions.Text = "(?:<title>)(?<PARAM1>.*?)(?:</title>)";
            // 
            // countlabel
            // 
            this.countlabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.countlabel.Location = new System.Drawing.Point(622, 20);
            this.countlabel.Name = "countlabel";
            this.countlabel.Size = new System.Drawing.Size(54, 18);
            this.countlabel.TabIndex = 10;
            this.countlabel.Text = "0";
            this.countlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // resultTag
            // 
            this.resultTag.AutoSize = true;
            this.resultTag.Location = new System.Drawing.Point(435, 25);
            this.resultTag.Name = "resultTag";
            this.resultTag.Size = new System.Drawing.Size(37, 13);
            this.resultTag.TabIndex = 8;
            this.resultTag.Text = "Result";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(581, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Count";
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(12, 25);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(48, 13);
            this.progressLabel.TabIndex = 7;
            this.progressLabel.Text = "Progress";
            // 
            // txtUri
            // 
            this.txtUri.Location = new System.Drawing.Point(127, 50);
            this.txtUri.Name = "txtUri";
            this.txtUri.Size = new System.Drawing.Size(549, 20);
            this.txtUri.TabIndex = 31;
            this.txtUri.Text = "http://www.sample-site.example/extraction.html";
            // 
            // spnProcessUriMax
            // 
            this.spnProcessUriMax.Location = new System.Drawing.Point(127, 164);
            this.spnProcessUriMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spnProcessUriMax.Name = "spnProcessUriMax";
            this.spnProcessUriMax.Size = new System.Drawing.Size(549, 20);
            this.spnProcessUriMax.TabIndex = 32;
            this.spnProcessUriMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(12, 53);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(96, 23);
            this.lblUrl.TabIndex = 29;
            this.lblUrl.Text = "URL";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "Maximun URLs";
            // 
            // tabControlResults
            // 
            this.tabControlResults.Controls.Add(this.tabPage2);
            this.tabControlResults.Controls.Add(this.tabPage1);
            this.tabControlResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlResults.Location = new System.Drawing.Point(0, 200);
            this.tabControlResults.Name = "tabControlResults";
            this.tabControlResults.SelectedIndex = 0;
            this.tabControlResults.Size = new System.Drawing.Size(697, 279);
            this.tabControlResults.TabIndex = 34;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.textOutputProcessed);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(689, 253);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Links Processed";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Location = new System.Drawing.Point(3, 3);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox2.Size = new System.Drawing.Size(683, 247);
            this.textBox2.TabIndex = 32;
            // 
            // textOutputProcessed
            // 
            this.textOutputProcessed.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textOutputProcessed.Location = new System.Drawing.Point(3, -469);
            this.textOutputProcessed.Multiline = true;
            this.textOutputProcessed.Name = "textOutputProcessed";
            this.textOutputProcessed.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textOutputProcessed.Size = new System.Drawing.Size(366, 400);
            this.textOutputProcessed.TabIndex = 31;
            this.textOutputProcessed.WordWrap = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtOutput);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(689, 253);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Results";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtOutput
            // 
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.Location = new System.Drawing.Point(3, 3);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(683, 247);
            this.txtOutput.TabIndex = 30;
            this.txtOutput.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.startAsyncButton);
            this.panel1.Controls.Add(this.cancelAsyncButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 479);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 33);
            this.panel1.TabIndex = 35;
            // 
            // WorkerForm
            // 
            this.ClientSize = new System.Drawing.Size(697, 533);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControlResults);
            this.Controls.Add(this.functionGroup);
            this.Name = "WorkerForm";
            this.Text = "Extract";
            this.Load += new System.EventHandler(this.WorkerForm_Load);
            this.functionGroup.ResumeLayout(false);
            this.functionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnProcessUriMax)).EndInit();
            this.tabControlResults.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
