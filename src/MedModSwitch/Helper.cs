/*
 * Holds the launcher's settings in memory and moves them between XML files under the startup
 * folder's AW2Launcher subfolder, the game folder and external tools. ReadVersionXML and
 * ReadSettingsXMLConfig fill the properties from version.xml and config.xml.
 * WriteSettingsToXMLConfig saves them back, creating a default config.xml first when none exists.
 * AddFilesToPFF and SaveMenuMusicToBikFile run pack.exe and binkmix.exe hidden, while NvidiaLogo
 * and IntroMovie switch intro videos on or off by renaming them. medModSwitchPath is set only by
 * the two read methods, so unless one of them has run, it is empty and pack.exe is looked up
 * relative to the current directory.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace MedModSwitch
{
    class Helper
    {
        string version = "";
        string aw2Version = "";
        bool medModEnabled = false;
        bool dedicatedServer = false;
        /// <summary>
        /// Folder path ending in a backslash, StartupPath + "\AW2Launcher\", once a read method has
        /// set it.
        /// </summary>
        string medModSwitchPath = "";
        string menuMusic = "";
        string exeVersion = "";
        bool disableNvidiaLogo = false;
        bool disableIntroMovie = false;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Aw2Version
        {
            get { return aw2Version; }
            set { aw2Version = value; }
        }

        public bool MedModEnabled
        {
            get { return medModEnabled; }
            set { medModEnabled = value; }
        }

        public string MenuMusic
        {
            get { return menuMusic; }
            set { menuMusic = value; }
        }

        public bool DedicatedServer
        {
            get { return dedicatedServer; }
            set { dedicatedServer = value; }
        }

        public string ExeVersion
        {
            get { return exeVersion; }
            set { exeVersion = value; }
        }

        public bool DisableNvidiaLogo
        {
            get { return disableNvidiaLogo; }
            set { disableNvidiaLogo = value; }
        }

        public bool DisableIntroMovie
        {
            get { return disableIntroMovie; }
            set { disableIntroMovie = value; }
        }

        public void CheckForUpdate()
        {
            
        }
        
        /// <summary>
        /// Sets medModSwitchPath and, if version.xml exists, copies the root element's
        /// LauncherVersion and AW2version attributes into Version and Aw2Version; with no file,
        /// both keep their earlier values.
        /// </summary>
        public void ReadVersionXML()
        {
            medModSwitchPath = Application.StartupPath + @"\AW2Launcher\";
            string filename = medModSwitchPath + "version.xml";

            XmlDocument xmldoc = new XmlDocument();

            if (File.Exists(filename) == true)
            {
                xmldoc.Load(filename);

                XmlNode xmlnode = xmldoc.DocumentElement;

                // Both attributes must be present on the root element; reading .Value of a missing
                // one throws, and nothing in this method catches it.
                string strVersion = xmlnode.Attributes["LauncherVersion"].Value.ToString();
                if (strVersion != null)
                    Version = strVersion;

                string strAw2Version = xmlnode.Attributes["AW2version"].Value.ToString();
                if (strAw2Version != null)
                    Aw2Version = strAw2Version;
            }
        }

        /// <summary>
        /// Uses the same path handling as ReadVersionXML and reads six attributes from config.xml's
        /// root element; a missing file leaves every property unchanged.
        /// </summary>
        public void ReadSettingsXMLConfig()
        {
            medModSwitchPath = Application.StartupPath + @"\AW2Launcher\";
            string filename = medModSwitchPath + "config.xml";

            XmlDocument xmldoc = new XmlDocument();

            if (File.Exists(filename) == true)
            {
                xmldoc.Load(filename);

                XmlNode xmlnode = xmldoc.DocumentElement;

                // Convert.ToBoolean accepts "True" or "False" in any case, which matches what
                // WriteSettingsToXMLConfig stores through bool.ToString; any other text throws
                // FormatException.
                string strMedMod = xmlnode.Attributes["MedMod"].Value.ToString();
                if (strMedMod != null)
                    MedModEnabled = Convert.ToBoolean(strMedMod);

                string strMenuMusic = xmlnode.Attributes["MenuMusic"].Value.ToString();
                if (strMenuMusic != null)
                    MenuMusic = strMenuMusic;

                string strDedicatedServer = xmlnode.Attributes["DedicatedServer"].Value.ToString();
                if (strDedicatedServer != null)
                    DedicatedServer = Convert.ToBoolean(strDedicatedServer);
 
                string strExeVersion = xmlnode.Attributes["ExeVersion"].Value.ToString();
                if (strExeVersion != null)
                    ExeVersion = strExeVersion;

                string strDisableNvidiaLogo = xmlnode.Attributes["DisableNvidiaLogo"].Value.ToString();
                if (strDisableNvidiaLogo != null)
                    DisableNvidiaLogo = Convert.ToBoolean(strDisableNvidiaLogo);

                string strDisableIntroMovie = xmlnode.Attributes["DisableIntroMovie"].Value.ToString();
                if (strDisableIntroMovie != null)
                    DisableIntroMovie = Convert.ToBoolean(strDisableIntroMovie);
            }
        }
        
        /// <summary>
        /// Builds the path directly rather than from medModSwitchPath, so saving works without a
        /// prior read.
        /// </summary>
        public void WriteSettingsToXMLConfig()
        {
            string filename = Application.StartupPath + @"\AW2Launcher\config.xml";

            try
            {
                XmlDocument xmldoc = new XmlDocument();
                try
                {
                    // A missing file is replaced by CreateXMLFile's defaults and loaded again, so
                    // the attributes set below exist; other load errors go to the outer catch.
                    xmldoc.Load(filename);
                }
                catch(FileNotFoundException)
                {
                    CreateXMLFile(filename);
                    xmldoc.Load(filename);
                }
                
                if (File.Exists(filename) == true)
                {
                    XmlNode xmlnode = xmldoc.DocumentElement;

                    // Only existing attributes are overwritten, so the root element and its
                    // Version attribute are kept as they were.
                    xmlnode.Attributes["MedMod"].Value = MedModEnabled.ToString();
                    xmlnode.Attributes["MenuMusic"].Value = MenuMusic;
                    xmlnode.Attributes["DedicatedServer"].Value = DedicatedServer.ToString();
                    xmlnode.Attributes["ExeVersion"].Value = ExeVersion;
                    xmlnode.Attributes["DisableNvidiaLogo"].Value = DisableNvidiaLogo.ToString();
                    xmlnode.Attributes["DisableIntroMovie"].Value = DisableIntroMovie.ToString();

                    xmldoc.Save(filename);
                }
            }
            catch(Exception exc)
            {
                // Any failure, including a missing folder or attribute, is shown as the full
                // exception text, and the method then returns normally.
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Writes a Configuration root element holding Version="1.0" plus all six attributes that
        /// the read and write methods use. The booleans start as "False", and the two text settings
        /// get fixed default names. Any existing file at that path is overwritten.
        /// </summary>
        public void CreateXMLFile(string strFilename)
        {
            XmlTextWriter xmlwriter = new XmlTextWriter(strFilename, System.Text.Encoding.UTF8);
            xmlwriter.Formatting = Formatting.Indented;
            xmlwriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            xmlwriter.WriteStartElement("Configuration");
            xmlwriter.WriteAttributeString("Version", "1.0");
            xmlwriter.WriteAttributeString("MedMod", "False");
            xmlwriter.WriteAttributeString("MenuMusic", "radioBtnMusicStandardTheme");
            xmlwriter.WriteAttributeString("DedicatedServer", "False");
            xmlwriter.WriteAttributeString("ExeVersion", "radioBtn1719Exe");
            xmlwriter.WriteAttributeString("DisableNvidiaLogo", "False");
            xmlwriter.WriteAttributeString("DisableIntroMovie", "False");
            xmlwriter.Close();
        }

        /// <summary>
        /// Returns true at the first running process whose name contains "JointOps", "Nile" or
        /// "med" anywhere. The match is case-sensitive, so a process named "medmod" matches but one
        /// named "MedMod" does not.
        /// </summary>
        public bool AreProcessesRunning()
        {
            // the game must be closed too
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
            foreach(System.Diagnostics.Process proc in procs)
            {
                if(proc.ProcessName.IndexOf("JointOps") != -1 || proc.ProcessName.IndexOf("Nile") != -1 ||
                    proc.ProcessName.IndexOf("med") != -1)
                {
                    return true;
                }
            }
            return false;
        }

        public bool AddFilesToPFF()
        {
            /*
             * Only one of the medmod and aw2 folders is packed at a time.
             * The medmod folder in AW2Launcher is packed into localres.pff if medmod is wanted,
             * otherwise the aw2 (standard) folder, with the following command: localres.pff "medmod\*.*"
              -> or "aw2\*.*"
             */
            if (File.Exists(medModSwitchPath + "pack.exe") == true)
            {
                // The archive path comes from the current directory, whereas the tool and the
                // source folders come from medModSwitchPath.
                string strPFFFile = Directory.GetCurrentDirectory() + "\\localres.pff";
                if (File.Exists(strPFFFile) == true)
                {
                    // Packing starts only when pack.exe, localres.pff and both the medmod and aw2
                    // folders exist; a missing archive or folder returns false without a message.
                    if (Directory.Exists(medModSwitchPath + "medmod") == true && Directory.Exists(medModSwitchPath + "aw2") == true)
                    {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                        startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        startInfo.FileName = medModSwitchPath + "pack.exe";

                        string args = "";
                        if (MedModEnabled == true)
                            args += "medmod\\*.*\" /force";
                        else
                            args += "aw2\\*.*\" /force";

                        // With MedModEnabled true this yields "<cwd>\localres.pff"
                        // +"<startup>\AW2Launcher\medmod\*.*" /force, where the quote opened
                        // before medModSwitchPath is closed by the one at the start of args.
                        startInfo.Arguments = "\"" + strPFFFile + "\" +\"" + medModSwitchPath + args;
                        // pack.exe is started without waiting, so true means the tool was
                        // launched, not that packing finished.
                        System.Diagnostics.Process.Start(startInfo);
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Missing pack.exe file in: " + medModSwitchPath + "pack.exe. Unable to save settings.");
            }
            return false;
        }

        /// <summary>
        /// Reports its result as text rather than throwing: "Done!", an exception's text, or a
        /// not-found message when the music file is absent.
        /// </summary>
        public string SaveMenuMusicToBikFile(string musicFilePath)
        {
            if (File.Exists(musicFilePath) == true)
            {
                try
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                    startInfo.WorkingDirectory = Application.StartupPath + @"\AW2Launcher\menu music";
                    startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    startInfo.FileName = startInfo.WorkingDirectory + @"\binkmix.exe";

                    // main.bik in the startup folder appears both first and last, with the quoted
                    // music file between them, followed by the flags /I1 /O /#; quoting lets the
                    // paths contain spaces.
                    startInfo.Arguments = "\"" + Application.StartupPath + @"\main.bik"" """ + musicFilePath + @""" """ + Application.StartupPath + @"\main.bik"" /I1 /O /#";

                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo = startInfo;
                    process.Start();
                    // Blocks the calling thread until binkmix exits; any exception from starting
                    // or from either wait is caught below and returned as text.
                    process.WaitForInputIdle();
                    process.WaitForExit();
                    return "Done!";
                }
                catch (Exception exc)
                {
                    return exc.ToString();
                }
            }
            return "Music file could not be found!";
        }

        /// <summary>
        /// true renames prolog.bik to prolog_disabled.bik, and false renames it back. If the source
        /// name is absent, nothing happens, so repeating a setting does nothing. File.Move throws
        /// IOException if the target name already exists, and that exception is not caught here.
        /// </summary>
        public void NvidiaLogo(bool setting)
        {
            // file being prolog.bik

            if (setting == true)
            {
                string strFile = Application.StartupPath + @"\prolog.bik";
                if (File.Exists(strFile) == true)
                {
                    string newstrFile = Application.StartupPath + @"\prolog_disabled.bik";
                    File.Move(strFile, newstrFile);
                }
            }
            else
            {
                string strFile = Application.StartupPath + @"\prolog_disabled.bik";
                if (File.Exists(strFile) == true)
                {
                    string newstrFile = Application.StartupPath + @"\prolog.bik";
                    File.Move(strFile, newstrFile);
                }
            }
        }

        /// <summary>
        /// Uses the same rename toggle as NvidiaLogo, applied to Intro.bik and Intro_disabled.bik.
        /// </summary>
        public void IntroMovie(bool setting)
        {
            // file being Intro.bik

            if (setting == true)
            {
                string strFile = Application.StartupPath + @"\Intro.bik";
                if (File.Exists(strFile) == true)
                {
                    string newstrFile = Application.StartupPath + @"\Intro_disabled.bik";
                    File.Move(strFile, newstrFile);
                }
            }
            else
            {
                string strFile = Application.StartupPath + @"\Intro_disabled.bik";
                if (File.Exists(strFile) == true)
                {
                    string newstrFile = Application.StartupPath + @"\Intro.bik";
                    File.Move(strFile, newstrFile);
                }
            }
        }

    }
}
