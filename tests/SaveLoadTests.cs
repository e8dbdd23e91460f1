/*
 * Tests saving the data set to a .sal file and loading it back. TempFile gives a random path in
 * the temp folder and writes the text first when given. Load clicks the Load menu and, through
 * Ui.Modal, types the path into the file dialog, returning the message boxes. A file is accepted
 * only with a matching AppInfo version; a file with no version or another version leaves the
 * default rows in place.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class SaveLoadTests
    {
        private static string TempFile(string text = null)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sal");
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        private static System.Collections.Generic.List<string> Load(MainForm form, string path)
        {
            return Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "loadToolStripMenuItem").PerformClick(),
                null, path);
        }

        [Fact]
        public void SavedSettingsLoadBackIntoAFreshWindow()
        {
            string path = TempFile();
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.ConnectAndRead(form);
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                ds.Input[5].Message = "SAVED";
                // Changed through the combo rather than the data set, so saving must pick up what
                // the binding wrote to row 0.
                Ui.Field<ComboBox>(form, "cmbLowPagerType").SelectedValue = "CN";
                ds.General[0].Frequency = 460.5;
                ((PsdDs.InputRow)ds.Tables["WatchDog"].Rows[0]).Message = "999";
                var saved = Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick(),
                    null, path);
                // Save needs the read that ConnectAndRead did, and its message ends with the
                // chosen path.
                Assert.Equal(new[] { "The settings have been saved." + path }, saved);
            }
            // The file must carry the assembly's informational version, which decides whether a
            // later load accepts it.
            string version = typeof(MainForm).Assembly
                .GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Contains("<Version>" + version + "</Version>", File.ReadAllText(path));

            using (MainForm form = Ui.Open())
            {
                Assert.Equal(new[] { "The xml was successfully loaded." }, Load(form, path));
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                Assert.Equal("SAVED", ds.Input[5].Message);
                // The shown action keeps its pager type: the types load before the actions.
                Assert.Equal("CN", ds.Input[0].PagerTypeFk);
                // Still eight rows after loading, so the file's rows do not add to the defaults.
                Assert.Equal(8, ds.Input.Count);
                Assert.Equal(460.5, ds.General[0].Frequency);
                Assert.Equal("999", ((PsdDs.InputRow)ds.Tables["WatchDog"].Rows[0]).Message);
                // After a load Save is enabled, but Program stays off because no unit is
                // connected.
                Assert.True(Ui.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
                Assert.False(Ui.Field<Button>(form, "btnProgram").Enabled);
            }
        }

        [Fact]
        public void FileWithNoOrAnIncompatibleVersionIsRefused()
        {
            string noVersion = TempFile("<PsdDs><Input><Id>0</Id><Message>NEW</Message></Input></PsdDs>");
            string otherVersion = TempFile("<PsdDs><Input><Id>0</Id><Message>NEW</Message></Input>" +
                "<AppInfo><Version>9.9.9</Version></AppInfo></PsdDs>");
            using (MainForm form = Ui.Open())
            {
                Assert.Equal(new[] { "Version is not compatible with programming software." }, Load(form, noVersion));
                Assert.Equal(new[] { "worth checking whether your pager is compatible with what you're sending" },
                    Load(form, otherVersion));
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                // Neither file's NEW message reached Input[0], which keeps its empty default, and
                // Save stays disabled.
                Assert.Equal(8, ds.Input.Count);
                Assert.Equal("", ds.Input[0].Message);
                Assert.False(Ui.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
            }
        }
    }
}
