using System.Collections.Generic;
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
            Ui.Field<ToolStripComboBox>(form, "mnuPorts").SelectedItem = Device.Port;
            return Ui.Press(Ui.Field<Button>(form, "btnConnectDisconnect"));
        }

        /// <summary>Connects, then presses Read, as Program and Save need a read first.</summary>
        internal static List<string> ConnectAndRead(MainForm form)
        {
            Connect(form);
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
                Ui.Pump(() => device.HasReceived("**RES"));
                Assert.Contains("Disconnected", Ui.Field<ToolStripStatusLabel>(form, "tspStatus").Text);
                Assert.False(Ui.Field<SerialComms>(form, "_serialComms").IsPortReadyForWriting());
            }
        }

        [Fact]
        public void UnitWithOtherFirmwareIsRefused()
        {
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
                device.Pause();
                Assert.Equal(new[] { "Device not responding, aborting." }, Connect(form));
                Assert.False(Ui.Field<Button>(form, "btnRead").Enabled);
            }
        }

        [Fact]
        public void ChosenPortIsSavedAndUsedByConnect()
        {
            Ui.Settings["ComPort"] = "";
            Ui.Settings.Save();
            using (Device device = new Device())
            {
                using (MainForm form = Ui.Open())
                {
                    Ui.Field<ToolStripComboBox>(form, "mnuPorts").SelectedItem = Device.Port;
                }
                Ui.Settings.Reload();
                Assert.Equal(Device.Port, Ui.Settings["ComPort"]);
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
