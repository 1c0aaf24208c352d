using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyroTec.Tests
{
    /// <summary>
    /// Opens the main window as Program does, keeps what the device stand-in prints, and closes
    /// each message box the program shows, keeping its caption and text.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        private readonly StringWriter device = new StringWriter();
        /// <summary>
        /// A Forms timer ticks on the UI thread, so it also fires inside a modal message box's own
        /// loop and can close it, which lets a click that shows a box return.
        /// </summary>
        private readonly System.Windows.Forms.Timer boxWatcher = new System.Windows.Forms.Timer { Interval = 50 };
        protected readonly List<string> Messages = new List<string>();
        protected readonly MainForm Form;

        protected AppTest()
        {
            Console.SetOut(TextWriter.Synchronized(device));
            Form = new MainForm();
            Form.Show();
            boxWatcher.Tick += CloseMessageBoxes;
            boxWatcher.Start();
        }

        public void Dispose()
        {
            boxWatcher.Dispose();
            Form.Close();
            Form.Dispose();
            Environment.SetEnvironmentVariable("WECG400_MODEL", null);
            Environment.SetEnvironmentVariable("WECG400_HW_VERSION", null);
        }

        /// <summary>The device calls printed since the mark, one a line.</summary>
        protected string[] DeviceCalls(int mark = 0)
        {
            // The mark is a character offset taken from Mark, so only text written after it is
            // split; a mark taken after Connect leaves out the Connect and GetModelInfo lines.
            return device.ToString().Substring(mark).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected int Mark()
        {
            return device.ToString().Length;
        }

        /// <summary>Finds a control by its path of names, from the main window down.</summary>
        protected T Find<T>(params string[] path) where T : Control
        {
            Control control = Form;
            foreach (string name in path)
            {
                // Each name is searched in all descendants of the previous match, so a longer path
                // picks one of several controls that share a name; First throws when nothing
                // matches.
                control = control.Controls.Find(name, true).First();
            }
            return (T)control;
        }

        protected void Click(params string[] path)
        {
            Find<Button>(path).PerformClick();
        }

        protected void Raise(Control control, string onEvent, EventArgs args)
        {
            // The method is looked up by the exact runtime type of args, so EventArgs.Empty finds
            // OnClick(EventArgs) and a MouseEventArgs finds OnMouseDown(MouseEventArgs).
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        protected void Connect(string model = null, string hwVersion = null)
        {
            Environment.SetEnvironmentVariable("WECG400_MODEL", model);
            Environment.SetEnvironmentVariable("WECG400_HW_VERSION", hwVersion);
            Click("btnConnect");
        }

        /// <summary>Runs the message loop until done holds.</summary>
        protected void WaitFor(Func<bool> done, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                // The timeout is checked only after done, so a condition that already holds passes
                // at once; DoEvents lets timers, queued UI work and the message box watcher run
                // while the test waits.
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected void WaitForCall(string call, int mark = 0, int seconds = 5)
        {
            WaitFor(() => DeviceCalls(mark).Contains("WECG400." + call), seconds);
        }

        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // Copied to a list first because closing a box removes it from OpenForms while it is
            // being enumerated.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }
    }
}
