namespace CyroTec
{
    partial class PlayRawTest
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.textTime = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textSignal = new System.Windows.Forms.TextBox();
            this.textFilePath = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.checkLoop = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textTime
            // 
            this.textTime.BackColor = System.Drawing.SystemColors.Control;
            this.textTime.Location = new System.Drawing.Point(442, 41);
            this.textTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textTime.Name = "textTime";
            this.textTime.ReadOnly = true;
            this.textTime.Size = new System.Drawing.Size(108, 23);
            this.textTime.TabIndex = 33;
            this.textTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(344, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 23);
            this.label19.TabIndex = 32;
            this.label19.Text = "Capture Time";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textSignal
            // 
            this.textSignal.BackColor = System.Drawing.SystemColors.Control;
            this.textSignal.Location = new System.Drawing.Point(136, 42);
            this.textSignal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textSignal.Name = "textSignal";
            this.textSignal.ReadOnly = true;
            this.textSignal.Size = new System.Drawing.Size(108, 23);
            this.textSignal.TabIndex = 31;
            this.textSignal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textSignal.Visible = false;
            // 
            // textFilePath
            // 
            this.textFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.textFilePath.Location = new System.Drawing.Point(54, 10);
            this.textFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textFilePath.Name = "textFilePath";
            this.textFilePath.ReadOnly = true;
            this.textFilePath.Size = new System.Drawing.Size(419, 23);
            this.textFilePath.TabIndex = 29;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(93, 41);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 23);
            this.label18.TabIndex = 28;
            this.label18.Text = "Signal";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Visible = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(11, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 23);
            this.label17.TabIndex = 27;
            this.label17.Text = "File";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(498, 10);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(52, 23);
            this.btnLoad.TabIndex = 26;
            this.btnLoad.Text = "...";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.onPlayerLoadClick);
            // 
            // checkLoop
            // 
            this.checkLoop.AutoSize = true;
            this.checkLoop.Location = new System.Drawing.Point(34, 45);
            this.checkLoop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkLoop.Name = "checkLoop";
            this.checkLoop.Size = new System.Drawing.Size(53, 19);
            this.checkLoop.TabIndex = 34;
            this.checkLoop.Text = "Loop";
            this.checkLoop.UseVisualStyleBackColor = true;
            this.checkLoop.CheckedChanged += new System.EventHandler(this.onLoopCheckedChanged);
            // 
            // PlayRawTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkLoop);
            this.Controls.Add(this.textTime);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textSignal);
            this.Controls.Add(this.textFilePath);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnLoad);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PlayRawTest";
            this.Size = new System.Drawing.Size(602, 101);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textSignal;
        private System.Windows.Forms.TextBox textFilePath;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.CheckBox checkLoop;
    }
}
