/*
 * Opens extractor forms in a bare tab control and checks that each gets a distinct name shared
 * with its tab page and a Singleton registration, and that closing one removes both. Parallel runs
 * are off for the whole test assembly, as the tests share Singleton's static AppPath and state.
 */
using System;
using System.Windows.Forms;
using TalveTo.look4me.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalveTo.look4me.Tests
{
	public class FormsActivatorTests
	{
		/// <summary>
		/// Points Singleton at the test's output folder, where the program's data files are copied.
		/// </summary>
		internal static void UseOutputFolder()
		{
			Singleton.AppPath = AppDomain.CurrentDomain.BaseDirectory;
		}

		[Fact]
		public void OpenedFormsAreRegisteredInTheirPagesAndClosingTheSecondSelectsTheFirst()
		{
			UseOutputFolder();
			using (Form window = new Form())
			{
				TabControl tabs = new TabControl();
				window.Controls.Add(tabs);
				window.Show();
				TabForm first = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				TabForm second = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				TabForm third = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				// The second page is selected before it closes, so the check below shows the first
				// page, not the third, taking the selection.
				tabs.SelectedIndex = 1;

				Assert.IsType<WorkerForm>(second);
				Assert.NotEqual(first.Name, second.Name);
				Assert.Same(second, Singleton.GetInstance().GetForm(second.Name));
				Assert.Same(tabs.TabPages[1], second.Parent);
				Assert.Equal(second.Name, tabs.TabPages[1].Name);

				second.Close();

				Assert.Equal(2, tabs.TabPages.Count);
				Assert.Null(Singleton.GetInstance().GetForm(second.Name));
				Assert.Same(first.BaseTabPage, tabs.SelectedTab);
				first.Close();
			}
		}
	}
}
