/*
 * Main window that owns the device connection and tells the Manual and Quick Test pages about it.
 * Connect reads the model and hardware version from the device SDK, marks the form as connected
 * and then notifies every page. Disconnect stops every page, closes the device and then notifies
 * the pages again. The static Instance lets page code, including worker threads, reach
 * SetOutputRelay, Connected and EnableBusyStatus. Leaving a tab or closing the form stops any page
 * output, and the top-right buttons show version details or open web pages.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MivoZaSDK;

namespace CyroTec
{
    public partial class MainForm : Form
    {
        public static MainForm Instance;

        private IPageUserControl[] pages;

        public MainForm()
        {
            // Assigned before InitializeComponent, so Instance already points here while the
            // designer builds the pages.
            Instance = this;
            InitializeComponent();

            this.Text = Program.AssemblyTitleName;
            this.Icon = Properties.Resources.mivoza;
            // Fixed order, Manual then Quick Test; connecting and disconnecting notify the pages
            // in this order.
            pages = new IPageUserControl[] { manualPage, quickPage };
        }

        public bool Connected { get; private set; }

        public MODEL_INFO ModelInfo { get; private set; }

        public string HWVersion { get; private set; }

        /// <summary>
        /// Switches the device's output relay on; the pages call it before each output.
        /// </summary>
        public void SetOutputRelay()
        {
            WECG400.SetOutputRelay(true);
        }

        private delegate void EnableBusy(bool busy);

        public void EnableBusyStatus(bool busy)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has updated the label, so the change is done
                // when a worker-thread caller returns.
                this.Invoke(new EnableBusy(EnableBusyStatus), busy);
            }
            else
            {
                labelStatus.Text = busy ? "Busy" : "Ready";
            }
        }

        private void onConnectClick(object sender, EventArgs e)
        {
            if (Connected)
            {
                DisconnectDevice();
                return;
            }

            // Any nonzero result counts as failure and leaves Connected, the labels and the pages
            // untouched.
            if (WECG400.Connect() != 0)
            {
                Program.ShowMessageBox(this, "Error: connect device failed", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MODEL_INFO modelInfo;
            WECG400.GetModelInfo(out modelInfo);
            ModelInfo = modelInfo;
            HWVersion = WECG400.GetHWVersion();
            // Set before the pages are notified, so each page's onConnected already sees Connected
            // as true.
            Connected = true;

            labelDevice.Text = string.Format("WECG400 model {0}, hardware version {1}", ModelInfo.ModelNumber, HWVersion);
            btnConnect.Text = "Disconnect";
            foreach (IPageUserControl page in pages)
            {
                page.onConnected();
            }
        }

        /// <summary>
        /// The pages are stopped while the device is still connected, so they can turn the output
        /// off.
        /// </summary>
        private void DisconnectDevice()
        {
            foreach (IPageUserControl page in pages)
            {
                page.onStopAll();
            }
            WECG400.Disconnect();
            // Cleared before onDisconnected runs, so the pages already see the form as
            // disconnected.
            Connected = false;

            labelDevice.Text = "Disconnected";
            btnConnect.Text = "Connect";
            foreach (IPageUserControl page in pages)
            {
                page.onDisconnected();
            }
        }

        private void onFormClosing(object sender, FormClosingEventArgs e)
        {
            if (Connected)
            {
                // Closing while connected runs the full disconnect, so each page is stopped before
                // the device is closed.
                DisconnectDevice();
            }
        }

        private void onTabDeselected(object sender, TabControlEventArgs e)
        {
            // Relies on each tab holding its page as its first control, as the designer lays them
            // out; a page is stopped only while it is still outputting.
            IPageUserControl page = (IPageUserControl)e.TabPage.Controls[0];
            if (page.Outputting)
            {
                page.onStopAll();
            }
        }

        private void onAboutClick(object sender, EventArgs e)
        {
            Program.ShowMessageBox(this, string.Format("{0}\n{1}\nVersion {2}", Program.AssemblyProductName,
                Program.AssemblyTitleName, Program.AssemblyFileVersion), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void onFacebookClick(object sender, EventArgs e)
        {
            OpenAddress("https://www.facebook.com/mivoza");
        }

        private void onLinkedInClick(object sender, EventArgs e)
        {
            OpenAddress("https://www.linkedin.com/company/mivoza");
        }

        private void onWebClick(object sender, EventArgs e)
        {
            OpenAddress("https://www.mivoza.com");
        }

        private void onYouTubeClick(object sender, EventArgs e)
        {
            OpenAddress("https://www.youtube.com/@mivoza");
        }

        private static void OpenAddress(string address)
        {
            // On Unix the address is handed to xdg-open; on other platforms Process.Start opens it
            // through the shell's default handler.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", address);
            }
            else
            {
                Process.Start(address);
            }
        }
    }
}
