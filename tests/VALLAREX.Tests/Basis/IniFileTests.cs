/*
 * Edits an INI file at a temporary path through CIniFileAccess and records its change and save
 * events. A second instance then reads the file back to confirm what was saved, and the file is
 * deleted in finally.
 */
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasisApplicationLayer.IO;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    [Collection("basis")]
    public class IniFileTests
    {
        public IniFileTests()
        {
            BasisMachine.Prepare();
        }

        [Fact]
        public void SectionsAndKeysAreChangedDeletedAndSavedWithEvents()
        {
            string file = BasisMachine.TempFile(".ini");
            // The content has both 'Name = Old' and 'Count=3', so reading 'Old' shows that spaces
            // around the equals sign are trimmed.
            File.WriteAllText(file, "[General]\nName = Old\nCount=3\n[Obsolete]\nA=1\nB=2\n");
            try
            {
                var ini = new CIniFileAccess(file);
                var changes = new List<IniItem>();
                var saved = new List<string>();
                ini.IniDataChanged += (s, e) => changes.AddRange(e.IniItems);
                ini.IniFileSaved += (s, e) => saved.Add(e.FullPath);

                Assert.Equal("Old", ini.GetValue("General", "Name"));
                Assert.True(ini.SetValue("General", "Name", "New"));
                Assert.True(ini.SetValue("Added", "Key", "1"));
                Assert.True(ini.DeleteValue("General", "Count"));
                Assert.True(ini.DeleteSection("Obsolete"));
                Assert.True(ini.Save());

                // Items arrive in call order, and deleting the Obsolete section reports one
                // Deleted item for each of its keys, A and B, which gives five items in all.
                Assert.Equal(new[] { IniItemState.Modified, IniItemState.New, IniItemState.Deleted, IniItemState.Deleted, IniItemState.Deleted },
                             changes.ConvertAll(i => i.State).ToArray());
                // A Deleted item still carries the value the key had, here Count's 3.
                Assert.Equal("3", changes[2].Value);
                Assert.Contains(Path.GetFullPath(file), saved.ConvertAll(Path.GetFullPath));

                var reread = new CIniFileAccess(file);
                // Obsolete is gone and the added section follows General, so the existing section
                // order is kept on save.
                Assert.Equal(new[] { "General", "Added" }, reread.GetAllSections().ToArray());
                Assert.Equal("New", reread.GetValue("General", "Name"));
                Assert.Equal("1", reread.GetValue("Added", "Key"));
                Assert.Equal("none", reread.GetValue("General", "Count", "none"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
