using System;
using System.Windows.Forms;

namespace MedModSwitch
{
    public partial class Form1 : Form
    {
        Helper helper = new Helper();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            helper.ReadVersionXML();
            helper.ReadSettingsXMLConfig();

            lblVersion.Text = "Launcher version: " + helper.Version;
            lblAw2Version.Text = "Game version: " + helper.Aw2Version;

            chkMedMod.Checked = helper.MedModEnabled;
            chkDedicatedServer.Checked = helper.DedicatedServer;
            chkDisableNvidiaLogo.Checked = helper.DisableNvidiaLogo;
            chkDisableIntroMovie.Checked = helper.DisableIntroMovie;

            // MenuMusic and ExeVersion hold the Name of the checked radio button of their group.
            foreach (RadioButton radioBtn in new RadioButton[] { radioBtnMusicStandardTheme, radioBtnMusicMedModTheme, radioBtn1719Exe, radioBtnStandardExe })
            {
                if (radioBtn.Name == helper.MenuMusic || radioBtn.Name == helper.ExeVersion)
                    radioBtn.Checked = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (helper.AreProcessesRunning() == true)
            {
                lblStatus.Text = "Please close the game first.";
                return;
            }

            helper.MedModEnabled = chkMedMod.Checked;
            helper.DedicatedServer = chkDedicatedServer.Checked;
            helper.DisableNvidiaLogo = chkDisableNvidiaLogo.Checked;
            helper.DisableIntroMovie = chkDisableIntroMovie.Checked;
            helper.MenuMusic = radioBtnMusicMedModTheme.Checked ? radioBtnMusicMedModTheme.Name : radioBtnMusicStandardTheme.Name;
            helper.ExeVersion = radioBtnStandardExe.Checked ? radioBtnStandardExe.Name : radioBtn1719Exe.Name;
            helper.WriteSettingsToXMLConfig();

            if (helper.AddFilesToPFF() == false)
            {
                lblStatus.Text = "Could not pack the mod files into localres.pff.";
                return;
            }

            helper.NvidiaLogo(helper.DisableNvidiaLogo);
            helper.IntroMovie(helper.DisableIntroMovie);

            string musicFile = radioBtnMusicMedModTheme.Checked ? "MedModTheme.wav" : "StandardTheme.wav";
            lblStatus.Text = helper.SaveMenuMusicToBikFile(Application.StartupPath + @"\AW2Launcher\menu music\" + musicFile);
        }
    }
}
