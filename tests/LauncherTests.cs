using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using MedModSwitch;
using Xunit;

// Lays out a game folder in the test output folder (Application.StartupPath and the current
// directory) and drives Form1 as a user does.
public class LauncherTests
{
    static readonly string GameDir = Application.StartupPath;
    static readonly string LauncherDir = Path.Combine(GameDir, "AW2Launcher");
    static readonly string MusicDir = Path.Combine(LauncherDir, "menu music");

    public LauncherTests()
    {
        foreach (string folder in new[] { "medmod", "aw2", "menu music" })
            Directory.CreateDirectory(Path.Combine(LauncherDir, folder));
        File.WriteAllText(Path.Combine(LauncherDir, "medmod", "objects.txt"), "medmod");
        File.WriteAllText(Path.Combine(LauncherDir, "aw2", "objects.txt"), "aw2");
        File.WriteAllText(Path.Combine(MusicDir, "StandardTheme.wav"), "standard");
        File.WriteAllText(Path.Combine(MusicDir, "MedModTheme.wav"), "medmod theme");
        foreach (string video in new[] { "main", "prolog", "Intro" })
        {
            File.Delete(Path.Combine(GameDir, video + "_disabled.bik"));
            File.WriteAllText(Path.Combine(GameDir, video + ".bik"), "video");
        }
        File.Delete(Path.Combine(LauncherDir, "config.xml"));
        File.WriteAllText(Path.Combine(GameDir, "localres.pff"), "");
    }

    static Form1 Open()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    static string Save(Form1 form)
    {
        Find<Button>(form, "btnSave").PerformClick();
        for (int i = 0; i < 300 && PackRunning(); i++)
            Thread.Sleep(100);
        return Find<Label>(form, "lblStatus").Text;
    }

    // Save starts pack.exe without waiting for it; Mono names that process mono-sgen.
    static bool PackRunning()
    {
        foreach (Process process in Process.GetProcesses())
        {
            try
            {
                if (File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains("pack.exe"))
                    return true;
            }
            catch (IOException)
            {
            }
        }
        return false;
    }

    static string PackedObjects()
    {
        using (ZipArchive archive = ZipFile.OpenRead(Path.Combine(GameDir, "localres.pff")))
        using (StreamReader reader = new StreamReader(archive.GetEntry("objects.txt").Open()))
            return reader.ReadToEnd();
    }

    [Fact]
    public void LoadShowsVersionsAndSettings()
    {
        File.WriteAllText(Path.Combine(LauncherDir, "version.xml"), "<Version LauncherVersion=\"2.5\" AW2version=\"3.1\" />");
        File.WriteAllText(Path.Combine(LauncherDir, "config.xml"), "<Configuration Version=\"1.0\" MedMod=\"True\" MenuMusic=\"radioBtnMusicMedModTheme\" DedicatedServer=\"True\" ExeVersion=\"radioBtnStandardExe\" DisableNvidiaLogo=\"False\" DisableIntroMovie=\"True\" />");

        using (Form1 form = Open())
        {
            Assert.EndsWith("2.5", Find<Label>(form, "lblVersion").Text);
            Assert.EndsWith("3.1", Find<Label>(form, "lblAw2Version").Text);
            Assert.True(Find<CheckBox>(form, "chkMedMod").Checked);
            Assert.True(Find<CheckBox>(form, "chkDedicatedServer").Checked);
            Assert.False(Find<CheckBox>(form, "chkDisableNvidiaLogo").Checked);
            Assert.True(Find<CheckBox>(form, "chkDisableIntroMovie").Checked);
            Assert.True(Find<RadioButton>(form, "radioBtnMusicMedModTheme").Checked);
            Assert.True(Find<RadioButton>(form, "radioBtnStandardExe").Checked);
        }
    }

    [Fact]
    public void SaveWritesConfigPacksModAndRenamesVideos()
    {
        using (Form1 form = Open())
        {
            Find<CheckBox>(form, "chkMedMod").Checked = true;
            Find<CheckBox>(form, "chkDisableNvidiaLogo").Checked = true;
            Find<CheckBox>(form, "chkDisableIntroMovie").Checked = true;
            Find<RadioButton>(form, "radioBtnStandardExe").Checked = true;
            Assert.Equal("Done!", Save(form));

            string config = File.ReadAllText(Path.Combine(LauncherDir, "config.xml"));
            Assert.Contains("MedMod=\"True\"", config);
            Assert.Contains("ExeVersion=\"radioBtnStandardExe\"", config);
            Assert.Contains("DisableIntroMovie=\"True\"", config);
            Assert.Equal("medmod", PackedObjects());
            Assert.True(File.Exists(Path.Combine(GameDir, "prolog_disabled.bik")));
            Assert.True(File.Exists(Path.Combine(GameDir, "Intro_disabled.bik")));

            Find<CheckBox>(form, "chkMedMod").Checked = false;
            Find<CheckBox>(form, "chkDisableNvidiaLogo").Checked = false;
            Find<CheckBox>(form, "chkDisableIntroMovie").Checked = false;
            Assert.Equal("Done!", Save(form));

            Assert.Equal("aw2", PackedObjects());
            Assert.True(File.Exists(Path.Combine(GameDir, "prolog.bik")));
            Assert.True(File.Exists(Path.Combine(GameDir, "Intro.bik")));
        }
    }

    [Fact]
    public void SaveMixesChosenThemeIntoMainVideo()
    {
        using (Form1 form = Open())
        {
            Find<RadioButton>(form, "radioBtnMusicMedModTheme").Checked = true;
            Assert.Equal("Done!", Save(form));
        }
        Assert.StartsWith("videomedmod theme", File.ReadAllText(Path.Combine(GameDir, "main.bik")));
    }

    [Fact]
    public void SaveTellsAMissingMusicFile()
    {
        File.Delete(Path.Combine(MusicDir, "StandardTheme.wav"));
        using (Form1 form = Open())
            Assert.Equal("Music file could not be found!", Save(form));
    }

    [Fact]
    public void SaveTellsWhenPackFileOrModFolderIsMissing()
    {
        File.Delete(Path.Combine(GameDir, "localres.pff"));
        using (Form1 form = Open())
            Assert.StartsWith("Could not pack", Save(form));

        File.WriteAllText(Path.Combine(GameDir, "localres.pff"), "");
        Directory.Delete(Path.Combine(LauncherDir, "aw2"), true);
        using (Form1 form = Open())
            Assert.StartsWith("Could not pack", Save(form));
    }

    [Fact]
    public void SaveIsRefusedWhileTheGameRuns()
    {
        string game = Path.Combine(GameDir, "JointOps");
        File.Copy("/bin/sleep", game, true);
        using (Process process = Process.Start(game, "30"))
        using (Form1 form = Open())
        {
            try
            {
                Assert.StartsWith("Please close the game", Save(form));
                Assert.False(File.Exists(Path.Combine(LauncherDir, "config.xml")));
            }
            finally
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
