namespace CyroTec
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnAbout = new MivoZa.ImageButton();
            this.btnFacebook = new MivoZa.ImageButton();
            this.btnLinkedIn = new MivoZa.ImageButton();
            this.btnWeb = new MivoZa.ImageButton();
            this.btnYouTube = new MivoZa.ImageButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabManual = new System.Windows.Forms.TabPage();
            this.manualPage = new CyroTec.ManualPage();
            this.tabQuick = new System.Windows.Forms.TabPage();
            this.quickPage = new CyroTec.QuickPage();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelDevice = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl.SuspendLayout();
            this.tabManual.SuspendLayout();
            this.tabQuick.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(12, 12);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 28);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.onConnectClick);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(950, 10);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.NormalImage = global::CyroTec.Properties.Resources.About;
            this.btnAbout.Size = new System.Drawing.Size(32, 32);
            this.btnAbout.Click += new System.EventHandler(this.onAboutClick);
            // 
            // btnFacebook
            // 
            this.btnFacebook.Location = new System.Drawing.Point(790, 10);
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.NormalImage = global::CyroTec.Properties.Resources.FB_normal;
            this.btnFacebook.HoverImage = global::CyroTec.Properties.Resources.FB_mouseOn;
            this.btnFacebook.PressImage = global::CyroTec.Properties.Resources.FB_mouseDown;
            this.btnFacebook.Size = new System.Drawing.Size(32, 32);
            this.btnFacebook.Click += new System.EventHandler(this.onFacebookClick);
            // 
            // btnLinkedIn
            // 
            this.btnLinkedIn.Location = new System.Drawing.Point(830, 10);
            this.btnLinkedIn.Name = "btnLinkedIn";
            this.btnLinkedIn.NormalImage = global::CyroTec.Properties.Resources.in_normal;
            this.btnLinkedIn.HoverImage = global::CyroTec.Properties.Resources.in_mouseOn;
            this.btnLinkedIn.PressImage = global::CyroTec.Properties.Resources.in_mouseDown;
            this.btnLinkedIn.Size = new System.Drawing.Size(32, 32);
            this.btnLinkedIn.Click += new System.EventHandler(this.onLinkedInClick);
            // 
            // btnWeb
            // 
            this.btnWeb.Location = new System.Drawing.Point(870, 10);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.NormalImage = global::CyroTec.Properties.Resources.Web_normal;
            this.btnWeb.HoverImage = global::CyroTec.Properties.Resources.Web_mouseOn;
            this.btnWeb.PressImage = global::CyroTec.Properties.Resources.Web_mouseDown;
            this.btnWeb.Size = new System.Drawing.Size(32, 32);
            this.btnWeb.Click += new System.EventHandler(this.onWebClick);
            // 
            // btnYouTube
            // 
            this.btnYouTube.Location = new System.Drawing.Point(910, 10);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.NormalImage = global::CyroTec.Properties.Resources.YT_normal;
            this.btnYouTube.HoverImage = global::CyroTec.Properties.Resources.YT_mouseOn;
            this.btnYouTube.PressImage = global::CyroTec.Properties.Resources.YT_mouseDown;
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.Click += new System.EventHandler(this.onYouTubeClick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabManual);
            this.tabControl.Controls.Add(this.tabQuick);
            this.tabControl.Location = new System.Drawing.Point(12, 50);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(970, 560);
            this.tabControl.TabIndex = 1;
            this.tabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.onTabDeselected);
            // 
            // tabManual
            // 
            this.tabManual.Controls.Add(this.manualPage);
            this.tabManual.Name = "tabManual";
            this.tabManual.Text = "Manual";
            this.tabManual.UseVisualStyleBackColor = true;
            // 
            // manualPage
            // 
            this.manualPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualPage.Name = "manualPage";
            // 
            // tabQuick
            // 
            this.tabQuick.Controls.Add(this.quickPage);
            this.tabQuick.Name = "tabQuick";
            this.tabQuick.Text = "Quick Test";
            this.tabQuick.UseVisualStyleBackColor = true;
            // 
            // quickPage
            // 
            this.quickPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quickPage.Name = "quickPage";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelDevice,
            this.labelStatus});
            this.statusStrip.Name = "statusStrip";
            // 
            // labelDevice
            // 
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Spring = true;
            this.labelDevice.Text = "Disconnected";
            this.labelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "Ready";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 640);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnFacebook);
            this.Controls.Add(this.btnLinkedIn);
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onFormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabManual.ResumeLayout(false);
            this.tabQuick.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnConnect;
        private MivoZa.ImageButton btnAbout;
        private MivoZa.ImageButton btnFacebook;
        private MivoZa.ImageButton btnLinkedIn;
        private MivoZa.ImageButton btnWeb;
        private MivoZa.ImageButton btnYouTube;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabManual;
        private CyroTec.ManualPage manualPage;
        private System.Windows.Forms.TabPage tabQuick;
        private CyroTec.QuickPage quickPage;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labelDevice;
        private System.Windows.Forms.ToolStripStatusLabel labelStatus;
    }
}
