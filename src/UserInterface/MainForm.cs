/*
 * The main window hosts each working form in a tab and drives it from the File menu. Forms are
 * opened through FormsActivator, which registers each with Singleton under the same name as its
 * tab page, so the selected tab's name is how every menu action finds its form. The save items are
 * enabled from the selected form's flags each time the menu opens, and the save handlers then use
 * that form's profile or text boxes.
 */
using System;
using System.IO;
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
		private ToolStripItem m_saveProfileItem;
		private ToolStripItem m_saveResultsItem;
		private ToolStripItem m_saveLinksProcessedItem;

		public MainForm()
		{
			this.Text = "Web Extractor";
			this.ClientSize = new System.Drawing.Size(720, 600);

			m_tabCtrl = new TabControl();
			m_tabCtrl.Dock = DockStyle.Fill;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("&New Extract", null, new EventHandler(NewExtract_Click));
			file.DropDownItems.Add("&Open Profile...", null, new EventHandler(OpenProfile_Click));
			// Kept in fields so File_DropDownOpening can enable or disable these three items.
			m_saveProfileItem = file.DropDownItems.Add("&Save Profile...", null, new EventHandler(SaveProfile_Click));
			m_saveResultsItem = file.DropDownItems.Add("Save &Results...", null, new EventHandler(SaveResults_Click));
			m_saveLinksProcessedItem = file.DropDownItems.Add("Save &Links Processed...", null, new EventHandler(SaveLinksProcessed_Click));
			file.DropDownItems.Add("&Close", null, new EventHandler(Close_Click));
			file.DropDownOpening += new EventHandler(File_DropDownOpening);
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add("E&xit", null, new EventHandler(Exit_Click));
			menu.Items.Add(file);

			this.Controls.Add(m_tabCtrl);
			// Added after the tab control so that docking places the menu at the top first and the
			// filled tab control takes the remaining space without covering it.
			this.Controls.Add(menu);
			this.MainMenuStrip = menu;

			// Opens the first extractor tab, so the window never starts empty.
			FormsActivator.Activate(FormsActivator.EXTRACTORFORM, m_tabCtrl);
		}

		/// <summary>
		/// The form of the selected tab, or null when no tab is open.
		/// </summary>
		private TabForm GetSelectedForm()
		{
			if (m_tabCtrl.SelectedTab == null)
			{
				return null;
			}
			// The tab page's Name equals the name FormsActivator registered the form under, e.g. a
			// form named with suffix 3 has a page of that same name.
			return (TabForm)Singleton.GetInstance().GetForm(m_tabCtrl.SelectedTab.Name);
		}

		private void File_DropDownOpening(object sender, EventArgs e)
		{
			TabForm form = GetSelectedForm();
			// Only a flag value of exactly 1 enables an item; with no tab open all three are
			// disabled.
			m_saveProfileItem.Enabled = form != null && form.SaveSettings == 1;
			m_saveResultsItem.Enabled = form != null && form.SaveResults == 1;
			m_saveLinksProcessedItem.Enabled = form != null && form.SaveLinksProcessed == 1;
		}

		/// <summary>
		/// AppProfilesPath, created when missing, with its backslashes made this system's
		/// separators, which Mono's file dialogs need.
		/// </summary>
		private static string GetProfilesFolder()
		{
			string folder = Singleton.GetInstance().AppProfilesPath.Replace('\\', Path.DirectorySeparatorChar);
			Directory.CreateDirectory(folder);
			return folder;
		}

		private void OpenProfile_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = GetProfilesFolder();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				// With a tab selected, the profile fills that form whatever its ProfileAction
				// says; a new tab opens only when none is selected.
				TabForm.OpenProfile(dialog.FileName, GetSelectedForm(), m_tabCtrl);
			}
		}

		private void SaveProfile_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = GetProfilesFolder();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				GetSelectedForm().SaveProfile(dialog.FileName);
			}
		}

		private void SaveResults_Click(object sender, EventArgs e)
		{
			SaveText(GetSelectedForm().TextResults);
		}

		private void SaveLinksProcessed_Click(object sender, EventArgs e)
		{
			SaveText(GetSelectedForm().TextProcess);
		}

		private void SaveText(TextBox box)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				// An existing file is replaced by the box's whole text.
				File.WriteAllText(dialog.FileName, box.Text);
			}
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
			// Closing the main window ends the message loop that Program.Main started for it.
			Close();
		}
	}
}
