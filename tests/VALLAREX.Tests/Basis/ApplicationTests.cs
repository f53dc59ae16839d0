/*
 * Checks the basis services: application facts and data path, registry access in the user hive,
 * the version check of the data folder, notice between StaticInstance objects and the recursive
 * search of controls. Tests that write to the registry or the data folder remove or renew what
 * they wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    [Collection("basis")]
    public class ApplicationTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Prepare runs before every test.
        /// </summary>
        public ApplicationTests()
        {
            BasisMachine.Prepare();
        }

        [Fact]
        public void ApplicationFactsAreGathered()
        {
            var info = new CApplicationInformation();

            Assert.True(info._ApplicationDataIsValid);
            // The GUID is compared in its Guid.ToString form, lowercase with hyphens, not as the
            // attribute's raw text.
            Assert.Equal(new Guid(typeof(CApplicationInformation).Assembly.GetCustomAttribute<GuidAttribute>().Value).ToString(), info.ApplicationGUID);
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), info.ApplicationCompanyName, "BRAROLIA"),
                         info.ApplicationBasicPath);
        }

        [Fact]
        public void RegistryValuesAreSetReadAndDeleted()
        {
            var registry = new RegistryAccessClass();
            const string key = "BasisTests";
            try
            {
                // With the fourth argument false, the call returns false.
                Assert.False(registry.SetRegistrySValue("x", "Mail", key, false, RegistryKeyBase.User));
                Assert.True(registry.SetRegistrySValue(" user@example.org ", "Mail", key, true, RegistryKeyBase.User));
                Assert.True(registry.SetRegistryIValue(42, "Count", key, true, RegistryKeyBase.User));

                // The value was written with spaces around it and is read back trimmed.
                Assert.Equal("user@example.org", registry.GetRegistrySValue("Mail", key, RegistryKeyBase.User));
                Assert.Equal(42, registry.GetRegistryIValue("Count", key, RegistryKeyBase.User));

                Assert.True(registry.DeleteValue("Mail", key, RegistryKeyBase.User));
                // Once a value is deleted, reading it gives Constants.strError rather than null.
                Assert.Equal(Constants.strError, registry.GetRegistrySValue("Mail", key, RegistryKeyBase.User));
            }
            finally
            {
                // The whole test key is removed even if an assertion failed before.
                registry.DeleteSubKeyTree(key, RegistryKeyBase.User);
            }
        }

        [Fact]
        public void VersionCheckRenewsTheDataFolderOfAnotherVersion()
        {
            var info = new CApplicationInformation();
            string folder = info.ApplicationBasicPath;
            Directory.CreateDirectory(folder);
            string stale = Path.Combine(folder, "stale.txt");
            File.WriteAllText(stale, "from 1.0");
            File.WriteAllText(Path.Combine(folder, "AppVersioning.Xml"),
                "<Versioning><Group Name='Project'><Setting Name='ApplicationVersion'><Value>1.0</Value></Setting></Group></Versioning>");

            // Constructing VersionControl alone runs the check: the folder recorded as version 1.0
            // loses its old files, and AppVersioning.Xml is written again with the current
            // version.
            new VersionControl();

            Assert.False(File.Exists(stale));
            XElement version = XDocument.Load(Path.Combine(folder, "AppVersioning.Xml")).Descendants("Setting")
                                        .Single(s => (string)s.Attribute("Name") == "ApplicationVersion");
            Assert.Equal(info.ApplicationVersion, version.Element("Value").Value);

            // a later instance renews the folder, also when it is gone
            Directory.Delete(folder, true);
            // ResetApplicationDataPath rebuilds the folder and its version file even after the
            // folder has been deleted.
            new VersionControl().ResetApplicationDataPath();
            Assert.True(File.Exists(Path.Combine(folder, "AppVersioning.Xml")));
        }

        [Fact]
        public void OnlyEarlierInstancesOfTheSameNameAreToldOfALaterOne()
        {
            // The GUID gives a name that no other test or run shares, so no outside instance can
            // receive the notice.
            string name = "basis-" + Guid.NewGuid();
            var first = new StaticInstance();
            var second = new StaticInstance();
            var other = new StaticInstance();
            var told = new List<string>();
            first.ChangedEvent += (s, e) => told.Add("first:" + e.ID);
            second.ChangedEvent += (s, e) => told.Add("second:" + e.ID);
            other.ChangedEvent += (s, e) => told.Add("other:" + e.ID);

            first.SetMyInstance(name);
            other.SetMyInstance(name + "-other");
            second.SetMyInstance(name);

            // Only the first instance is told, with ID 2 for the second one; the instance with the
            // other name is not told, and the second is not told of itself.
            Assert.Equal(new[] { "first:2" }, told);
        }

        [Fact]
        public void AllNestedControlsAreFoundParentsFirst()
        {
            var form = new Form();
            var group = new GroupBox { Name = "group" };
            group.Controls.Add(new TextBox { Name = "text" });
            form.Controls.Add(group);
            form.Controls.Add(new Button { Name = "button" });

            List<Control> controls = ApplicationToolBox.GetAllControls(form.Controls);

            // The search goes depth first with parents first: the group, then its text box, and
            // only then the button.
            Assert.Equal(new[] { "group", "text", "button" }, controls.Select(c => c.Name));
        }
    }
}
