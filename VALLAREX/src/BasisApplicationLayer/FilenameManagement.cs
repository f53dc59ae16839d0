/*
 * Builds the full paths of the language-dependent XML files once, from the shared settings, and
 * hands them out through read-only properties. The constructor loads a Settings instance and takes
 * the language-file directory and the current control language from it. It combines them into
 * names of the form Prefix_language.xml, except that the event file lives in the event INI
 * directory. These paths are fixed when the instance is created, so a later language change needs
 * a new instance. PathHelpSystem is instead built on each read, and CheckFile turns such a file
 * URL back into a plain path before testing it.
 */
using System;
using System.IO;

namespace VALLAREX.BasisApplicationLayer
{
    public class FilenameManagement
    {
        #region Variables

        /// <summary>
        /// Kept after construction because PathHelpSystem reads the description directory and the
        /// language from it on every call.
        /// </summary>
        private Settings.Settings objSettings = null;

        private string strPathReporter;

        private string strPathBrowserXML;
        private string strPathSearchXML;
        private string strPathServiceDataXML;

        private string strPathReporterRuntime;

        private string strPathSettingXML;
        private string strPathEOLXML;
        private string strPathE200_EventXML;

        #endregion

        #region Constructor

        public FilenameManagement()
        {
            if (objSettings == null)
            {
                //Load Pathes
                objSettings = new Settings.Settings();

                // The enum member name becomes the file suffix, so with the language set to german
                // this gives Reporter_german.xml inside PathLanguageFiles.
                strPathReporter = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "Reporter_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");

                strPathBrowserXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "Browser_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
                strPathSearchXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "Search_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
                strPathSettingXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "Settings_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
                strPathServiceDataXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "ServiceData_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");

                // Only german gets its own runtime file name; every other language, english
                // included, resolves to BDaxels_english.xml.
                if (objSettings.AllSettings.ApplicationSets.ActualControlLanguage == LanguageCodesControl.german)
                    strPathReporterRuntime = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "BDaxels_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
                else
                    strPathReporterRuntime = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "BDaxels_" + LanguageCodesControl.english.ToString() + ".xml");

                strPathEOLXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles, "EOL_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
                // Unlike the other paths, this one is rooted in PathEventINIFiles rather than in
                // the language-file directory.
                strPathE200_EventXML = System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathEventINIFiles, "diwa3_event_" + objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + ".xml");
            }
        }

        #endregion

        #region Properties

        public string FilenameE200EventXML
        {
            get
            {
                return this.strPathE200_EventXML;
            }
        }

        public string FilenameServiceDataXML
        {
            get
            {
                return this.strPathServiceDataXML;
            }
        }

        public string FilenameSearchXML
        {
            get
            {
                return this.strPathSearchXML;
            }
        }

        public string FilenameSettingXML
        {
            get
            {
                return this.strPathSettingXML;
            }
        }

        public string FilenameBrowserXML
        {
            get
            {
                return this.strPathBrowserXML;
            }
        }

        public string FilenameEOLXML
        {
            get
            {
                return this.strPathEOLXML;
            }
        }

        public string FilenameReporterXML
        {
            get
            {
                return this.strPathReporter;
            }
        }

        public string FilenameReporterRuntimeXML
        {
            get
            {
                return this.strPathReporterRuntime;
            }
        }

        public string PathHelpSystem
        {
            get
            {
                return "file:////" + System.IO.Path.Combine(objSettings.AllSettings.PathsAndFilesSets.PathDescFiles, objSettings.AllSettings.ApplicationSets.ActualControlLanguage.ToString() + "\\ProgHelp\\");
            }
        }

        #endregion

        public bool CheckFile(string filename)
        {
            filename = filename.Replace("file:////", "  ");
            filename = filename.Trim();

            return File.Exists(filename);
        }
    }
}
