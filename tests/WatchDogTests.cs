/*
 * Tests the watchdog dialog of MainForm through the Ui helpers. Each test opens the form and
 * clicks the watchdog menu item inside Ui.Modal, then drives the dialog's controls from the
 * callback. Afterwards it checks the list of strings that Ui.Modal returns against the expected
 * message texts, and checks the values stored in the form's psdDs data set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class WatchDogTests
    {
        [Fact]
        public void OkKeepsValidEditsAndRefusesInvalidOnes()
        {
            using (MainForm form = Ui.Open())
            {
                bool stayedOpen = false;
                List<string> messages = Ui.Modal(
                    () => Ui.Field<ToolStripMenuItem>(form, "mnuWatchdog").PerformClick(),
                    dialog =>
                    {
                        Button ok = (Button)Ui.Find(dialog, "btnOk");
                        // "12A" is not purely numeric, so this first OK click should produce the
                        // single numeric-pager message and store nothing.
                        Ui.Find(dialog, "txtLowMessage").Text = "12A";
                        ok.PerformClick();
                        Ui.Find(dialog, "txtLowMessage").Text = "123 [45]-U";
                        Ui.Find(dialog, "txtRicCode").Text = "0004321";
                        Ui.Find(dialog, "txtWdogTimeout").Text = "800";
                        dialog.ValidateChildren();
                        ok.PerformClick();
                        // Read after an OK click with timeout 800, which is above the accepted
                        // 720, so the dialog is expected to remain visible.
                        stayedOpen = dialog.Visible;
                        Ui.Find(dialog, "txtWdogTimeout").Text = "2.5";
                        dialog.ValidateChildren();
                        ok.PerformClick();
                    });
                // Only one message is expected in total, so the click with the bad timeout shows
                // no message box; the field's red text is the only sign of the problem.
                Assert.Equal(new[] { "There was a problem with the numeric pager messages." }, messages);
                Assert.True(stayedOpen);
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                PsdDs.InputRow watchDog = (PsdDs.InputRow)ds.Tables["WatchDog"].Rows[0];
                Assert.Equal("123 [45]-U", watchDog.Message);
                Assert.Equal("0004321", watchDog.RicCode);
                // 2.5 is stored only because the last OK click succeeds, after the timeout became
                // valid.
                Assert.Equal(2.5, ds.General[0].WatchDogFreq);
            }
        }

        [Fact]
        public void BeepLevelFromTheArrowsIsKept()
        {
            using (MainForm form = Ui.Open())
            {
                List<string> messages = Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "mnuWatchdog").PerformClick(), dialog =>
                {
                    Ui.Find(dialog, "txtLowMessage").Text = "42";
                    dialog.ValidateChildren();
                    // The arrows change the value without focusing the box.
                    NumericUpDown beep = (NumericUpDown)Ui.Find(dialog, "nudLowBeepLevel");
                    beep.UpButton();
                    beep.UpButton();
                    ((Button)Ui.Find(dialog, "btnOk")).PerformClick();
                });
                Assert.Empty(messages);
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                // Expects the level reached through the two arrow clicks, so OK must read the
                // control's current value.
                Assert.Equal(3, ((PsdDs.InputRow)ds.Tables["WatchDog"].Rows[0]).BeepLevel);
            }
        }

        [Fact]
        public void TimeoutIsZeroOrFromATenthToTwelveHours()
        {
            using (MainForm form = Ui.Open())
            {
                Ui.Modal(() => Ui.Field<ToolStripMenuItem>(form, "mnuWatchdog").PerformClick(), dialog =>
                {
                    Control timeout = Ui.Find(dialog, "txtWdogTimeout");
                    foreach (string valid in new[] { "0", "0.1", "720" })
                    {
                        timeout.Text = valid;
                        Assert.NotEqual(Color.Red, timeout.ForeColor);
                    }
                    // 0.05 and 800 fall just outside the accepted ends 0.1 and 720.
                    foreach (string invalid in new[] { "0.05", "800", "-1", "soon" })
                    {
                        timeout.Text = invalid;
                        Assert.Equal(Color.Red, timeout.ForeColor);
                    }
                    // A text that does not parse holds the focus, as a failed binding does.
                    timeout.Text = "0";
                    dialog.Close();
                });
            }
        }
    }
}
