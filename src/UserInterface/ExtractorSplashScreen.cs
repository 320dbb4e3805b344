using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using TalveTo.look4me.Framework;

namespace TalveTo.look4me.UserInterface
{
	/// <summary>
	/// Borderless, topmost splash form that closes itself after a fixed delay.
	/// </summary>
	public class ExtractorSplashScreen : System.Windows.Forms.Form
	{
		static private ExtractorSplashScreen m_trackscreen = null;
		private Bitmap m_bitmap;
		public static System.Timers.Timer Clock;


        public ExtractorSplashScreen(string imageFile, Color col)
		{
			// The Bitmap constructor throws on a bad file rather than returning null, so the check
			// below never fires.
			m_bitmap = new Bitmap(imageFile);
            if (m_bitmap == null)
            {
                throw new System.Exception("Bitmap file cannot be loaded " + imageFile);
            }
            m_bitmap.MakeTransparent(col);
          
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ShowInTaskbar   = false;
            this.TopMost = true;
			this.Paint += new PaintEventHandler(this.SplashForm_Paint);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Width  = m_bitmap.Width;
			this.Height = m_bitmap.Height;

            // Kept in a static field so the static timer handler can reach the open splash screen.
            m_trackscreen = this;
            
            Clock = new System.Timers.Timer();
            // Elapsed is raised on the UI thread through this form, which the handler closes.
            Clock.SynchronizingObject = this;
            // 4000 ms, so the splash closes about four seconds after it is constructed.
            Clock.Interval = 4000;
            Clock.Start();

            Clock.Elapsed += new ElapsedEventHandler(CloseDown);
            
		}


        /// <summary>
        /// Raised on the UI thread, as the splash screen is the timer's SynchronizingObject.
        /// </summary>
        public static void CloseDown(object source, ElapsedEventArgs e)
        {
            Clock.Stop();
            m_trackscreen.InternalCloseSplash();
        }

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			m_bitmap.Dispose();
			// Disposing the timer stops it, so the handler never runs for a closed splash screen.
			Clock.Dispose();
			base.Dispose(disposing);
            // Cleared so later code does not reach a disposed splash screen through the static
            // field.
            m_trackscreen = null;
			
		}

        private void InternalCloseSplash()
		{
			Close();
			base.Dispose();
		}

		private void SplashForm_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(m_bitmap, 0, 0);
		}


	}
}
