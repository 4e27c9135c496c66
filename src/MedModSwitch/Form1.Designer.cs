namespace MedModSwitch
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAw2Version = new System.Windows.Forms.Label();
            this.chkMedMod = new System.Windows.Forms.CheckBox();
            this.chkDedicatedServer = new System.Windows.Forms.CheckBox();
            this.chkDisableNvidiaLogo = new System.Windows.Forms.CheckBox();
            this.chkDisableIntroMovie = new System.Windows.Forms.CheckBox();
            this.grpMenuMusic = new System.Windows.Forms.GroupBox();
            this.radioBtnMusicStandardTheme = new System.Windows.Forms.RadioButton();
            this.radioBtnMusicMedModTheme = new System.Windows.Forms.RadioButton();
            this.grpExeVersion = new System.Windows.Forms.GroupBox();
            this.radioBtn1719Exe = new System.Windows.Forms.RadioButton();
            this.radioBtnStandardExe = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpMenuMusic.SuspendLayout();
            this.grpExeVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 9);
            this.lblVersion.Name = "lblVersion";
            // 
            // lblAw2Version
            // 
            this.lblAw2Version.AutoSize = true;
            this.lblAw2Version.Location = new System.Drawing.Point(12, 30);
            this.lblAw2Version.Name = "lblAw2Version";
            // 
            // chkMedMod
            // 
            this.chkMedMod.AutoSize = true;
            this.chkMedMod.Location = new System.Drawing.Point(12, 55);
            this.chkMedMod.Name = "chkMedMod";
            this.chkMedMod.Text = "MedMod enabled";
            // 
            // chkDedicatedServer
            // 
            this.chkDedicatedServer.AutoSize = true;
            this.chkDedicatedServer.Location = new System.Drawing.Point(12, 78);
            this.chkDedicatedServer.Name = "chkDedicatedServer";
            this.chkDedicatedServer.Text = "Dedicated server";
            // 
            // chkDisableNvidiaLogo
            // 
            this.chkDisableNvidiaLogo.AutoSize = true;
            this.chkDisableNvidiaLogo.Location = new System.Drawing.Point(12, 101);
            this.chkDisableNvidiaLogo.Name = "chkDisableNvidiaLogo";
            this.chkDisableNvidiaLogo.Text = "Disable Nvidia logo";
            // 
            // chkDisableIntroMovie
            // 
            this.chkDisableIntroMovie.AutoSize = true;
            this.chkDisableIntroMovie.Location = new System.Drawing.Point(12, 124);
            this.chkDisableIntroMovie.Name = "chkDisableIntroMovie";
            this.chkDisableIntroMovie.Text = "Disable intro movie";
            // 
            // grpMenuMusic
            // 
            this.grpMenuMusic.Controls.Add(this.radioBtnMusicStandardTheme);
            this.grpMenuMusic.Controls.Add(this.radioBtnMusicMedModTheme);
            this.grpMenuMusic.Location = new System.Drawing.Point(12, 150);
            this.grpMenuMusic.Name = "grpMenuMusic";
            this.grpMenuMusic.Size = new System.Drawing.Size(150, 70);
            this.grpMenuMusic.Text = "Menu music";
            // 
            // radioBtnMusicStandardTheme
            // 
            this.radioBtnMusicStandardTheme.AutoSize = true;
            this.radioBtnMusicStandardTheme.Checked = true;
            this.radioBtnMusicStandardTheme.Location = new System.Drawing.Point(6, 19);
            this.radioBtnMusicStandardTheme.Name = "radioBtnMusicStandardTheme";
            this.radioBtnMusicStandardTheme.Text = "Standard theme";
            // 
            // radioBtnMusicMedModTheme
            // 
            this.radioBtnMusicMedModTheme.AutoSize = true;
            this.radioBtnMusicMedModTheme.Location = new System.Drawing.Point(6, 42);
            this.radioBtnMusicMedModTheme.Name = "radioBtnMusicMedModTheme";
            this.radioBtnMusicMedModTheme.Text = "MedMod theme";
            // 
            // grpExeVersion
            // 
            this.grpExeVersion.Controls.Add(this.radioBtn1719Exe);
            this.grpExeVersion.Controls.Add(this.radioBtnStandardExe);
            this.grpExeVersion.Location = new System.Drawing.Point(170, 150);
            this.grpExeVersion.Name = "grpExeVersion";
            this.grpExeVersion.Size = new System.Drawing.Size(150, 70);
            this.grpExeVersion.Text = "Exe version";
            // 
            // radioBtn1719Exe
            // 
            this.radioBtn1719Exe.AutoSize = true;
            this.radioBtn1719Exe.Checked = true;
            this.radioBtn1719Exe.Location = new System.Drawing.Point(6, 19);
            this.radioBtn1719Exe.Name = "radioBtn1719Exe";
            this.radioBtn1719Exe.Text = "1719 exe";
            // 
            // radioBtnStandardExe
            // 
            this.radioBtnStandardExe.AutoSize = true;
            this.radioBtnStandardExe.Location = new System.Drawing.Point(6, 42);
            this.radioBtnStandardExe.Name = "radioBtnStandardExe";
            this.radioBtnStandardExe.Text = "Standard exe";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 260);
            this.lblStatus.Name = "lblStatus";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(334, 285);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAw2Version);
            this.Controls.Add(this.chkMedMod);
            this.Controls.Add(this.chkDedicatedServer);
            this.Controls.Add(this.chkDisableNvidiaLogo);
            this.Controls.Add(this.chkDisableIntroMovie);
            this.Controls.Add(this.grpMenuMusic);
            this.Controls.Add(this.grpExeVersion);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblStatus);
            this.Name = "Form1";
            this.Text = "MedMod Switch";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpMenuMusic.ResumeLayout(false);
            this.grpMenuMusic.PerformLayout();
            this.grpExeVersion.ResumeLayout(false);
            this.grpExeVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAw2Version;
        private System.Windows.Forms.CheckBox chkMedMod;
        private System.Windows.Forms.CheckBox chkDedicatedServer;
        private System.Windows.Forms.CheckBox chkDisableNvidiaLogo;
        private System.Windows.Forms.CheckBox chkDisableIntroMovie;
        private System.Windows.Forms.GroupBox grpMenuMusic;
        private System.Windows.Forms.RadioButton radioBtnMusicStandardTheme;
        private System.Windows.Forms.RadioButton radioBtnMusicMedModTheme;
        private System.Windows.Forms.GroupBox grpExeVersion;
        private System.Windows.Forms.RadioButton radioBtn1719Exe;
        private System.Windows.Forms.RadioButton radioBtnStandardExe;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblStatus;
    }
}
