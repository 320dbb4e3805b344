/*
 * Saves one form's URL, page limit and expression as a profile and opens it twice: into a form
 * given, which is returned with no tab added, and with no form, which opens a third tab from the
 * profile's kind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TalveTo.look4me.Framework;
using Xunit;

namespace TalveTo.look4me.Tests
{
	public class ProfileTests
	{
		private static void AssertInputs(Form form, string uri, string maximum, string expression)
		{
			Assert.Equal(uri, form.Controls.Find("txtUri", true)[0].Text);
			// NumericUpDown.Value is a decimal, so 7 reads back as "7".
			Assert.Equal(maximum, ((NumericUpDown)form.Controls.Find("spnProcessUriMax", true)[0]).Value.ToString());
			Assert.Equal(expression, form.Controls.Find("textBoxExpressions", true)[0].Text);
		}

		[Fact]
		public void AProfileSavedFromOneFormFillsAnotherAndOpensATabWhenNoneIsGiven()
		{
			FormsActivatorTests.UseOutputFolder();
			// GetTempFileName creates an empty file, which SaveProfile overwrites.
			string fileName = Path.GetTempFileName();
			using (Form window = new Form())
			{
				TabControl tabs = new TabControl();
				window.Controls.Add(tabs);
				TabForm first = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				TabForm second = FormsActivator.Activate(FormsActivator.EXTRACTORFORM, tabs);
				first.Controls.Find("txtUri", true)[0].Text = "http://127.0.0.1/mine.html";
				((NumericUpDown)first.Controls.Find("spnProcessUriMax", true)[0]).Value = 7;
				((WorkerForm)first).SetExpressions("<b>(?<PARAM1>.*?)</b>");

				first.SaveProfile(fileName);
				Assert.Same(second, TabForm.OpenProfile(fileName, second, tabs));
				AssertInputs(second, "http://127.0.0.1/mine.html", "7", "<b>(?<PARAM1>.*?)</b>");

				TabForm opened = TabForm.OpenProfile(fileName, null, tabs);
				// Two forms opened here plus the one OpenProfile activated make three pages.
				Assert.Equal(3, tabs.TabPages.Count);
				AssertInputs(opened, "http://127.0.0.1/mine.html", "7", "<b>(?<PARAM1>.*?)</b>");
			}
			File.Delete(fileName);
		}
	}
}
