using System;
using System.Windows.Forms;
using TalveTo.look4me.Framework;

namespace TalveTo.look4me.UserInterface
{
	/// <summary>
	/// The main window: a tab for each open form, and the File menu that opens and closes them.
	/// </summary>
	public class MainForm : Form
	{
		private TabControl m_tabCtrl;

		public MainForm()
		{
			this.Text = "Web Extractor";
			this.ClientSize = new System.Drawing.Size(720, 600);

			m_tabCtrl = new TabControl();
			m_tabCtrl.Dock = DockStyle.Fill;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("&New Extract", null, new EventHandler(NewExtract_Click));
			file.DropDownItems.Add("&Close", null, new EventHandler(Close_Click));
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add("E&xit", null, new EventHandler(Exit_Click));
			menu.Items.Add(file);

			this.Controls.Add(m_tabCtrl);
			this.Controls.Add(menu);
			this.MainMenuStrip = menu;

			FormsActivator.Activate(FormsActivator.EXTRACTORFORM, m_tabCtrl);
		}

		public TabControl BaseTabCtrl
		{
			get { return m_tabCtrl; }
		}

		/// <summary>
		/// The form of the selected tab, or null when no tab is open.
		/// </summary>
		public TabForm GetSelectedForm()
		{
			if (m_tabCtrl.SelectedTab == null)
			{
				return null;
			}
			return (TabForm)Singleton.GetInstance().GetForm(m_tabCtrl.SelectedTab.Name);
		}

		private void NewExtract_Click(object sender, EventArgs e)
		{
			FormsActivator.Activate(FormsActivator.EXTRACTORFORM, m_tabCtrl);
		}

		private void Close_Click(object sender, EventArgs e)
		{
			TabForm form = GetSelectedForm();
			if (form != null)
			{
				// Mono's TabControl fails when the focus is in the last page as it is removed, and
				// shows no page after the first one is removed.
				m_tabCtrl.Focus();
				form.Close();
				if (m_tabCtrl.SelectedTab != null)
				{
					m_tabCtrl.SelectedTab.Show();
				}
			}
		}

		private void Exit_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
