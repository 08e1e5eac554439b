using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Galnomex.Tests
{
    /// <summary>
    /// Drives a wizard form as a user would: finds its controls, clicks them, pumps the message
    /// loop, and closes the message boxes it shows.
    /// </summary>
    internal static class WizardTesting
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        public static void ClickLink(Control root, string name)
        {
            LinkLabel link = Find<LinkLabel>(root, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>
        /// The presenter that the view created for itself.
        /// </summary>
        public static T Presenter<T>(Form view)
        {
            return (T)view.GetType().GetField("presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        public static void PumpUntil(Func<bool> done)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > giveUp)
                    throw new TimeoutException("The wizard did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action, closes the message box that it shows, and returns the box's text (null
        /// when none was shown).
        /// </summary>
        public static string MessageShownBy(Action action)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (message != null)
                        {
                            text = (string)message.GetValue(form);
                            timer.Stop();
                            form.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }
}
