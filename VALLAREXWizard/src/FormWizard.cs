/*
 * Lets the user pick a control language and enter a mail address and a six-digit access code, and
 * shows the user level that results. On load it deletes a cached XML configuration file, creates
 * the settings and security objects, fills the language list from the language files it finds, and
 * shows the stored mail, code and level. Each key release in the mail or code box writes that text
 * into the security object and refreshes the level label. The OK button stores the chosen
 * language, saves the settings and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace VALLAREX_Wizard
{
    public partial class FormWizard : System.Windows.Forms.Form
    {
        public FormWizard()
        {
            InitializeComponent();
        }

        private void FormWizard_Load(object sender, EventArgs e)
        {
            // Try to remove cache xml configurations of VALLAREX application
            string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZenririxDiagnosticTools/IFMConfiguration.xml");
            // File.Delete does not fail when the file is absent, but other errors, such as a
            // missing folder or denied access, are caught and ignored so that the wizard still
            // opens.
            try
            {
                File.Delete(folderPath);
            }
            catch (Exception)
            {

            }

            // These objects must exist before the next steps: the language check reads
            // objSettings, and the boxes and both KeyUp handlers read objSecurity.
            objSettings = new VALLAREX.BasisApplicationLayer.Settings.Settings();
            objSecurity = new VALLAREX.BasisApplicationLayer.Security.Security();

            // Set language combobox
            comboBoxLanguage.DataSource = CheckInstalledControlLanguages();
            // Index 0 is always english, because the list starts with english and then german, so
            // nothing is left unselected.
            comboBoxLanguage.SelectedIndex = 0;

            // Initialise Security Boxes
            textBoxSecCode.Text = objSecurity.AllSecurity.UserSecurityCode;
            // Setting Text here does not raise KeyUp, so nothing is written back into objSecurity
            // until the user types.
            customTextBoxMail.Text = objSecurity.AllSecurity.UserMailAdr;
            customLabelYourLevel.Text = objSecurity.AllSecurity.UserLevel.ToString();
        }



        /// <summary>
        /// Builds the language list from english and german plus each language whose general_xx.ini
        /// file exists, in a fixed order. For example, if only general_fr.ini and general_pl.ini
        /// are present, the result is english, german, french, polish.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.LanguageCodesControl[] CheckInstalledControlLanguages()
        {
            try
            {
                // read path of the language files from the application settings
                string pathLanguageFiles = objSettings.AllSettings.PathsAndFilesSets.PathLanguageFiles;

                // Create a list with language items
                List<VALLAREX.BasisApplicationLayer.LanguageCodesControl> languageCodes = new List<VALLAREX.BasisApplicationLayer.LanguageCodesControl>();
                languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.english);          // always available
                languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.german);           // always available

                // The file name is appended to the stored path without a separator, so the path
                // must already end with one for the file to be found inside that folder.
                if (File.Exists(pathLanguageFiles + "general_it.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.italian);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.italian)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_es.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.spanish);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.spanish)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_fr.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.french);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.french)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_ru.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.russian);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.russian)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_pl.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.polish);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.polish)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_tr.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.turkish);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.turkish)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                if (File.Exists(pathLanguageFiles + "general_cz.ini"))
                {
                    languageCodes.Add(VALLAREX.BasisApplicationLayer.LanguageCodesControl.czech);

                    if (ActualLanguageControl == VALLAREX.BasisApplicationLayer.LanguageCodesControl.czech)
                    {
                        ActualLanguageControl = VALLAREX.BasisApplicationLayer.LanguageCodesControl.english;
                    }
                }

                return languageCodes.ToArray();
            }
            catch
            {
                // If any step throws, such as reading the settings, the method returns null
                // instead of a partial list.
                return null;
            }
        }


        #region Get values from textboxes

        private VALLAREX.BasisApplicationLayer.Security.Security objSecurity;
        private VALLAREX.BasisApplicationLayer.LanguageCodesControl ActualLanguageControl;

        /// <summary>
        /// The level label is read again after each key release, so it shows whatever level the
        /// security object reports once the new address is stored.
        /// </summary>
        private void customTextBoxMail_KeyUp(object sender, KeyEventArgs e)
        {
            objSecurity.AllSecurity.UserMailAdr = customTextBoxMail.Text;
            customLabelYourLevel.Text = objSecurity.AllSecurity.UserLevel.ToString();
        }

        /// <summary>
        /// With the mask ###### the box accepts at most six digits, and Text leaves out the '*'
        /// prompt characters, so a partly filled code is stored as its shorter digit string.
        /// </summary>
        private void textBoxSecCode_KeyUp(object sender, KeyEventArgs e)
        {
            objSecurity.AllSecurity.UserSecurityCode = textBoxSecCode.Text;
            customLabelYourLevel.Text = objSecurity.AllSecurity.UserLevel.ToString();
        }

        #endregion


        #region Save Buttons

        /// <summary>
        /// Created in FormWizard_Load, read by the language check and saved by the OK button.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.Settings.Settings objSettings;

        private void button1_Click(object sender, EventArgs e)
        {
            // Save control language
            objSettings.AllSettings.ApplicationSets.ActualControlLanguage = (VALLAREX.BasisApplicationLayer.LanguageCodesControl)comboBoxLanguage.SelectedItem;
            objSettings.SaveSettings();

            // This is the form that Program runs, so closing it ends Application.Run and the
            // program.
            this.Close();
        }

        #endregion
    }
}
