using System;
using System.Windows.Forms;

namespace TalveTo.look4me.Framework
{
	/// <summary>
	/// Opens a form of a given kind in a new page of the main window's tabs and registers it with
	/// Singleton under a unique name, which its page shares.
	/// </summary>
	public class FormsActivator
	{
		public const int EXTRACTORFORM = 1;

		private static int m_formCount = 0;

		/// <summary>
		/// Returns the opened form, or null for a kind that has no form.
		/// </summary>
		public static TabForm Activate(int formKind, TabControl tabCtrl)
		{
			TabForm form;
			switch (formKind)
			{
				case EXTRACTORFORM:
					form = new WorkerForm();
					break;
				default:
					return null;
			}
			m_formCount++;
			form.Name = form.Name + m_formCount;
			form.TopLevel = false;
			form.FormBorderStyle = FormBorderStyle.None;
			form.Dock = DockStyle.Fill;

			TabPage page = new TabPage(form.Text);
			page.Name = form.Name;
			page.Controls.Add(form);
			tabCtrl.TabPages.Add(page);
			form.BaseTabCtrl = tabCtrl;
			form.BaseTabPage = page;
			Singleton.GetInstance().AddForm(form.Name, form);

			form.Show();
			tabCtrl.SelectedTab = page;
			return form;
		}
	}
}
