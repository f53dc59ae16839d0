/*
 * Checks that changed settings survive a save and reload, that reset restores defaults, and that
 * loading from a chosen file replaces the configuration unless that file cannot be parsed. Reload
 * discards the configuration shared by Settings instances so the next one reads the files again,
 * which lets each assertion see what reached disk rather than what is still in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Xsl;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.AdaptionData;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    /// <summary>
    /// Same collection as the other basis tests, so these configuration changes never run alongside
    /// them.
    /// </summary>
    [Collection("basis")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh class instance per test and calls Dispose after it, so this object
        /// lives for exactly one test.
        /// </summary>
        private readonly SettingsFiles machineFiles = new SettingsFiles();

        public void Dispose()
        {
            machineFiles.Dispose();
        }

        private static Settings Reload()
        {
            // A null configuration makes the next Settings load the files again.
            new Settings().AllSettings = null;
            return new Settings();
        }

        [Fact]
        public void ChangedSettingsAreSavedToTheirFilesAndReloaded()
        {
            Settings settings = Reload();
            try
            {
                // After a load each of the four configuration files is expected in the settings
                // folder; the file name serves as the failure message.
                foreach (string name in new[] { "GeneralDiagnosticConfiguration.xml", "AdaptionDiagnosticConfiguration.xml",
                                                "AdaptionHybridDiagnosticConfiguration.xml", "ClassificationDiagnosticConfiguration.xml" })
                    Assert.True(File.Exists(Path.Combine(BasisMachine.SettingsFolder, name)), name);

                settings.AllSettings.ApplicationSets.ActualControlLanguage = LanguageCodesControl.french;
                settings.AllSettings.PathsAndFilesSets.PathEOLDefinition = "/data/eol/";
                settings.AllSettings.DIWAHybridAdaptionSets.LimitBrakePRError = 12.5;
                // One save writes all three changes; the reload below would still see the old
                // values if any of them were not written.
                settings.SaveSettings();
                // the stylesheet the settings files name for the browser view is well-formed XSLT
                new XslCompiledTransform().Load(Path.Combine(BasisMachine.SettingsFolder, "GeneralDiagnosticConfiguration.xsl"));

                ZenririxDiagnosticToolsSetting reloaded = Reload().AllSettings;
                Assert.Equal(LanguageCodesControl.french, reloaded.ApplicationSets.ActualControlLanguage);
                Assert.Equal("/data/eol/", reloaded.PathsAndFilesSets.PathEOLDefinition);
                Assert.Equal(12.5, reloaded.DIWAHybridAdaptionSets.LimitBrakePRError);
            }
            finally
            {
                // In finally so the configuration returns to defaults even when an assert fails,
                // and later tests in the collection do not start from these changed values.
                settings.Reset();
            }

            // Read through Reload, so the defaults must have reached the files and not just
            // memory: English and the BasicLimits brake value.
            ZenririxDiagnosticToolsSetting reset = Reload().AllSettings;
            Assert.Equal(LanguageCodesControl.english, reset.ApplicationSets.ActualControlLanguage);
            Assert.Equal(BasicLimits.LimitDIWABrakePRError, reset.DIWAHybridAdaptionSets.LimitBrakePRError);
        }

        [Fact]
        public void LoadSettingsFromAFileReplacesTheConfigurationAndAnUnreadableFileKeepsIt()
        {
            Settings settings = Reload();
            string file = BasisMachine.TempFile(".xml");
            try
            {
                settings.AllSettings.EOLSets.EOLShowByte = true;
                settings.SaveSettings(file);
                settings.AllSettings.EOLSets.EOLShowByte = false;

                // Loading the saved copy brings back true, so LoadSettings replaces the in-memory
                // value.
                settings.LoadSettings(file);
                Assert.True(settings.AllSettings.EOLSets.EOLShowByte);

                File.WriteAllText(file, "<broken");
                settings.AllSettings.ReportingSets.RuntimeDataShowValueRaw = true;
                // The flag set just before survives, so a load that fails to parse leaves the
                // configuration as it was instead of falling back to the file's or default values.
                settings.LoadSettings(file);
                Assert.True(settings.AllSettings.ReportingSets.RuntimeDataShowValueRaw);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
