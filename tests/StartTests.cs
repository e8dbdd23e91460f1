/*
 * Checks a freshly opened MainForm: eight action rows, one General row and one WatchDog row, the
 * first action shown, a Disconnected status, and Read and Program disabled. It then checks that
 * Clear empties the log list, and that Exit disposes the form and resets a connected unit.
 */
using System.Windows.Forms;
using Galritro;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensDisconnectedWithDefaults()
        {
            using (MainForm form = Ui.Open())
            {
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                Assert.Equal(8, ds.Input.Count);
                Assert.Equal(1, ds.General.Count);
                Assert.Equal(1, ds.Tables["WatchDog"].Rows.Count);
                Assert.Equal(0, Ui.Field<ComboBox>(form, "cmbInput").SelectedIndex);
                Assert.Contains("Disconnected", Ui.Field<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.False(Ui.Field<Button>(form, "btnProgram").Enabled);
                Assert.False(Ui.Field<Button>(form, "btnRead").Enabled);
            }
        }

        [Fact]
        public void ClearEmptiesTheLog()
        {
            using (MainForm form = Ui.Open())
            {
                ListBox log = Ui.Field<ListBox>(form, "lstInfo");
                // A line in the log's TX/RX style, added directly so the clear has something to
                // remove.
                log.Items.Add("<TX>SN?<RX>11-85-0000SE V1.30");
                Ui.Field<Button>(form, "btnClear").PerformClick();
                Assert.Empty(log.Items);
            }
        }

        [Fact]
        public void ExitDisconnectsAndCloses()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.Connect(form);
                Ui.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                Assert.True(form.IsDisposed);
                // The form is already gone when the click returns, so the reset reaching the unit
                // is pumped for afterwards.
                Ui.Pump(() => device.HasReceived("**RES"));
            }
        }
    }
}
