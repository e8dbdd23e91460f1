/*
 * Tests reading settings from the unit into the form and programming them back. Tests first put
 * values into the unit with Device.Send, as another program on the port would, then connect, read
 * and check psdDs. For programming they change psdDs and check the exact command lines the unit
 * logged. One test sets MainForm's private read state by reflection and calls RxDataReceived
 * directly, to feed a reply the unit script does not give.
 */
using System.Reflection;
using System.Windows.Forms;
using Galritro.UI;
using Xunit;

namespace Galritro.Tests
{
    public class ReadProgramTests
    {
        [Fact]
        public void ReadFillsTheFormFromTheUnit()
        {
            using (Device device = new Device())
            {
                // Each write must be answered OK before the form opens, so the read has these
                // values to find.
                Assert.Equal("OK", device.Send("*PSD_INPUT_L=3,1,0,2,1,0,0,CA0001234 2 HELLO THERE"));
                Assert.Equal("OK", device.Send("*PSD_WDOG_MESSAGE=cn0000999 3 42"));
                Assert.Equal("OK", device.Send("*PSD_F=45012500,2500,"));
                using (MainForm form = Ui.Open())
                {
                    // Exactly one box reporting zero errors, so a failed query anywhere in the
                    // read would show here.
                    Assert.Equal(new[] { "Read Complete 0 read errors\n\n" }, ConnectTests.ConnectAndRead(form));

                    PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                    Assert.Equal("HELLO THERE", ds.Input[2].Message);
                    Assert.Equal("0001234", ds.Input[2].RicCode);
                    Assert.Equal(2, ds.Input[2].TransmissionCount);
                    Assert.True(ds.Input[2].Enabled);
                    Assert.True(ds.General[0].BaudRate1200);
                    PsdDs.InputRow watchDog = (PsdDs.InputRow)ds.Tables["WatchDog"].Rows[0];
                    // The watchdog's lower-case cn prefix is read back as the pager type CN, with
                    // the seven digits after it as the RIC.
                    Assert.Equal("CN", watchDog.PagerTypeFk);
                    Assert.Equal("0000999", watchDog.RicCode);
                    Assert.Equal("42", watchDog.Message);
                    // The unit's 45012500 becomes 450.125, a division by 100000, while the 2500
                    // after it passes through as the spacing key.
                    Assert.Equal(450.125, ds.General[0].Frequency);
                    Assert.Equal(2500L, ds.General[0].ChannelSpacingFk);
                }
            }
        }

        [Fact]
        public void FrequencyReplyWithoutSpacingFailsTheRead()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.Connect(form);
                // The state a read is in when the unit answers *PSD_F? with the frequency alone.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // Puts the form in the state of a read waiting for the PSD_F reply, so
                // RxDataReceived treats the given string as that reply.
                typeof(MainForm).GetField("_commsMode", flags).SetValue(form, CommsMode.Reading);
                typeof(MainForm).GetField("_currentCmd", flags).SetValue(form, SerialCmd.PSD_F);
                var messages = Ui.Modal(() =>
                    typeof(MainForm).GetMethod("RxDataReceived", flags).Invoke(form, new object[] { "44000000" }));
                Assert.Single(messages);
                Assert.StartsWith("44000000 is not in the correct format.", messages[0]);
                Assert.True(Ui.Field<Button>(form, "btnRead").Enabled);
            }
        }

        [Fact]
        public void ProgramWritesTheUnitAndValidatesTheReadBack()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.ConnectAndRead(form);
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                ds.Input[1].Message = "PROGRAMMED";
                ds.Input[1].Enabled = true;
                ds.General[0].Debounce = 7.5;
                ds.General[0].BaudRate1200 = true;
                // A longer timeout, since programming writes every setting and then validates what
                // it reads back.
                Assert.Equal(new[] { "Programming Complete 0 validation errors\n\n" },
                    Ui.Press(Ui.Field<Button>(form, "btnProgram"), 20000));
                // Row index 1 goes out as 2 in *PSD_INPUT_L, and a debounce of 7.5 goes out as 75,
                // ten times the stored value.
                Assert.True(device.HasReceived("*PSD_INPUT_L=2,1,0,1,1,0,0,ca1234567 1 PROGRAMMED"));
                Assert.True(device.HasReceived("*PSD_INPUT_DEBOUNCE=75"));
            }
        }

        [Fact]
        public void NumericPagerMessageWithLettersIsRefusedBeforeSending()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.ConnectAndRead(form);
                PsdDs ds = Ui.Field<PsdDs>(form, "psdDs");
                ds.Input[4].PagerTypeFk = "CN";
                ds.Input[4].Message = "12A";
                // The count of logged lines before Program is pressed; it must not grow, because
                // the message is refused before anything is sent.
                int sent = device.Received.Count;
                var messages = Ui.Modal(() => Ui.Field<Button>(form, "btnProgram").PerformClick());
                Assert.Equal(new[] { "The pager numeric message is not in the right format." }, messages);
                // One pump lets any queued write happen before the counts are compared.
                Ui.Pump(() => true);
                Assert.Equal(sent, device.Received.Count);
            }
        }

        [Fact]
        public void UnitBeforeFirmware13IsReadWithoutLowBattery()
        {
            // With older firmware the read still succeeds, asks for the watchdog frequency and
            // skips the low battery message query.
            using (Device device = new Device("11-85-0000SE V1.29"))
            using (MainForm form = Ui.Open())
            {
                Assert.Equal(new[] { "Read Complete 0 read errors\n\n" }, ConnectTests.ConnectAndRead(form));
                Assert.True(device.HasReceived("*PSD_WDOG_FREQ?"));
                Assert.False(device.HasReceived("*PSD_LOW_BATT_MSG?"));
            }
        }

        [Fact]
        public void WriteRefusedByTheUnitIsRetriedTwiceThenProgrammingFails()
        {
            using (Device device = new Device())
            using (MainForm form = Ui.Open())
            {
                ConnectTests.ConnectAndRead(form);
                // An empty sent response makes the unit answer ERROR to that write, as the
                // expected message shows.
                Ui.Field<PsdDs>(form, "psdDs").General[0].SentResponse = "";
                var messages = Ui.Press(Ui.Field<Button>(form, "btnProgram"));
                Assert.Single(messages);
                Assert.StartsWith("Programming Failed\n\nParamater Error <TX>*PSD_SENT_RESPONSE=<RX>ERROR", messages[0]);
                // Three identical writes, the first try and two retries. The lock is needed
                // because the reader thread adds to Received.
                lock (device.Received)
                    Assert.Equal(3, device.Received.FindAll(line => line == "*PSD_SENT_RESPONSE=").Count);
                // No watchdog frequency write of 0 may reach the unit, showing programming stopped
                // at the failure.
                Assert.False(device.HasReceived("*PSD_WDOG_FREQ=0"));
            }
        }
    }
}
