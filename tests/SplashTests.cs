/*
 * Shows the splash with its static Clock cut to 100 ms and pumps messages for up to 10 seconds,
 * expecting the splash to dispose itself and the clock's Elapsed handler to run on this same
 * thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TalveTo.look4me.UserInterface;
using Xunit;

namespace TalveTo.look4me.Tests
{
	public class SplashTests
	{
		[Fact]
		public void TheSplashClosesItselfOnTheThreadThatShowsIt()
		{
			ExtractorSplashScreen splash = new ExtractorSplashScreen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "splash.png"), Color.Magenta);
			ExtractorSplashScreen.Clock.Interval = 100;
			Thread elapsedOn = null;
			ExtractorSplashScreen.Clock.Elapsed += delegate { elapsedOn = Thread.CurrentThread; };
			splash.Show();
			DateTime limit = DateTime.Now.AddSeconds(10);
			while (!splash.IsDisposed && DateTime.Now < limit)
			{
				Application.DoEvents();
			}

			Assert.True(splash.IsDisposed);
			Assert.Same(Thread.CurrentThread, elapsedOn);
		}
	}
}
