/*
 * Covers connecting to the unit and identifying it. Each test starts a Device, which runs a Python
 * script on the test port, opens a MainForm, picks that port in the Options menu and presses
 * Connect. Ui.Press returns every message box shown until the button is enabled again, so an empty
 * list means a silent success. The cases include a firmware mismatch, a paused unit, a missing
 * serial or refused settings query, replies sharing one read, culture-independent version parsing
 * and the port being kept in the user settings.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class ConnectTests
    {
        /// <summary>Chooses the device's port under Options and presses Connect.</summary>
        internal static List<string> Connect(MainForm form)
        {
            // Setting SelectedItem is how the form learns the port; with no port chosen, Connect
            // does nothing, as the last test shows.
            Ui.Field<ToolStripComboBox>(form, "mnuPorts").SelectedItem = Device.Port;
            return Ui.Press(Ui.Field<Button>(form, "btnConnectDisconnect"));
        }

        /// <summary>Connects, then presses Read, as Program and Save need a read first.</summary>
        internal static List<string> ConnectAndRead(MainForm form)
        {
            Connect(form);
            // Ui.Press waits for Read to be enabled again, so the returned list holds the read's
            // closing message box.
            return Ui.Press(Ui.Field<Button>(form, "btnRead"));
        }

        [Fact]
        public void ConnectThenDisconnectSendsReset()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                Assert.Empty(Connect(form));
                Assert.Contains("Connected", Ui.Field<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.True(Ui.Field<Button>(form, "btnRead").Enabled);
                Assert.Equal("Disconnect", Ui.Field<Button>(form, "btnConnectDisconnect").Text);

                Ui.Field<Button>(form, "btnConnectDisconnect").PerformClick();
                // Pumping until the unit logs **RES confirms the reset reached the port before the
                // state checks run.
                Ui.Pump(() => device.HasReceived("**RES"));
                Assert.Contains("Disconnected", Ui.Field<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.False(Ui.Field<SerialComms>(form, "_serialComms").IsPortReadyForWriting());
            }
        }

        [Fact]
        public void UnitWithOtherFirmwareIsRefused()
        {
            // A serial naming another firmware version, so the unit answers but the compatibility
            // check refuses it.
            using (Device device = new Device("11-85-0000SE V2.00"))
            using (MainForm form = Ui.Open())
            {
                Assert.Equal(new[] { "The device firmware is not compatible." }, Connect(form));
                Assert.DoesNotContain("Connected", Ui.Field<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.False(Ui.Field<Button>(form, "btnRead").Enabled);
            }
        }

        [Fact]
        public void SilentUnitTimesOut()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                // Suspending the process keeps the port open but stops every reply, so Connect
                // runs into its timeout and shows the not-responding box.
                device.Pause();
                Assert.Equal(new[] { "Device not responding, aborting." }, Connect(form));
                Assert.False(Ui.Field<Button>(form, "btnRead").Enabled);
            }
        }

        /// <summary>A unit that gives no serial number, and one that refuses the settings query.</summary>
        [Theory]
        [InlineData("", "427.0000,475.0000", "Device not responding, aborting.")]
        [InlineData("11-85-0000SE V1.30", "ERROR", "Unable to read settings\n\nParamater Error *PSD_SYSTEM_SETTINGS?\r\n")]
        public void UnitThatIsNotIdentifiedLeavesConnectToTryAgain(string serial, string limits, string message)
        {
            // Either way the form must go back to offering Connect, with Read and Program
            // disabled, so the user can simply try again.
            using (Device device = new Device(serial, limits))
            using (MainForm form = Ui.Open())
            {
                Assert.Equal(new[] { message }, Connect(form));
                Assert.Equal("Connect", Ui.Field<Button>(form, "btnConnectDisconnect").Text);
                Assert.False(Ui.Field<Button>(form, "btnRead").Enabled);
                Assert.False(Ui.Field<Button>(form, "btnProgram").Enabled);
            }
        }

        [Fact]
        public void RepliesThatArriveTogetherAreEachPassedOn()
        {
            using (Device device = new Device())
            {
                // SerialComms is used without a form, to see how it splits incoming data into
                // separate replies.
                SerialComms comms = new SerialComms();
                List<string> replies = new List<string>();
                comms.ReadComplete += (sender, e) => { lock (replies) replies.Add(e.RxData); };
                comms.Connect(Device.Port);
                comms.IsListening = true;
                // Two commands go in one write, so their replies can arrive in the same read; each
                // must still come out as its own ReadComplete, in order.
                comms.Write("**PROG_MODE=1\rSN?\r");
                // The handler and this wait both lock the list, since the event may be raised on
                // another thread.
                Ui.Pump(() => { lock (replies) return replies.Count == 2; });
                Assert.Equal(new[] { "OK", "11-85-0000SE V1.30" }, replies);
                comms.Disconnect();
            }
        }

        [Fact]
        public void FirmwareVersionIsReadAlikeInEveryCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // German culture uses a comma as its decimal separator, so a parse that followed
                // the current culture would not read the version as 1.3.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                FirmwareDefaultSettings.SN = "11-85-0000SE V1.30";
                Assert.Equal(1.3, FirmwareDefaultSettings.Version);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ChosenPortIsSavedAndUsedByConnect()
        {
            // Starts from a saved empty port, so the later read-back proves the value was stored
            // by this test's choice.
            Ui.Settings["ComPort"] = "";
            Ui.Settings.Save();
            using (Device device = new Device())
            {
                using (MainForm form = Ui.Open())
                {
                    Ui.Field<ToolStripComboBox>(form, "mnuPorts").SelectedItem = Device.Port;
                }
                // Reload drops the in-memory values and reads what was persisted, so the assertion
                // sees only what the first form saved.
                Ui.Settings.Reload();
                Assert.Equal(Device.Port, Ui.Settings["ComPort"]);
                // A new form must preselect the saved port and connect with it untouched. The unit
                // logging **PROG_MODE=1 shows that Connect reached that port.
                using (MainForm form = Ui.Open())
                {
                    Assert.Equal(Device.Port, Ui.Field<ToolStripComboBox>(form, "mnuPorts").SelectedItem);
                    Assert.Empty(Ui.Press(Ui.Field<Button>(form, "btnConnectDisconnect")));
                    Assert.True(device.HasReceived("**PROG_MODE=1"));
                }
            }
        }

        [Fact]
        public void WithNoPortChosenConnectDoesNothing()
        {
            // With the port setting cleared nothing is selected, so the click must leave the
            // button reading Connect and still enabled.
            Ui.Settings["ComPort"] = "";
            using (MainForm form = Ui.Open())
            {
                Ui.Field<Button>(form, "btnConnectDisconnect").PerformClick();
                Assert.Equal("Connect", Ui.Field<Button>(form, "btnConnectDisconnect").Text);
                Assert.True(Ui.Field<Button>(form, "btnConnectDisconnect").Enabled);
            }
        }
    }
}
