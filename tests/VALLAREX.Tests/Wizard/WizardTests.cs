/*
 * Drives the FormWizard dialog through reflection. Each test opens the form after clearing the
 * cached settings and security objects, reads or sets its private controls, and invokes its
 * private key handlers. The checks cover the language list built from the language folder, the
 * mail and code kept in the current user's registry, the level label, and the language saved by
 * the first button. The constructor saves the two registry values and Dispose writes them back,
 * restores the settings files and clears the caches, so each test leaves the machine as it found
 * it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.Tests.Basis;
using VALLAREX_Wizard;
using Xunit;

namespace VALLAREX.Tests.Wizard
{
    [Collection("basis")]
    public class WizardTests : IDisposable
    {
        private readonly SettingsFiles machineFiles = new SettingsFiles();
        /// <summary>
        /// Holds Mail and KeyCode in that order, matching the names array in Dispose; an entry is
        /// null when the value was absent.
        /// </summary>
        private readonly object[] storedSecurity = new object[2];

        public WizardTests()
        {
            // CreateSubKey opens the key or creates it, so reading works where it never existed.
            // GetValue returns null for a missing value.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SecurityKey))
            {
                storedSecurity[0] = key.GetValue("Mail");
                storedSecurity[1] = key.GetValue("KeyCode");
            }
        }

        /// <summary>
        /// Puts back the settings files and the stored mail address and access code.
        /// </summary>
        public void Dispose()
        {
            machineFiles.Dispose();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SecurityKey))
            {
                string[] names = { "Mail", "KeyCode" };
                for (int i = 0; i < names.Length; i++)
                {
                    // A value that did not exist before the test is deleted; false stops
                    // DeleteValue throwing when the value is already gone.
                    if (storedSecurity[i] == null) key.DeleteValue(names[i], false);
                    else key.SetValue(names[i], storedSecurity[i]);
                }
            }
            // Clearing the caches last keeps the next test from seeing settings or security loaded
            // from this test's values.
            NewProcess();
        }

        private const string SecurityKey = @"Software\Zenririx\BRAROLIA\SecurityArea";

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name. A renamed field makes GetField return null,
            // and the test then fails with NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // Invokes a private instance method with the given arguments, so event handlers run
            // without real input.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// A new start of a program: the settings and the security are read again.
        /// </summary>
        private static void NewProcess()
        {
            BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(Settings).GetField("MySettings", statics).SetValue(null, null);
            typeof(VALLAREX.BasisApplicationLayer.Security.Security).GetField("objSecurity", statics).SetValue(null, null);
        }

        private static FormWizard Open()
        {
            // Clearing the caches first lets the wizard see the files and registry values that the
            // test set up just before.
            NewProcess();
            FormWizard wizard = new FormWizard();
            wizard.Show();
            // Show raises the form's Load event. DoEvents then handles queued window messages so
            // the controls are filled before the test reads them.
            Application.DoEvents();
            return wizard;
        }

        [Fact]
        public void OpensWithTheInstalledLanguagesAndTheStoredMailCodeAndLevel()
        {
            BasisMachine.Prepare();
            string cache = Path.Combine(BasisMachine.SettingsFolder, "IFMConfiguration.xml");
            // A file at the configuration cache path; the first assert expects opening the wizard
            // to delete it.
            File.WriteAllText(cache, "<cache/>");
            // The trailing separator is needed because the ini names are appended to this path by
            // plain concatenation.
            string languages = Path.Combine(Path.GetTempPath(), "wizard_lang_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(languages);
            File.WriteAllText(languages + "general_it.ini", "");
            File.WriteAllText(languages + "general_cz.ini", "");
            // The caches are cleared so the Settings object below starts from the prepared files
            // before the language path is saved.
            NewProcess();
            Settings settings = new Settings();
            settings.AllSettings.PathsAndFilesSets.PathLanguageFiles = languages;
            settings.SaveSettings();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SecurityKey))
            {
                key.SetValue("Mail", "someone@example.com");
                key.SetValue("KeyCode", "123456");
            }

            using (FormWizard wizard = Open())
            {
                Assert.False(File.Exists(cache));
                ComboBox box = Field<ComboBox>(wizard, "comboBoxLanguage");
                // English and German appear with no ini file for them; Italian and Czech come from
                // the two general_*.ini files, in this order.
                Assert.Equal(new object[] { LanguageCodesControl.english, LanguageCodesControl.german, LanguageCodesControl.italian, LanguageCodesControl.czech },
                    new System.Collections.ArrayList(box.Items).ToArray());
                Assert.Equal("someone@example.com", Field<TextBox>(wizard, "customTextBoxMail").Text);
                Assert.Equal("123456", Field<MaskedTextBox>(wizard, "textBoxSecCode").Text);
                Assert.Equal("Customer", Field<Label>(wizard, "customLabelYourLevel").Text);
            }
            Directory.Delete(languages, true);
        }

        [Fact]
        public void TypedMailAndCodeAreStoredAndAWrongCodeGivesCustomer()
        {
            BasisMachine.Prepare();
            using (FormWizard wizard = Open())
            {
                Field<TextBox>(wizard, "customTextBoxMail").Text = "typed@example.com";
                // Setting Text raises no KeyUp, so the handler that stores the mail is called
                // directly with a null sender.
                Call(wizard, "customTextBoxMail_KeyUp", null, new KeyEventArgs(Keys.M));
                Field<MaskedTextBox>(wizard, "textBoxSecCode").Text = "000000";
                Call(wizard, "textBoxSecCode_KeyUp", null, new KeyEventArgs(Keys.D0));

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SecurityKey))
                {
                    Assert.Equal("typed@example.com", key.GetValue("Mail"));
                    Assert.Equal("000000", key.GetValue("KeyCode"));
                }
                // The code 000000 is stored as typed, yet it only gives the Customer level.
                Assert.Equal("Customer", Field<Label>(wizard, "customLabelYourLevel").Text);
            }
        }

        [Fact]
        public void OkSavesTheChosenLanguageForTheNextStartAndCloses()
        {
            BasisMachine.Prepare();
            // There is no using block because the click is expected to dispose the form, which the
            // next assert checks.
            FormWizard wizard = Open();
            Field<ComboBox>(wizard, "comboBoxLanguage").SelectedItem = LanguageCodesControl.german;
            Field<Button>(wizard, "button1").PerformClick();
            Assert.True(wizard.IsDisposed);

            // A fresh Settings created after clearing the cache shows the choice was saved, not
            // just held in memory.
            NewProcess();
            Assert.Equal(LanguageCodesControl.german, new Settings().AllSettings.ApplicationSets.ActualControlLanguage);
        }
    }
}
