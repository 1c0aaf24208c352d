/*
 * Starts the WinForms application with MainForm as its main window. It also provides shared
 * helpers that read assembly metadata and show a message box from any thread.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace CyroTec
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text-rendering default must be set before the first window is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Each of these properties returns an empty string when the assembly has no such
        /// attribute.
        /// </summary>
        public static string AssemblyTitleName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                return (attributes.Length > 0) ? ((AssemblyTitleAttribute)attributes[0]).Title : "";
            }
        }

        public static string AssemblyProductName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                return (attributes.Length > 0) ? ((AssemblyProductAttribute)attributes[0]).Product : "";
            }
        }

        public static string AssemblyFileVersion
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                return (attributes.Length > 0) ? ((AssemblyFileVersionAttribute)attributes[0]).Version : "";
            }
        }

        private delegate DialogResult ShowMessageBoxCallback(Control syncCtrl, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        /// <summary>
        /// A null syncCtrl falls back to MainForm.Instance. Calls from other threads are marshalled
        /// with Invoke, which blocks until the box is closed, so the DialogResult can still be
        /// returned to the caller.
        /// </summary>
        public static DialogResult ShowMessageBox(Control syncCtrl, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (syncCtrl == null)
            {
                syncCtrl = MainForm.Instance;
            }
            if (syncCtrl.InvokeRequired)
            {
                ShowMessageBoxCallback cb = new ShowMessageBoxCallback(ShowMessageBox);
                return (DialogResult)syncCtrl.Invoke(cb, syncCtrl, text, caption, buttons, icon);
            }
            else
            {
                // An empty or null caption shows as "MivoZa".
                return MessageBox.Show(text, (string.IsNullOrEmpty(caption) ? "MivoZa" : caption), buttons, icon);
            }
        }
    }
}
