/*
 * Drives a serial programming tool for a paging device from one Windows form: it connects over a
 * serial port, reads the device's settings and input messages into the typed dataset psdDs, and
 * writes them back. Each operation is a chain of single commands, where each reply, delivered to
 * the UI thread, decides the next command through _currentCmd and _commsMode. Replies to the
 * programming-mode command, and every reply while programming, pass through a delay timer before
 * they are parsed. The timeout timer is restarted with each command and aborts the operation if a
 * reply never comes. After programming, the form reads the device back and compares the values
 * with a snapshot taken before writing. Settings can also be loaded from and saved to XML files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Galritro.Properties;

namespace Galritro.UI
{
    /// <summary>
    /// Holds the whole state machine. The comms fields below are read and written only from
    /// UI-thread code, because serial and timer events are marshalled with BeginInvoke before they
    /// touch them.
    /// </summary>
    public class MainForm : Form
    {
        #region Class Scope Variables
        /// <summary>
        /// Collects the parameter, syntax, write and validation messages of one operation.
        /// DisplayErrors shows the collected messages and then empties the list, so each operation
        /// reports its own errors only once.
        /// </summary>
        private List<string> _errorList;
        /// <summary>
        /// Counts the further attempts still allowed for the programming command in flight. It goes
        /// back to MaxRetries after each OK reply and in ResetVars, so with MaxRetries = N a single
        /// command can be sent at most N + 1 times.
        /// </summary>
        private int _retriesRemaining = Globals.MaxRetries;

        private ErrorProvider _ep;
        private SerialComms _serialComms;
        /// <summary>
        /// Restarted by ResetTimeout before most commands. If it elapses before the next restart or
        /// stop, OperationTimedOut abandons the operation.
        /// </summary>
        private System.Timers.Timer _tmrTimeout;
        /// <summary>
        /// In programming mode each reply starts this timer, and the reply is parsed only when the
        /// timer elapses. The handler stops the timer, so successive writes are spaced by at least
        /// ProgramInterval.
        /// </summary>
        private System.Timers.Timer _tmrProgTimer;
        /// <summary>
        /// Adds the same delay to replies to the programming-mode command, whatever the current
        /// comms mode, before ParseProgMode runs.
        /// </summary>
        private System.Timers.Timer _tmrProgModeTimer;
        /// <summary>
        /// Snapshot of psdDs taken just before programming. The validation read then overwrites
        /// psdDs with the device's values, so this copy is the only record of what was sent.
        /// </summary>
        private PsdDs _progData;
        /// <summary>
        /// The command last written. RxDataReceived and the two parsers switch on it to decide how
        /// to read the next reply and what to send after it.
        /// </summary>
        private SerialCmd _currentCmd;
        /// <summary>
        /// None while connecting, Reading during a read or a validation read, Programming while
        /// writing. It selects which parser handles a reply.
        /// </summary>
        private CommsMode _commsMode;
        /// <summary>
        /// Exact text last written, terminator included. Log and error lines trim it and show it as
        /// TX next to the RX reply.
        /// </summary>
        private string _currentTxd;
        /// <summary>
        /// Zero-based row of the input being read or written. The device numbers its inputs from
        /// one, so commands carry this value plus one.
        /// </summary>
        private int _dsInputIndex;
        /// <summary>
        /// The latest reply. The timer handlers pass this field rather than the reply that started
        /// them, so parsing always sees whatever text arrived last.
        /// </summary>
        private string _rxData;
        /// <summary>
        /// Set by BeginValidation so that the read following a program run ends in ValidateProgData
        /// instead of ReadComplete.
        /// </summary>
        private bool _isValidating;
        /// <summary>
        /// True after a finished read or a loaded file. SetConnected then enables Program and Save
        /// as well as Read.
        /// </summary>
        private bool _deviceRead;
        /// <summary>
        /// Set only by the connect path. ParseProgMode clears it, so just the first
        /// programming-mode reply while connecting starts the serial-number check.
        /// </summary>
        private bool _isConnecting;
        private bool _isConnected;
        /// <summary>
        /// Set when the last write reply was an error and retries remain. ParseTxData then resends
        /// the same command instead of moving on.
        /// </summary>
        private bool _retryRequired;
        #endregion

        #region Controls
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.StatusStrip sspStatus;
        private System.Windows.Forms.ToolStripProgressBar tspProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel tspStatus;
        private System.Windows.Forms.ListBox lstInfo;
        /// <summary>
        /// Bound to the Input table. Its Position selects which input row the controls on pnlInput
        /// display and edit, and cmbInput and the radio handler move it.
        /// </summary>
        private System.Windows.Forms.BindingSource bisLowInputs;
        private PsdDs psdDs;
        private System.Windows.Forms.BindingSource bisGeneral;
        private System.Windows.Forms.MenuStrip mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ofdOpenFile;
        private System.Windows.Forms.SaveFileDialog sfdSaveFile;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneral;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button btnConnectDisconnect;
        private System.Windows.Forms.ToolStripSeparator mnuDiv01;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuWatchdog;
        private System.Windows.Forms.ToolStripComboBox mnuPorts;
        private System.Windows.Forms.ToolStripSeparator mnuDiv02;
        private System.Windows.Forms.BindingSource bisPagerType;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblDiv;
        private System.Windows.Forms.CheckBox chkLowSendWhileHeld;
        private System.Windows.Forms.ComboBox cmbInput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.CheckBox chkLowUsePOCSAGRapid;
        private System.Windows.Forms.ComboBox cmbLowPagerType;
        private System.Windows.Forms.NumericUpDown nudLowTransmissionCount;
        private System.Windows.Forms.NumericUpDown nudLowBeepLevel;
        private System.Windows.Forms.CheckBox chkLowWdog;
        private System.Windows.Forms.CheckBox chkLowEnabled;
        private System.Windows.Forms.TextBox txtLowRicCode;
        private System.Windows.Forms.Label lblLowRetries;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblRicCode;
        private System.Windows.Forms.Label lblPagerType;
        private System.Windows.Forms.Label lblBeepLevel;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.TextBox txtLowMessage;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The main form constructor.
        /// </summary>
        public MainForm()
        {
            // Must set the culture for the application to enable byte array to base64 conversion.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the input rows and the selector. The combo box is cleared together with the
        /// table so its entries never outnumber the rows the binding can move to.
        /// </summary>
        private void PopulateInputs()
        {
            // Ensure the dataset is cleared.
            cmbInput.Items.Clear();
            psdDs.Input.Clear();

            // Fill the dataset input table.
            for (int i = 0; i < Globals.MaxInputs; i++)
            {
                // Each default input uses the default beep level, RIC code 1234567, an empty
                // message, transmission count 1 and pager type CA. Every flag is false.
                psdDs.Input.AddInputRow(Globals.DefaultBeepLevel, "1234567", String.Empty, false,
                    1, false, false, false, "CA");
            }

            // Fill the input combo box.
            GeneralSettingsForm.PopulateCmb(Globals.MaxInputs, cmbInput);

            // Select the first input.
            cmbInput.SelectedIndex = 0;
        }

        /// <summary>
        /// Marquee animates while an operation runs. Blocks, with the designer's Maximum of 0,
        /// shows an idle, empty bar.
        /// </summary>
        private void ToggleProgBar(bool enabled)
        {
            tspProgressBar.Style = enabled ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }

        /// <summary>
        /// Creates the initial default values for the program.
        /// </summary>
        private void CreateDefaultValues()
        {
            // Populate the channel spacing.
            psdDs.ChannelSpacing.Rows.Add(1000, "10kHz");
            // These ids are the values stored in ChannelSpacingFk and sent as the second PSD_F
            // field. SendFreqProgCmd formats them to four digits, for example 1000 gives "1000".
            psdDs.ChannelSpacing.Rows.Add(1250, "12.5kHz");
            psdDs.ChannelSpacing.Rows.Add(2500, "25kHz");

            // Populate the pager types.
            psdDs.PagerType.Rows.Add("CA", "Alpha Numeric");
            // The ids CA and CN are the values input rows hold in PagerTypeFk. cmbLowPagerType
            // shows the Type text and stores the Id, and InputsValidated tests for "CN".
            psdDs.PagerType.Rows.Add("CN", "Numeric");

            // Add a default general row.
            psdDs.General.AddGeneralRow(false, 5d, false,
                5, 440d,
                StringLiterals.DefaultSentResponse, 0d,
                String.Empty, 0,
                1250L);

            // Add an applicaton info object.
            psdDs.AppInfo.AddAppInfoRow(Application.ProductVersion);

            // Populate inputs
            PopulateInputs();

            // Create the watch dog row.
            CreateWatchDogDbTable();

            // Attempt to select and set port for application.
            SetPort();
        }

        /// <summary>
        /// Sets the port in the main menu
        /// to the port stored in the settings.
        /// </summary>
        private void SetPort()
        {
            // Selects the stored port in the menu list, which in turn raises
            // OnMnuPorts_SelectedIndexChanged. If the stored name is not among the listed ports,
            // nothing is selected.
            mnuPorts.SelectedItem = Settings.Default.ComPort;
        }

        /// <summary>
        /// Creates the watch_dog database table.
        /// </summary>
        private void CreateWatchDogDbTable()
        {
            // Create new input table.
            PsdDs.InputDataTable newInputTable = new PsdDs.InputDataTable();
            // Gives the watchdog settings a second table with the same schema as Input.
            // ParseWatchDogMessage, SendWatchDogMessageProgCmd and validation find it by the name
            // "WatchDog" and use only its row 0.
            newInputTable.TableName = "WatchDog";
            newInputTable.AddInputRow(Globals.DefaultBeepLevel, "1234567",
                String.Empty, false, 0, false, false, false, "CN");
            // Adding the table to psdDs makes it part of the XML saved and loaded, and part of the
            // DataSet copied by StoreProgData.
            psdDs.Tables.Add(newInputTable);
        }

        /// <summary>
        /// Loads a selected config file to the dataset.
        /// </summary>
        private void LoadData()
        {
            // Only format, XML and constraint exceptions are turned into a message. Other
            // exceptions, for example a file I/O error, are not caught here.
            try
            {
                ofdOpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                DialogResult result = ofdOpenFile.ShowDialog();
                if (result.Equals(DialogResult.OK))
                {
                    // The file is first read into a throwaway dataset, so a file that fails the
                    // version check leaves psdDs untouched.
                    PsdDs tempDs = new PsdDs();
                    tempDs.ReadXml(ofdOpenFile.FileName);

                    // A file with no AppInfo row or no version is rejected outright. Otherwise
                    // Helpers.IsFileVersionCompatible compares the file's version with the running
                    // product version.
                    if (tempDs.AppInfo.Count == 0 || tempDs.AppInfo[0].IsVersionNull())
                        Helpers.ShowMsg(StringLiterals.VersionNotCompatible);
                    else if (!Helpers.IsFileVersionCompatible(tempDs.AppInfo[0].Version,
                        Application.ProductVersion))
                        Helpers.ShowMsg(String.Format(StringLiterals.NotCompatible, tempDs.AppInfo[0].Version,
                            Application.ProductVersion));
                    else
                    {
                        // A loaded file counts as device data, so Save and the menus are enabled
                        // and a later SetConnected also enables Program.
                        _deviceRead = true;
                        saveToolStripMenuItem.Enabled = true;
                        ToggleAll(true);
                        // ToggleAll has just enabled Program and Read. Without a connection they
                        // are turned back off.
                        if (!_isConnected)
                        {
                            btnProgram.Enabled = false;
                            btnRead.Enabled = false;
                        }
                        // Existing rows are removed before the same file is read into the live
                        // dataset, so the loaded rows replace the current ones instead of being
                        // added to them.
                        psdDs.Clear();
                        psdDs.ReadXml(ofdOpenFile.FileName);
                        Helpers.ShowMsg(StringLiterals.LoadSuccess, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (FormatException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
            catch (XmlException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
            catch (ConstraintException ex)
            {
                Helpers.ShowMsg(StringLiterals.FileReadProblem + " " + ex.Message);
            }
        }

        /// <summary>
        /// Event driven by radio button checked changed 
        /// event from Input 1 - 8.
        /// </summary>
        private void OnRdoInput_CheckedChanged(Object sender, EventArgs e)
        {
            // Set the input position based on the tag of the sender.
            RadioButton rdoInput = sender as RadioButton;
            // The sender's Tag must convert to an integer row index, and the cast assumes the
            // sender is a RadioButton.
            int index = Convert.ToInt32(rdoInput.Tag); // This should be between 0 - 7 inclusive.
            bisLowInputs.Position = index;
        }

        /// <summary>
        /// Sets the application to display connected status.
        /// </summary>
        private void SetConnected()
        {
            // Runs after the system-settings reply. Before any read or load only Read is enabled,
            // and Program and Save follow once _deviceRead is true.
            Text = "Galritro 11-85SE PSD v" + Application.ProductVersion +
                " < " + StringLiterals.Connected + " >";
            InsertInfoLstMsg(StringLiterals.Connected);
            btnConnectDisconnect.Text = StringLiterals.Disconnect;
            SetStatus(StringLiterals.Connected);
            btnConnectDisconnect.Enabled = true;
            _isConnected = true;
            ToggleMenuItems(true);
            if (_deviceRead)
            {
                ToggleAll(true);
                saveToolStripMenuItem.Enabled = true;
            }
            else
                btnRead.Enabled = true;
        }

        /// <summary>
        /// Changes the connection status of the device. DTR flow control is enabled.
        /// </summary>
        private void ChangeConnectionState(bool forceDisconnect)
        {
            // Get the port from the settings.
            string portName = Settings.Default.ComPort;

            // With no port saved in the settings, the method does nothing, in either direction.
            if (portName.Length < 1)
                return;

            // It connects only when not forced and the button still shows the Connect text. Every
            // other call takes the disconnect branch, which is how form close and a port that
            // cannot be written to tear the link down.
            bool isConnect = !forceDisconnect && btnConnectDisconnect.Text.Equals(StringLiterals.Connect);

            // Connect path: release any previous port, and give up quietly if the port is in use.
            // Otherwise arm the timeout, open the port, start listening and raise DTR, then send
            // the programming-mode command with the mode set to None.
            if (isConnect)
            {
                // Disable the connect / disconnect button.
                btnConnectDisconnect.Enabled = false;

                // Disconnect from the device.
                _serialComms.Disconnect();

                // If the port is not in use.
                if (!SerialComms.IsPortInUse(portName))
                {
                    // Start the timeout timer.
                    _tmrTimeout.Start();

                    // Connect to the device with the specified port.
                    _serialComms.Connect(portName);

                    // Enable listening.
                    _serialComms.IsListening = true;

                    // Enable DTR.
                    _serialComms.DTR = true;

                    // Set the operation mode.
                    _commsMode = CommsMode.None;

                    // Turn prog mode on to initiate connection.
                    _isConnecting = true;
                    // The reply goes through the prog mode timer to ParseProgMode. In None mode,
                    // with _isConnecting set, it continues with CheckFirmwareCompatibility.
                    ToggleProgMode(true);
                }
                else
                    btnConnectDisconnect.Enabled = true;
            }
            else
            {
                // ResetDevice sends the reset command and drops DTR before closing, but only when
                // the port is still ready for writing.
                ResetDevice();

                _isConnected = false;
                Text = "Galritro 11-85SE PSD v" + Application.ProductVersion +
                    " < " + StringLiterals.Disconnected + " >";
                InsertInfoLstMsg(StringLiterals.Disconnected);
                SetStatus(StringLiterals.Disconnected);
                btnConnectDisconnect.Text = StringLiterals.Connect;
                // The Read and Program buttons are disabled, but the menus are not touched here.
                ToggleControlButtons(false);
                ToggleProgBar(false);
            }
        }

        /// <summary>
        /// Reads the SN using the <see cref="SerialCmd.SN"/>, checks the firmware compatibility.
        /// </summary>
        private void CheckFirmwareCompatibility()
        {
            // Switching to Reading mode makes the SN reply go to ParseRxData, whose SN branch
            // checks the model and firmware and then requests the system settings.
            _serialComms.IsListening = true;
            _commsMode = CommsMode.Reading;
            ResetTimeout();
            // SendReadCmd leaves the asterisk off for SN only, so the text written is "SN?"
            // followed by a carriage return.
            SendReadCmd(SerialCmd.SN);
        }

        /// <summary>
        /// Sets the status bar.
        /// </summary>
        /// <param name="msg">The message to display in the status bar.</param>
        private void SetStatus(string msg)
        {
            // Every status text is prefixed with the DefaultStatus literal and a space.
            tspStatus.Text = StringLiterals.DefaultStatus + " " + msg;
        }

        /// <summary>
        /// Event driven by connect disconnect button click.
        /// </summary>
        private void OnBtnConnectDisconnect_Click(object sender, EventArgs e)
        {
            // Passing false lets the button's current text decide whether to connect or
            // disconnect.
            ChangeConnectionState(false);
        }

        /// <summary>
        /// Event driven by main form load.
        /// </summary>
        private void OnMainForm_Load(object sender, EventArgs e)
        {
            Text = "Galritro 11-85SE PSD v" + Application.ProductVersion +
                " < " + StringLiterals.Disconnected + " >";

            // The error provider marks the RIC code box when its validation fails.
            _ep = new ErrorProvider();

            _errorList = new List<string>();

            // Serial replies come back through ReadComplete. The handler only stores the text and
            // hands it to the UI thread.
            _serialComms = new SerialComms();
            _serialComms.ReadComplete += OnSerialComms_ReadComplete;

            // These are System.Timers.Timer instances, so Elapsed runs on a thread-pool thread.
            // Each handler therefore uses BeginInvoke before it touches controls or state.
            _tmrProgTimer = new System.Timers.Timer(Globals.ProgramInterval);
            _tmrProgTimer.Elapsed += OnProgTimer_Elapsed;

            // Each step of every operation must get a reply within ReadTimeOut, because
            // ResetTimeout restarts this timer per command.
            _tmrTimeout = new System.Timers.Timer(Globals.ReadTimeOut);
            _tmrTimeout.Elapsed += OnTimeoutTimer_Elapsed;

            _tmrProgModeTimer = new System.Timers.Timer(Globals.ProgramInterval);
            _tmrProgModeTimer.Elapsed += OnProgModeTimer_Elapsed;

            // The port list is filled before CreateDefaultValues so that SetPort can select the
            // stored port from it.
            PopulatePorts();

            // Defaults are built on Load, after InitializeComponent has created psdDs and the
            // bindings.
            CreateDefaultValues();
        }

        private void PopulatePorts()
        {
            mnuPorts.Items.AddRange(SerialComms.GetPorts());
        }

        /// <summary>
        /// Event driven by read button click.
        /// </summary>
        private void OnBtnRead_Click(object sender, EventArgs e)
        {
            // Turn on progress bar.
            ToggleProgBar(true);

            // A port that cannot be written to is treated as lost, and the forced disconnect puts
            // the UI back into the disconnected state.
            if (_serialComms.IsPortReadyForWriting())
                InitRead();
            else
                ChangeConnectionState(true);
        }

        /// <summary>
        /// Initiate the reading of the device.
        /// </summary>
        private void InitRead()
        {
            // A read starts like programming, with the programming-mode command. ParseProgMode
            // then sends the first read, PSD_INPUT_DEBOUNCE, because the mode is Reading.
            _commsMode = CommsMode.Reading;
            ToggleAll(false);
            btnConnectDisconnect.Enabled = false;
            tspProgressBar.Value = 0;
            ResetTimeout();
            _serialComms.IsListening = true;
            InsertInfoLstMsg(_isValidating ? StringLiterals.StatusValidationStarted : StringLiterals.StatusReadStarted);
            SetStatus(_isValidating ? StringLiterals.StatusValidating : StringLiterals.StatusReading);
            // The controls stay disabled until ReadComplete, ProgramComplete or ResetAfterError
            // turns them back on.
            ToggleProgMode(true);
        }

        /// <summary>
        /// Sends serial read command to the device.
        /// </summary>
        private void SendReadCmd(SerialCmd cmd)
        {
            _currentCmd = cmd;
            // The enum name plus "?" and a carriage return makes the query. For example PSD_INV_TX
            // becomes "*PSD_INV_TX?\r" once the asterisk is added below, while SN keeps no
            // asterisk.
            string txd = _currentCmd + "?" + '\r';
            if (cmd != SerialCmd.SN)
                txd = "*" + txd;
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Sends serial read command to the device including colum info.
        /// </summary>
        private void SendReadCmd(SerialCmd cmd, string txd)
        {
            _currentCmd = cmd;
            // The extra text goes after the question mark, so PSD_INPUT_L with "=3" becomes
            // "*PSD_INPUT_L?=3\r".
            txd = "*" + _currentCmd + "?" + txd + '\r';
            _currentTxd = txd;
            _serialComms.Write(txd);
        }

        /// <summary>
        /// Event driven by the timeout timer.
        /// </summary>
        private void OnTimeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Marshals the timeout to the UI thread. The direct call covers the case where no
            // invoke is required.
            if (InvokeRequired)
                BeginInvoke(new ProcessData(OperationTimedOut));
            else
                OperationTimedOut();
        }

        /// <summary>
        /// Operation timed out.
        /// </summary>
        private void OperationTimedOut()
        {
            _tmrTimeout.Stop();
            // The empty reply string means the error message gets no TX/RX suffix.
            ResetAfterError(StringLiterals.DeviceNotResponding, String.Empty);
        }

        /// <summary>
        /// Event driven by read complete.
        /// </summary>
        private void OnSerialComms_ReadComplete(object sender, ReadCompleteEventArgs e)
        {
            // The reply is kept in _rxData as well, because the delay timers later parse that
            // field instead of an argument.
            _rxData = e.RxData;
            RxData rxDelegate = RxDataReceived;
            // BeginInvoke queues the parse on the UI thread and returns at once, so the serial
            // event does not wait for parsing or for any dialog it shows.
            this.BeginInvoke(rxDelegate, _rxData);
        }

        /// <summary>
        /// Parses the debounce data.
        /// </summary>
        private void ParseDebounce(string rxData)
        {
            // The device reports debounce in tenths, so a reply of "50" is stored as 5.
            // SendProgDebounceCmd multiplies by 10 again.
            psdDs.General[0].Debounce = Convert.ToDouble(rxData) / 10;
        }

        /// <summary>
        /// Parses invert tx data.
        /// </summary>
        private void ParseInvertTxData(string rxData)
        {
            // Only the exact text "1" counts as true. Any other reply, including "1" with spaces
            // around it, stores false.
            psdDs.General[0].InvertTxData = rxData.Equals("1");
        }

        /// <summary>
        /// Parses delay retry data.
        /// </summary>
        private void ParseDelayRetry(string rxData)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text, and RxDataReceived
            // turns that into ResetAfterError with the reply appended.
            psdDs.General[0].DelayRetry = Convert.ToInt32(rxData);
        }

        /// <summary>
        /// Parses the frequency and channel spacing data.
        /// </summary>
        private void ParseFrequencyAndChannelSpacing(string rxData)
        {
            try
            {
                // The reply is "frequency,spacing". For "45950000,1250" the frequency becomes
                // 45950000 / 100000 = 459.5 and the spacing key becomes 1250.
                string[] values = rxData.Split(',');
                psdDs.General[0].Frequency = Convert.ToDouble(values[0]) / 100000;
                psdDs.General[0].ChannelSpacingFk = Convert.ToInt64(values[1]);
            }
            catch (Exception)
            {
                // Any failure, including a missing second field, is rethrown as FormatException so
                // the caller's handler reports it.
                throw new FormatException(rxData + " is not in the correct format.");
            }
        }

        /// <summary>
        /// Parses the sent response.
        /// </summary>
        private void ParseSentResponse(string rxData)
        {
            psdDs.General[0].SentResponse = rxData;
        }

        /// <summary>
        /// Parses the low battery action message.
        /// </summary>
        private void ParseLowBattActionMsg(string rxData)
        {
            psdDs.General[0].LowBattAction = Convert.ToInt32(rxData);
        }

        /// <summary>
        /// Parses the watch dog frequency.
        /// </summary>
        private void ParseWatchDogFreq(string rxData)
        {
            // The device reports the watchdog period in seconds and the dataset keeps minutes, so
            // "3600" becomes 60. Zero and negative values are stored unchanged.
            double wDogFreq = Convert.ToDouble(rxData);
            if (wDogFreq > 0)
                wDogFreq = wDogFreq / 60;
            psdDs.General[0].WatchDogFreq = wDogFreq;
        }

        /// <summary>
        /// Scans a read reply for the device's error words and adds one message per reply to
        /// _errorList. The read chain still continues with the next command, so all errors from a
        /// read are shown together at the end.
        /// </summary>
        private bool HasReadErrors(string data)
        {
            bool hasErrors = false;
            string errMsg = String.Empty;

            // The matches are case-sensitive, so "ERROR" is checked first and "Syntax Error" is
            // caught by the second test.
            if (data.Contains("ERROR"))
            {
                errMsg = StringLiterals.ParamaterError + " " + _currentTxd;
                hasErrors = true;
            }
            else if (data.Contains("Syntax Error"))
            {
                errMsg = StringLiterals.CommandUnrecognisedError + " " + _currentTxd;
                hasErrors = true;
            }
            if (errMsg.Length > 0)
                _errorList.Add(errMsg);
            return hasErrors;
        }

        /// <summary>
        /// Only a reply exactly equal to "OK" means success. Every other reply is an error, and
        /// errMsg tells a parameter error, an unrecognised command or an unexpected format apart.
        /// </summary>
        private bool HasWriteErrors(string data, out string errMsg)
        {
            errMsg = String.Empty;

            if (data.Equals("OK"))
                return false;
            else if (data.Contains("ERROR"))
                errMsg = StringLiterals.ParamaterError + " <TX>" + _currentTxd.Trim() + "<RX>" + data;
            else if (data.Contains("Syntax Error"))
                errMsg = StringLiterals.CommandUnrecognisedError + "<TX>" + _currentTxd.Trim() + "<RX>" + data;
            else
                errMsg = "<TX>" + _currentTxd.Trim() + " <RX>" + data + " " + StringLiterals.FormatError;
            return true;
        }

        /// <summary>
        /// Event drvien by the program timer.
        /// </summary>
        private void OnProgTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first, so each programming reply is parsed once, then
            // ParseTxData runs on the UI thread with the latest reply.
            _tmrProgTimer.Stop();
            RxData rxDelegate = ParseTxData;
            BeginInvoke(rxDelegate, _rxData);
        }

        private void OnProgModeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _tmrProgModeTimer.Stop();
            // Same one-time pattern for the programming-mode reply, which ParseProgMode routes
            // according to _commsMode.
            RxData rxDelegate = ParseProgMode;
            BeginInvoke(rxDelegate, _rxData);
        }

        /// <summary>
        /// Receives and parses incoming data based on <see cref="CommsMode"/>.
        /// </summary>
        private void RxDataReceived(string rxData)
        {
            // A programming-mode reply always waits for its own timer. In Programming mode other
            // replies wait for the prog timer, in Reading mode they are parsed at once, and in
            // None mode they are ignored.
            try
            {
                // Device has a unique programmimg delay.
                if (_currentCmd == SerialCmd.PROG_MODE)
                    _tmrProgModeTimer.Start();
                else
                {
                    // Parse the rx data based on the comms mode.
                    switch (_commsMode)
                    {
                        case CommsMode.Programming:
                            _tmrProgTimer.Start();
                            break;
                        case CommsMode.Reading:
                            ParseRxData(rxData);
                            break;
                    }
                }
            }
            catch (FormatException ex)
            {
                // A parse failure abandons the whole operation, with the offending reply added to
                // the message.
                ResetAfterError(ex.Message, rxData);
            }
        }

        /// <summary>
        /// Resets the application.
        /// </summary>
        private void ResetAfterError(string errorMsg, string rxd)
        {
            // Stops the timeout, appends the TX and RX text when there is a reply, logs the
            // failure, clears the serial buffers and state, and restores the controls before
            // showing the message.
            _tmrTimeout.Stop();

            // OperationTimedOut passes an empty string, so timeouts show the bare message.
            if (rxd.Length > 0)
                errorMsg = errorMsg + " <TX>" + _currentTxd.Trim() + "<RX>" + rxd;

            InsertInfoLstMsg(StringLiterals.OperationFailed);
            SetStatus("...");
            btnConnectDisconnect.Enabled = true;
            // Clearing the buffers drops any partial or late reply so it cannot be taken as the
            // answer to the next command.
            _serialComms.ClearBuffers();
            ResetVars();
            ToggleProgBar(false);
            // Until the connection is made the Program and Read buttons stay disabled, since the
            // device has not been identified yet.
            if (_isConnected)// Don't reenable the buttons while connecting.
                ToggleAll(true);
            Helpers.ShowMsg(errorMsg);
        }

        /// <summary>
        /// Returns the per-operation state to idle, and listening is switched off, but the comms
        /// mode and current command are kept.
        /// </summary>
        private void ResetVars()
        {
            _currentTxd = String.Empty;
            _dsInputIndex = 0;
            _rxData = String.Empty;
            _isValidating = false;
            _serialComms.IsListening = false;
            _retriesRemaining = Globals.MaxRetries;
            _retryRequired = false;
        }

        /// <summary>
        /// Stop and then Start makes the timer count its full interval again from now.
        /// </summary>
        private void ResetTimeout()
        {
            _tmrTimeout.Stop();
            _tmrTimeout.Start();
        }

        /// <summary>
        /// Handles one reply in a read, logging it and then, based on the command it answers,
        /// storing the value and sending the next query. The order is debounce, invert TX, delay
        /// retry, frequency, sent response, low battery (firmware 1.3 and later), watchdog period,
        /// watchdog message, then each input in turn.
        /// </summary>
        private void ParseRxData(string rxData)
        {
            // Check for data errors before parsing - switch case will handle that.
            bool hasReadErrors = HasReadErrors(rxData);
            // Add the rx and tx to the list box.
            InsertLstMsg("<TX>" + _currentTxd.Trim() + "<RX>" + rxData);

            switch (_currentCmd)
            {
                case SerialCmd.SN:
                    // An empty reply leaves everything as it is, including the running timeout, so
                    // a silent device ends in OperationTimedOut.
                    rxData = rxData.Trim();
                    if (rxData.Length > 0)
                    {
                        _tmrTimeout.Stop();
                        // A reply without the model text only re-enables the Connect button, with
                        // no message and with the timeout already stopped.
                        if (rxData.Contains("11-85-0000SE"))
                        {
                            if (IsFirmwareCompatible(rxData))
                            {
                                FirmwareDefaultSettings.SN = rxData;
                                _serialComms.DTR = FirmwareDefaultSettings.Version >= 1.29; // Aftet this version the comms bug has been fixed.
                                ResetTimeout();
                                SendReadCmd(SerialCmd.PSD_SYSTEM_SETTINGS);
                            }
                            else
                                RaiseCompatibilityError();
                        }
                        else
                            btnConnectDisconnect.Enabled = true;
                    }
                    break;
                case SerialCmd.PSD_SYSTEM_SETTINGS:
                    rxData = rxData.Trim();
                    // The settings reply ends the connect chain, so the timeout stops whether or
                    // not the reply holds an error.
                    _tmrTimeout.Stop();
                    if (!hasReadErrors)
                    {
                        ParseFirmwareSettings(rxData);
                        _serialComms.IsListening = false;
                        SetConnected();
                    }
                    else
                    {
                        btnConnectDisconnect.Enabled = true;
                        DisplayErrors(StringLiterals.FirmwareSettingsError);
                    }
                    break;
                case SerialCmd.RES:
                    // Connection was made so wait for the brain to reset.
                    Thread.Sleep(500);
                    // After a reset reply the UI thread pauses for half a second and then starts a
                    // full read through the Read button handler.
                    OnBtnRead_Click(null, null);
                    break;
                // A value is stored only when the reply has no error words, but the next query is
                // sent either way, so one bad reply does not stop the read.
                case SerialCmd.PSD_INPUT_DEBOUNCE:
                    if (!hasReadErrors)
                        ParseDebounce(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_INV_TX);
                    break;
                case SerialCmd.PSD_INV_TX:
                    if (!hasReadErrors)
                        ParseInvertTxData(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_DELAY_RETRY);
                    break;
                case SerialCmd.PSD_DELAY_RETRY:
                    if (!hasReadErrors)
                        ParseDelayRetry(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_F);
                    break;
                case SerialCmd.PSD_F:
                    if (!hasReadErrors)
                        ParseFrequencyAndChannelSpacing(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_SENT_RESPONSE);
                    break;
                case SerialCmd.PSD_SENT_RESPONSE:
                    if (!hasReadErrors)
                        ParseSentResponse(rxData);
                    ResetTimeout();
                    // LOW_BATT not supported in v1.2.x
                    if (FirmwareDefaultSettings.Version >= 1.3)
                        SendReadCmd(SerialCmd.PSD_LOW_BATT_MSG);
                    else
                        SendReadCmd(SerialCmd.PSD_WDOG_FREQ);
                    break;
                case SerialCmd.PSD_LOW_BATT_MSG:
                    if (!hasReadErrors)
                        ParseLowBattActionMsg(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_WDOG_FREQ);
                    break;
                case SerialCmd.PSD_WDOG_FREQ:
                    if (!hasReadErrors)
                        ParseWatchDogFreq(rxData);
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_WDOG_MESSAGE);
                    break;
                case SerialCmd.PSD_WDOG_MESSAGE:
                    if (!hasReadErrors)
                    {
                        SetBaudRate(rxData);
                        ParseWatchDogMessage(rxData);
                    }
                    ResetTimeout();
                    _dsInputIndex = 0;
                    // The watchdog reply comes before the inputs, so the input loop starts here at
                    // row 0, sending "=1" for the first input.
                    SendReadCmd(SerialCmd.PSD_INPUT_L, "=" + (_dsInputIndex + 1));
                    break;
                case SerialCmd.PSD_INPUT_L:
                    if (!hasReadErrors)
                        ParseInput(rxData, "Input");
                    ResetTimeout();
                    // With MaxInputs = 8, replies to inputs 1 to 7 ask for the next input (numbers
                    // 2 to 8), and the eighth reply makes the index 8 and ends the read.
                    _dsInputIndex++;
                    int loopValue = _dsInputIndex + 1;
                    if (_dsInputIndex < Globals.MaxInputs)
                        SendReadCmd(SerialCmd.PSD_INPUT_L, "=" + loopValue);
                    else
                    {
                        _dsInputIndex = 0;
                        // The index is put back to 0 before EndRead so a later operation starts
                        // from the first input.
                        EndRead();
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends a read chain. A read started by BeginValidation goes on to the comparison, and any
        /// other read is reported as complete.
        /// </summary>
        private void EndRead()
        {
            _tmrTimeout.Stop();
            _dsInputIndex = 0;
            if (_isValidating)
                ValidateProgData();
            else
                ReadComplete();
        }

        /// <summary>
        /// Shows the firmware version this application accepts and lets the user try to connect
        /// again.
        /// </summary>
        private void RaiseCompatibilityError()
        {
            Helpers.ShowMsg(String.Format(StringLiterals.FirmwareNotCompatible, Settings.Default.CompatibleWithFimwareVersion));
            btnConnectDisconnect.Enabled = true;
        }

        /// <summary>
        /// Determines if the rxData is compatible with this application.
        /// The character following the 'V' of the firmware returned 
        /// in the incoming data should equal the compatible version number.
        /// </summary>
        private bool IsFirmwareCompatible(string rxData)
        {
            // Compares the single character after the first 'V' with the configured version. For
            // "...V1.29" the character compared is "1". With no 'V' at all, IndexOf gives -1 and
            // the first character of the reply is compared instead.
            return rxData.Substring(rxData.IndexOf('V') + 1, 1).Equals(Settings.Default.CompatibleWithFimwareVersion);
        }

        /// <summary>
        /// Read process complete.
        /// </summary>
        private void ReadComplete()
        {
            // Hack to refresh radio buttons.
            cmbInput.SelectedIndex = 1;
            // Setting the index to 0 when it is already 0 raises no change event. Moving to 1 and
            // back forces two position changes, so the bound controls show the newly read values.
            // At least two inputs must exist for index 1.
            cmbInput.SelectedIndex = 0;
            InsertInfoLstMsg(StringLiterals.StatusReadComplete);
            btnConnectDisconnect.Enabled = true;
            SetStatus(StringLiterals.StatusReadComplete);
            ToggleAll(true);
            ToggleProgBar(false);
            // Reset
            ResetVars();
            _deviceRead = true;
            saveToolStripMenuItem.Enabled = true;
            // The count is read before DisplayErrors clears the list.
            DisplayErrors(StringLiterals.StatusReadComplete + " " + _errorList.Count + " " +
                StringLiterals.Read.ToLower() + " " + StringLiterals.Errors.ToLower());
        }

        /// <summary>
        /// Validates the programmed data against the data read back from the device.
        /// </summary>
        private void ValidateProgData()
        {
            // Both the general row and every row of the input and watchdog tables are compared,
            // and the differences are added to _errorList. The list also still holds any read
            // errors from the validation read, so the final count covers both.
            SetStatus(StringLiterals.ValidationStarted);
            ValidateGeneralProgData();
            ValidateInputsProgData("Input");
            ValidateInputsProgData("WatchDog");
            _isValidating = false;
            ProgramComplete(false);
            DisplayErrors(StringLiterals.StatusProgramComplete + " " + _errorList.Count + " " +
                StringLiterals.Validation.ToLower() + " " + StringLiterals.Errors.ToLower());
        }

        /// <summary>
        /// Inserts a tx or rx message to the list view 
        /// </summary>
        /// <param name="msg">The message to insert.</param>
        private void InsertLstMsg(string msg)
        {
            // Index 0 keeps the newest entry at the top of the list.
            lstInfo.Items.Insert(0, msg);
        }

        /// <summary>
        /// Inserts a status message to the list view.
        /// </summary>
        /// <param name="msg">The message to insert.</param>
        private void InsertInfoLstMsg(string msg)
        {
            // The timestamp uses the thread culture set in the constructor.
            lstInfo.Items.Insert(0, "-----< " + DateTime.Now + " >-----< " + msg + " >-----");
        }

        /// <summary>
        /// Validates general data from the device.
        /// </summary>
        private void ValidateGeneralProgData()
        {
            // Only row 0 of each General table is compared.
            PsdDs.GeneralRow progDataRow = _progData.General[0];
            PsdDs.GeneralRow dataRow = psdDs.General[0];
            // Every column is compared by its text form, including columns that are read but never
            // written, so a value the device reports differently from the file or screen shows as
            // a difference.
            for (int i = 0; i < psdDs.General.Columns.Count; i++)
            {
                string txData = progDataRow[i].ToString();
                string rxData = dataRow[i].ToString();

                if (!txData.Equals(rxData))
                {
                    // A line looks like "Debounce, <TX>5 ≠ <RX>4.5", with the column caption, then
                    // the sent value, then the read-back value.
                    string errorMsg = psdDs.General.Columns[i].Caption + ", <TX>" + txData + " " + '≠' + " <RX>" + rxData;
                    InsertLstMsg(errorMsg);
                    _errorList.Add(errorMsg);
                }
            }
        }

        /// <summary>
        /// Validates input data from the device.
        /// </summary>
        private void ValidateInputsProgData(string tableName)
        {
            // The table name picks the label used in messages, and any other name leaves the label
            // empty.
            string loopType = String.Empty;
            switch (tableName)
            {
                case "Input":
                    loopType = "Input";
                    break;
                case "WatchDog":
                    loopType = "Watch Dog";
                    break;
            }

            // Iterate through all the inputs to validate agains the inputs in the progData.
            int dbCount = psdDs.Tables[tableName].Rows.Count;
            // The row count comes from the live table, and the snapshot must have at least as many
            // rows. Both tables are InputDataTable instances, so the Input table's columns also
            // index the WatchDog rows.
            for (int i = 0; i < dbCount; i++)
            {
                PsdDs.InputRow progDataRow = (PsdDs.InputRow)_progData.Tables[tableName].Rows[i];
                PsdDs.InputRow dataRow = (PsdDs.InputRow)psdDs.Tables[tableName].Rows[i];
                // Ignore the input table primary key.
                for (int col = 1; col < psdDs.Input.Columns.Count; col++)
                {
                    string txData = progDataRow[col].ToString();
                    string rxData = dataRow[col].ToString();
                    if (!txData.Equals(rxData))
                    {
                        string errorMsg = loopType + " " + (i + 1) + ", " + psdDs.Input.Columns[col].Caption +
                            ", <TX>" + txData + " " + '≠' + " <RX>" + rxData;
                        InsertLstMsg(errorMsg);
                        _errorList.Add(errorMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Displays all validation errors in a error list.
        /// </summary>
        private void DisplayErrors(string initialMsg)
        {
            // The heading comes first, followed by one message per line.
            StringBuilder sb = new StringBuilder();
            sb.Append(initialMsg + "\n\n");
            foreach (string s in _errorList)
                sb.Append(s + '\n');
            Helpers.ShowMsg(sb.ToString(),
                _errorList.Count > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            // Clearing the list here keeps the next operation from reporting errors it did not
            // cause.
            _errorList.Clear();
        }

        private void ToggleMenuItems(bool enabled)
        {
            mnuFile.Enabled = enabled;
            optionsToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Applies the same enabled state to Program, Read, the File menu and the Options menu.
        /// </summary>
        private void ToggleAll(bool enabled)
        {
            ToggleControlButtons(enabled);
            ToggleMenuItems(enabled);
        }

        /// <summary>
        /// Program complete process.
        /// </summary>
        private void ProgramComplete(bool hasFailed)
        {
            // Shared end of a program run, called on failure from ParseTxData and on success from
            // ValidateProgData, which runs after the validation read.
            _tmrTimeout.Stop();
            // Reset
            ResetVars();
            ToggleProgBar(false);
            // Hack to refresh radio buttons.
            cmbInput.SelectedIndex = 1;
            cmbInput.SelectedIndex = 0;
            InsertInfoLstMsg(hasFailed ? StringLiterals.StatusProgamFailed : StringLiterals.StatusProgramComplete);
            ToggleAll(true);
            btnConnectDisconnect.Enabled = true;
            SetStatus(hasFailed ? StringLiterals.StatusProgamFailed : StringLiterals.StatusProgramComplete);
        }

        private void ParseFirmwareSettings(string rxData)
        {
            // The raw reply is stored first, so it is kept even if UpdateDefaultValues then
            // throws.
            psdDs.General[0].FirmwareSettings = rxData; // Must store the value before parsing.
            UpdateDefaultValues(rxData);
        }

        private void UpdateDefaultValues(string values)
        {
            try
            {
                // Only the first two comma-separated values are used, as the minimum and maximum
                // frequency. For "400,470" FreqMin is 400 and FreqMax is 470.
                string[] alValues = values.Split(',');
                FirmwareDefaultSettings.FreqMin = Convert.ToDouble(alValues[0]);
                FirmwareDefaultSettings.FreqMax = Convert.ToDouble(alValues[1]);
            }
            catch (Exception ex)
            {
                throw new FormatException(StringLiterals.FirmwareSettingsError + " " + ex.Message);
            }
        }

        /// <summary>
        /// Parses the given Rx data parameter and stores
        /// it in the given table name.
        /// 
        /// Format: comma separated switch states, then (CA/CN) Ric_Code beepLevel message
        /// </summary>
        private void ParseInput(string rxData, string tableName)
        {
            // Expects six single-character switch fields separated by commas, one more character,
            // then the pager text. For "1,0,3,1,0,0,CA1234567 2 HELLO" it stores enabled, no
            // watchdog, count 3, no rapid, not held, type CA, RIC 1234567, beep 2 and message
            // HELLO.
            try
            {
                bool enabled = true;
                bool watchDogEnabled;
                int transmissionCount;
                int beepLevel = Globals.DefaultBeepLevel;
                bool usePocsagRapid;
                string pagerType = "CA";
                string ricCode = "1234567";
                string message = String.Empty;

                bool sendWhileHeld;
                // The first 11 characters are the six switch fields. Character 11 is skipped, and
                // the text after it is the pager part.
                string switches = rxData.Substring(0, 11);
                string[] switchStates = switches.Split(',');
                message = rxData.Substring(12);

                enabled = switchStates[0] == "1";
                watchDogEnabled = switchStates[1] == "1";
                transmissionCount = Convert.ToInt32(switchStates[2]);
                Convert.ToInt32(switchStates[3]); // Must be numeric.

                usePocsagRapid = switchStates[4] == "1";
                sendWhileHeld = switchStates[5] == "1";

                // The type test ignores case, so "ca" and "CA" both give CA. Anything else is
                // stored as CN.
                pagerType = message.ToLower().StartsWith("ca") ? "CA" : "CN";
                ricCode = message.Substring(2, 7);
                // The RIC takes characters 2 to 8, character 9 is a separator, and the beep level
                // must be the single digit at character 10.
                beepLevel = Convert.ToInt32(message.Substring(10, 1));
                // Character 11 is a separator. A pager part shorter than 12 characters has no
                // message.
                message = message.Length < 12 ? String.Empty : message.Substring(12);

                // The row is chosen by _dsInputIndex, so the reply must arrive while that index
                // still points at the input that was queried.
                PsdDs.InputRow dataRow = (PsdDs.InputRow)psdDs.Tables[tableName].Rows[_dsInputIndex];
                dataRow.PagerTypeFk = pagerType;
                dataRow.RicCode = ricCode;
                dataRow.BeepLevel = beepLevel;
                dataRow.Message = message;
                dataRow.Enabled = enabled;
                dataRow.SendWhileHeld = sendWhileHeld;
                dataRow.UsePocsagRapid = usePocsagRapid;
                dataRow.WatchDogEnabled = watchDogEnabled;
                dataRow.TransmissionCount = transmissionCount;
            }
            catch (Exception)
            {
                // Every failure, including a reply shorter than the fixed layout, becomes a
                // FormatException carrying the reply text.
                throw new FormatException(rxData + " is not in the correct format.");
            }
        }

        /// <summary>
        /// Parses the given Rx data parameter and stores
        /// it in the watch dog table.
        /// 
        /// Format: (CA/CN) Ric_Code beepLevel Message
        /// </summary>
        private void ParseWatchDogMessage(string rxData)
        {
            // Uses the same layout as an input's pager part, without switch fields. "CN1234567 1
            // TEST" gives type CN, RIC 1234567, beep 1 and message TEST, all written to row 0 of
            // the WatchDog table.
            try
            {
                int beepLevel = Globals.DefaultBeepLevel;
                string pagerType = "CA";
                string ricCode = "1234567";
                string message = String.Empty;

                // The type match ignores case because a lower-case type marks the 1200 baud
                // setting; see SetBaudRate.
                if (rxData.ToLower().StartsWith("CA".ToLower()))
                    pagerType = "CA";
                else
                    pagerType = "CN";

                // Fixed positions again: the RIC is characters 2 to 8 and the beep digit is at 10.
                ricCode = rxData.Substring(2, 7);
                beepLevel = Convert.ToInt32(rxData.Substring(10, 1));
                message = rxData.Length < 12 ? "" : rxData.Substring(12);

                // Only the pager fields are set here. The watchdog row's flags and count are left
                // as they were.
                PsdDs.InputRow dataRow = (PsdDs.InputRow)psdDs.Tables["WatchDog"].Rows[0];
                dataRow.PagerTypeFk = pagerType;
                dataRow.RicCode = ricCode;
                dataRow.BeepLevel = beepLevel;
                dataRow.Message = message;
            }
            catch (Exception ex)
            {
                throw new FormatException(rxData + ". " + ex.Message);
            }
        }

        /// <summary>
        /// Clears the list view.
        /// </summary>
        private void ClearList()
        {
            // Clears only the on-screen log. Pending errors in _errorList are kept.
            lstInfo.Items.Clear();
            SetStatus("...");
        }

        /// <summary>
        /// Event driven by program click.
        /// </summary>
        private void OnBtnProgram_Click(object sender, EventArgs e)
        {
            // Verify all data prior to program.
            if (InputsValidated())
            {
                // Turn on progress bar.
                ToggleProgBar(true);

                // The progress bar is already on when the port check fails. The forced disconnect
                // then turns it off.
                if (_serialComms.IsPortReadyForWriting())
                    InitProgram();
                else
                    ChangeConnectionState(true);
            }
        }

        /// <summary>
        /// Blocks programming when a numeric-pager input has a message with characters other than
        /// those the pattern allows, and names each such input as "Action n" from 1.
        /// </summary>
        private bool InputsValidated()
        {
            StringBuilder invalidPagerInputsMsg = new StringBuilder();

            // Check for invalid numeric ric code with symbols.
            for (int i = 0; i < Globals.MaxInputs; i++)
            {
                PsdDs.InputRow inputRow = psdDs.Input[i];
                // Allows digits, whitespace, '-', '[', ']' and 'U', and needs at least one
                // character. So "123-456" passes, while "12A" and an empty message fail.
                Regex numericCharRe = new Regex("^[\\d\\s\\-\\[\\]U]+$");
                string inputName = "Action " + (i + 1).ToString();
                if (inputRow.PagerTypeFk == "CN") // Numeric pager
                {
                    if (!numericCharRe.IsMatch(inputRow.Message))
                    {
                        invalidPagerInputsMsg.Append(inputName + '\r');
                    }
                }
            }
            // Every bad input is listed in one message before returning false, so nothing is sent.
            if (invalidPagerInputsMsg.Length > 0)
            {
                Helpers.ShowMsg(String.Format(StringLiterals.NumericPagerFormatError, "\n\n" + invalidPagerInputsMsg.ToString() + "\n\n"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initiate the program procedure.
        /// </summary>
        private void InitProgram()
        {
            // Programming opens with the programming-mode command. ParseProgMode, seeing
            // Programming mode, then sends the debounce write as the first setting.
            _commsMode = CommsMode.Programming;
            // The snapshot is taken before anything is sent, so it holds exactly the values that
            // validation will expect back.
            StoreProgData();
            ToggleAll(false);
            btnConnectDisconnect.Enabled = false;
            ResetTimeout();
            _serialComms.IsListening = true;
            InsertInfoLstMsg(StringLiterals.StatusProgramStarted);
            SetStatus(StringLiterals.StatusProgramming);
            ToggleProgMode(true);
        }

        /// <summary>
        /// Stores the current dataset as progData to validate against once read process has completed.
        /// </summary>
        private void StoreProgData()
        {
            // AcceptChanges first makes the copy hold current values with no pending row states.
            // Copy duplicates both schema and data.
            psdDs.AcceptChanges();
            _progData = (PsdDs)psdDs.Copy();
        }

        /// <summary>
        /// Turn on device's programming mode.
        /// </summary>
        private void ToggleProgMode(bool on)
        {
            _currentCmd = SerialCmd.PROG_MODE;
            // Uses a double asterisk, so turning the mode on sends "**PROG_MODE=1\r" and turning
            // it off sends "**PROG_MODE=0\r".
            string txdCmd = "**" + _currentCmd + (on ? "=1" : "=0") + '\r';
            _currentTxd = txdCmd;
            _serialComms.IsListening = true;
            _serialComms.Write(txdCmd);
        }

        /// <summary>
        /// Sends a true or false value to the device.
        /// </summary>
        private void SendBoolProgCmd(SerialCmd cmd, GeneralColumns columnName)
        {
            // The column must hold a bool. InvertTxData true is sent as "*PSD_INV_TX=1\r".
            string colVal = (bool)psdDs.General[0][columnName.ToString()] ? "1" : "0";
            string msg = "*" + cmd + "=" + colVal + '\r';
            _currentTxd = msg;
            _currentCmd = cmd;
            _serialComms.Write(msg);
        }

        private void SendCmd(SerialCmd cmd)
        {
            // Sends the bare command name with no value, as "*NAME\r".
            string msg = "*" + cmd + '\r';
            _currentTxd = msg;
            _currentCmd = cmd;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends a value to the device.
        /// </summary>
        private void SendGeneralProgCmd(SerialCmd cmd, GeneralColumns columnName)
        {
            // The column value is written with its current-culture ToString, for example
            // DelayRetry 5 gives "*PSD_DELAY_RETRY=5\r".
            string msg = "*" + cmd + "=" 
                + psdDs.General[0][columnName.ToString()].ToString() + '\r'; 
            _currentTxd = msg;
            _currentCmd = cmd;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the debounce value to the device.
        /// Requires multiplication by 10;
        /// </summary>
        private void SendProgDebounceCmd()
        {
            // Reverses ParseDebounce, so a debounce of 5 is sent as "*PSD_INPUT_DEBOUNCE=50\r".
            string msg = "*" + SerialCmd.PSD_INPUT_DEBOUNCE + "=" + psdDs.General[0].Debounce * 10 + '\r';
            _currentTxd = msg;
            _currentCmd = SerialCmd.PSD_INPUT_DEBOUNCE;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the frequency value to the  device.
        /// Requires "=" symbol and comma seperated value.
        /// </summary>
        private void SendFreqProgCmd()
        {
            // Frequency 459.5 gives 45950000, and spacing 1250 is padded to four digits, giving
            // "*PSD_F=45950000,1250,\r" with a trailing comma before the terminator.
            long freq = Convert.ToInt64(psdDs.General[0].Frequency * 100000);
            long spacing = psdDs.General[0].ChannelSpacingFk;

            string msg = "*" + SerialCmd.PSD_F + "=" +
                freq.ToString() + "," + spacing.ToString("0000") + "," + '\r';

            _currentTxd = msg;
            _currentCmd = SerialCmd.PSD_F;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the hard reset command.
        /// </summary>
        private void SendResProgCmd()
        {
            // The reset is sent with a double asterisk, like the programming-mode command.
            string msg = "**" + SerialCmd.RES + '\r';
            _currentTxd = msg;
            _currentCmd = SerialCmd.RES;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the watch dog frequency.
        /// </summary>
        private void SendWatchDogFreqProgCmd()
        {
            // Reverses ParseWatchDogFreq: 60 minutes is sent as "*PSD_WDOG_FREQ=3600\r".
            // Convert.ToInt32 rounds fractional seconds.
            int wdogSeconds = Convert.ToInt32(psdDs.General[0].WatchDogFreq * 60);
            string msg = "*" + SerialCmd.PSD_WDOG_FREQ + "=" + wdogSeconds + '\r';
            _currentTxd = msg;
            _currentCmd = SerialCmd.PSD_WDOG_FREQ;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the watch dog message.
        /// </summary>
        private void SendWatchDogMessageProgCmd()
        {
            PsdDs.InputRow wdRow = (PsdDs.InputRow)psdDs.Tables["WatchDog"].Rows[0];

            // Convert to lower case if 1200 baud rate
            string pagerType = psdDs.General[0].BaudRate1200
                ? wdRow.PagerTypeFk.ToLower() : wdRow.PagerTypeFk.ToUpper();

            // With 1200 baud on and type CN, RIC 1234567, beep 1 and message TEST, the text is
            // "*PSD_WDOG_MESSAGE=cn1234567 1 TEST\r". The lower-case type is what SetBaudRate
            // later reads back as 1200 baud.
            string msg = "*" + SerialCmd.PSD_WDOG_MESSAGE.ToString() + "=" + pagerType
                + wdRow.RicCode + " " + wdRow.BeepLevel.ToString() + " " + wdRow.Message + '\r';

            _currentTxd = msg;
            _currentCmd = SerialCmd.PSD_WDOG_MESSAGE;
            _serialComms.Write(msg);
        }

        /// <summary>
        /// Sends the input data to the device.
        /// </summary>
        private void SendInputProgCmd(SerialCmd cmd, int index)
        {
            PsdDs.InputRow inputRow = psdDs.Input[index];

            // The fields are the input number, enabled, watchdog, transmission count, a constant
            // 1, rapid, held, then the pager text. On reading back, ParseInput only checks that
            // this constant field is numeric.
            string progStringTemplate = "*{0}={1},{2},{3},{4},1,{5},{6},{7}{8}";

            // Convert to lower case if 1200 baud rate
            string pagerType = psdDs.General[0].BaudRate1200
                ? inputRow.PagerTypeFk.ToLower() : inputRow.PagerTypeFk.ToUpper();

            // For row 0 with enabled, count 3 and the other flags off, type CA, RIC 1234567, beep
            // 2, message HELLO and 1200 baud off, the text is
            // "*PSD_INPUT_L=1,1,0,3,1,0,0,CA1234567 2 HELLO\r".
            string progString = String.Format(progStringTemplate, cmd, index + 1,
                inputRow.Enabled ? "1" : "0",
                inputRow.WatchDogEnabled ? "1" : "0",
                inputRow.TransmissionCount,
                inputRow.UsePocsagRapid ? "1" : "0",
                inputRow.SendWhileHeld ? "1" : "0",
                pagerType + inputRow.RicCode + " " + inputRow.BeepLevel + " " +
                inputRow.Message, '\r');

            _currentTxd = progString;
            _currentCmd = cmd;
            _serialComms.Write(progString);
        }

        /// <summary>
        /// Parses the prog mode data.
        /// </summary>
        private void ParseProgMode(string rxData)
        {
            // The reply to the programming-mode command is only logged. Its content is not checked
            // before the next step.
            string msg = "<TX>" + _currentTxd.Trim() + "<RX>" + rxData;
            InsertLstMsg(msg);

            // The same reply starts the read chain, starts the program chain, or ends the connect
            // handshake, depending on the mode set by the operation that sent it.
            switch (_commsMode)
            {
                case CommsMode.Reading:
                    ResetTimeout();
                    SendReadCmd(SerialCmd.PSD_INPUT_DEBOUNCE);
                    break;
                case CommsMode.Programming:
                    ResetTimeout();
                    SendProgDebounceCmd();
                    break;
                case CommsMode.None: // This means connection is trying to find out what device.
                    _tmrTimeout.Stop();
                    _serialComms.IsListening = false;
                    // Listening is already off here, and CheckFirmwareCompatibility turns it back
                    // on before sending SN.
                    if (_isConnecting)
                    {
                        _isConnecting = false;
                        CheckFirmwareCompatibility();
                    }
                    break;
            }
        }

        /// <summary>
        /// Parses the incoming data from the device
        /// during the programming state.
        /// </summary>
        private void ParseTxData(string rxData)
        {
            // Handles one delayed reply while programming. It logs the reply, decides between
            // retry and advance, then writes either the same setting again or the next one in the
            // same order the read uses, ending with BeginValidation after the last input.
            string msg = String.Empty;

            try
            {
                msg = "<TX>" + _currentTxd.Trim() + "<RX>" + rxData;
                InsertLstMsg(msg);

                string txErrMsg = String.Empty;
                // A failed reply uses up one retry and resends the same command. Once no retries
                // are left, the run stops and the last error message is shown.
                if (HasWriteErrors(rxData, out txErrMsg))
                {
                    if (_retriesRemaining > 0) // Attempt to send data..
                    {
                        _retryRequired = true;
                        _retriesRemaining--;
                    }
                    else // Too many retries.
                    {
                        // Only the final error message of the failed command is recorded. Errors
                        // that were retried successfully are not kept.
                        _errorList.Add(txErrMsg);
                        ProgramComplete(true);
                        DisplayErrors(StringLiterals.StatusProgamFailed);
                        return;
                    }
                }
                else
                {
                    // Each OK reply gives the next command the full retry budget again.
                    _retriesRemaining = Globals.MaxRetries; // Reset retries value.
                    _retryRequired = false;
                }

                // Each case restarts the timeout and writes either the same command, when a retry
                // is due, or the next setting.
                switch (_currentCmd)
                {
                    case SerialCmd.PROG_MODE:
                        // The information has already been displayed on the winow.
                        break;
                    case SerialCmd.PSD_INPUT_DEBOUNCE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendProgDebounceCmd(); // Retry
                        else
                            SendBoolProgCmd(SerialCmd.PSD_INV_TX, GeneralColumns.InvertTxData);
                        break;
                    case SerialCmd.PSD_INV_TX:
                        ResetTimeout();
                        if (_retryRequired)
                            SendBoolProgCmd(SerialCmd.PSD_INV_TX, GeneralColumns.InvertTxData); // Retry
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry);
                        break;
                    case SerialCmd.PSD_DELAY_RETRY:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_DELAY_RETRY, GeneralColumns.DelayRetry); // Retry
                        else
                            SendFreqProgCmd();
                        break;
                    case SerialCmd.PSD_F:
                        ResetTimeout();
                        if (_retryRequired)
                            SendFreqProgCmd(); // Retry
                        else
                            SendGeneralProgCmd(SerialCmd.PSD_SENT_RESPONSE, GeneralColumns.SentResponse);
                        break;
                    case SerialCmd.PSD_SENT_RESPONSE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_SENT_RESPONSE, GeneralColumns.SentResponse); // Retry
                        else
                        {
                            // v1.2.3 doesn't support low battery.
                            if (FirmwareDefaultSettings.Version >= 1.3)
                                SendGeneralProgCmd(SerialCmd.PSD_LOW_BATT_MSG, GeneralColumns.LowBattAction);
                            else
                                SendWatchDogFreqProgCmd();
                        }
                        break;
                    case SerialCmd.PSD_LOW_BATT_MSG:
                        ResetTimeout();
                        if (_retryRequired)
                            SendGeneralProgCmd(SerialCmd.PSD_LOW_BATT_MSG, GeneralColumns.LowBattAction); // Retry
                        else
                            SendWatchDogFreqProgCmd();
                        break;
                    case SerialCmd.PSD_WDOG_FREQ:
                        ResetTimeout();
                        if (_retryRequired)
                            SendWatchDogFreqProgCmd(); // Retry
                        else
                            SendWatchDogMessageProgCmd();
                        break;
                    case SerialCmd.PSD_WDOG_MESSAGE:
                        ResetTimeout();
                        if (_retryRequired)
                            SendWatchDogMessageProgCmd(); // Retry
                        else
                        {
                            // The watchdog message is followed by the inputs, starting again from
                            // row 0.
                            _dsInputIndex = 0;
                            SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex);
                        }
                        break;
                    case SerialCmd.PSD_INPUT_L:
                        ResetTimeout();
                        if (_retryRequired)
                            SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex); // Retry
                        else
                        {
                            // After the last input (index MaxInputs − 1) the index reaches
                            // MaxInputs, and writing gives way to the validation read.
                            _dsInputIndex++;
                            if (_dsInputIndex < Globals.MaxInputs)
                                SendInputProgCmd(SerialCmd.PSD_INPUT_L, _dsInputIndex);
                            else
                            {
                                // The timeout is stopped before the read starts, and InitRead
                                // re-arms it.
                                _tmrTimeout.Stop();
                                BeginValidation();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ResetAfterError(ex.Message, msg);
            }
        }

        /// <summary>
        /// Reuses the normal read path. With _isValidating set, EndRead compares the values read
        /// back with _progData instead of finishing a plain read.
        /// </summary>
        private void BeginValidation()
        {
            _isValidating = true;
            OnBtnRead_Click(null, null);
        }

        /// <summary>
        /// Toggles all control buttons connected property.
        /// </summary>
        private void ToggleControlButtons(bool isConnected)
        {
            // Both buttons follow the given flag together. The parameter name does not limit what
            // callers pass.
            btnProgram.Enabled = isConnected;
            btnRead.Enabled = isConnected;
        }

        /// <summary>
        /// Event driven by Exit Click.
        /// </summary>
        private void OnExitToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Closing raises FormClosed, whose handler disconnects before Dispose runs.
            Close();
            Dispose();
        }


        /// <summary>
        /// Event driven by Load Click.
        /// </summary>
        private void OnLoadToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// Event driven by Save Click.
        /// </summary>
        private void OnSaveToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Sets the baud rate depending on the text of the incoming data.
        /// </summary>
        /// <param name="rxd">The incoming data.</param>
        private void SetBaudRate(String rxd)
        {
            // The match is case-sensitive, so only a lower-case "cn" or "ca" prefix sets 1200
            // baud. "CA1234567 1 X" clears the flag, and "ca1234567 1 X" sets it.
            bool is1200 = rxd.StartsWith("CN".ToLower()) || rxd.StartsWith("CA".ToLower());
            psdDs.General[0].BaudRate1200 = is1200;
        }

        /// <summary>
        /// Saves the current dataset to file.
        /// </summary>
        private void SaveData()
        {
            // The file name is captured before writing so the error messages can include it.
            String fileName = String.Empty;
            try
            {
                sfdSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                DialogResult result = sfdSaveFile.ShowDialog();

                if (result.Equals(DialogResult.OK))
                {
                    fileName = sfdSaveFile.FileName;
                    // The current product version is written into AppInfo, which is what LoadData
                    // checks when the file is opened again.
                    psdDs.AppInfo[0].Version = Application.ProductVersion;
                    psdDs.AcceptChanges();
                    psdDs.WriteXml(fileName);
                    Helpers.ShowMsg(StringLiterals.SaveXmlSuccess + fileName, MessageBoxIcon.Asterisk);
                }
            }
            catch (IOException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
            catch (XmlException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
            catch (ConstraintException ex)
            {
                Helpers.ShowMsg(StringLiterals.XmlSaveError + fileName + " " + ex.Message);
            }
        }

        /// <summary>
        /// Event driven by menu general item click.
        /// </summary>
        private void OnMnuGeneral_Click(object sender, EventArgs e)
        {
            // accepts all changes
            psdDs.AcceptChanges();
            // The dialog edits the live psdDs itself. AcceptChanges beforehand clears pending row
            // states before the dialog works on it.
            GeneralSettingsForm generalForm = new GeneralSettingsForm(psdDs);
            generalForm.ShowDialog();
        }

        /// <summary>
        /// Event driven by Help -> About menu item click.
        /// </summary>
        private void OnAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Event driven by input combo box selected index changed.
        /// </summary>
        private void OnCmbInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving the binding position switches every bound input control to the selected
            // input's row.
            bisLowInputs.Position = cmbInput.SelectedIndex;
        }

        /// <summary>
        /// Resets the device.
        /// </summary>
        private void ResetDevice()
        {
            // Listening is turned on so the reset reply can reach ParseRxData, but the port is
            // closed right after writing.
            if (_serialComms.IsPortReadyForWriting())
            {
                _serialComms.IsListening = true;
                SendResProgCmd();
                _serialComms.DTR = false;
                _serialComms.Disconnect();
            }
        }

        /// <summary>
        /// Event driven by main form closed.
        /// Ensure the serial port is closed.
        /// </summary>
        private void OnMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Forced disconnect, so closing the form also resets the device and releases the port
            // when it is still writable.
            ChangeConnectionState(true);
        }

        private void OnMnuWatchDog_Click(object sender, EventArgs e)
        {
            // The dialog gets the live dataset, so its edits go straight into the WatchDog table
            // and the General row.
            WatchDogForm wdForm = new WatchDogForm(psdDs);
            wdForm.ShowDialog();
        }

        /// <summary>
        /// Stores the selected port in the settings.
        /// </summary>
        private void OnMnuPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is saved to the settings at once and is the port ChangeConnectionState
            // reads on the next connect.
            Settings.Default.ComPort = mnuPorts.SelectedItem.ToString();
            Settings.Default.Save();
        }

        /// <summary>
        /// Validates the ric code.
        /// </summary>
        private void OnTxtLowRicCode_TextChanged(object sender, EventArgs e)
        {
            TextBox tbCaller = sender as TextBox;
            // Runs on every text change, before Validating checks the result.
            Helpers.ValidateRicCode(tbCaller, e);
        }

        private void OnTxtLowRicCode_Validating(object sender, CancelEventArgs e)
        {
            TextBox tbCaller = sender as TextBox;
            // Padding happens before the colour check, so a short entry such as "123" becomes
            // "0000123" before it is judged.
            PadTbRic(tbCaller);
            if (tbCaller.ForeColor == Color.Red)
            {
                _ep.SetError(tbCaller, StringLiterals.ValRicCode);
                e.Cancel = true;
            }
            else
                _ep.SetError(tbCaller, String.Empty);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Pads a text field with 0's to ensure its 7 digits in length.
        /// </summary>
        public static void PadTbRic(TextBox tb)
        {
            // Pads on the left with zeros up to MaxRicChars, so "123" with a limit of 7 becomes
            // "0000123". Longer text is left unchanged.
            tb.Text = tb.Text.PadLeft(Globals.MaxRicChars, '0');
        }

        /// <summary>
        /// Determines of the given controls' forecolor is red,
        /// which in some places indicates an error in user input.
        /// </summary>
        public static bool FieldError(TextBox tb)
        {
            // Red text is the error marker that the RIC validation handlers rely on.
            return tb.ForeColor == Color.Red; // Validation color.
        }
        #endregion

        #region Validation

        /// <summary>
        /// Checks all controls set for validation are given valid entries.
        /// </summary>
        private bool AreControlsValidated()
        {
            // Checks the RIC box only, using the same colour marker, and flags it with the error
            // provider when it fails.
            bool controlsValidated = true;

            if (FieldError(txtLowRicCode))
            {
                _ep.SetError(txtLowRicCode, StringLiterals.ValRicCode);
                controlsValidated = false;
            }
            return controlsValidated;
        }
        #endregion

        #region Events

        /// <summary>
        /// Event driven by clear button click.
        /// </summary>
        private void OnBtnClear_Click(object sender, EventArgs e)
        {
            ClearList();
        }

        private void OnTxtMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert CR to SPACE, CR is a message terminator.
            Helpers.ReplaceChar(e, Globals.Cr, ' ');
        }

        private void OnChkLowSendWhileHeld_CheckStateChanged(object sender, EventArgs e)
        {
            // While Send While Held is ticked, the transmission count is forced to 1 and locked.
            // The bound control pushes that 1 into the current input row at once.
            if (chkLowSendWhileHeld.Checked) // Checked > transmit count = 1
            {
                nudLowTransmissionCount.Enabled = false;
                nudLowTransmissionCount.Value = 1;
            }
            else // Unchecked > enable transmit count.
                nudLowTransmissionCount.Enabled = true;
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the form's controls. Most input controls are bound to bisLowInputs, so they edit
        /// the Input row at its current position, while cmbLowPagerType lists the PagerType rows
        /// and stores the chosen Id in PagerTypeFk.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnProgram = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.sspStatus = new System.Windows.Forms.StatusStrip();
            this.tspProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tspStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPorts = new System.Windows.Forms.ToolStripComboBox();
            this.mnuDiv01 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiv02 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWatchdog = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.sfdSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.bisLowInputs = new System.Windows.Forms.BindingSource(this.components);
            this.psdDs = new PsdDs();
            this.bisPagerType = new System.Windows.Forms.BindingSource(this.components);
            this.bisGeneral = new System.Windows.Forms.BindingSource(this.components);
            this.btnConnectDisconnect = new System.Windows.Forms.Button();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblDiv = new System.Windows.Forms.Label();
            this.chkLowSendWhileHeld = new System.Windows.Forms.CheckBox();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.chkLowUsePOCSAGRapid = new System.Windows.Forms.CheckBox();
            this.cmbLowPagerType = new System.Windows.Forms.ComboBox();
            this.nudLowTransmissionCount = new System.Windows.Forms.NumericUpDown();
            this.nudLowBeepLevel = new System.Windows.Forms.NumericUpDown();
            this.chkLowWdog = new System.Windows.Forms.CheckBox();
            this.chkLowEnabled = new System.Windows.Forms.CheckBox();
            this.txtLowRicCode = new System.Windows.Forms.TextBox();
            this.lblLowRetries = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblRicCode = new System.Windows.Forms.Label();
            this.lblPagerType = new System.Windows.Forms.Label();
            this.lblBeepLevel = new System.Windows.Forms.Label();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.txtLowMessage = new System.Windows.Forms.TextBox();
            this.sspStatus.SuspendLayout();
            this.mnuMainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowInputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisPagerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisGeneral)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTransmissionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).BeginInit();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnProgram
            // 
            this.btnProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProgram.Enabled = false;
            this.btnProgram.Location = new System.Drawing.Point(193, 131);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(75, 23);
            this.btnProgram.TabIndex = 3;
            this.btnProgram.Text = "Program";
            this.btnProgram.UseVisualStyleBackColor = true;
            this.btnProgram.Click += new System.EventHandler(this.OnBtnProgram_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Enabled = false;
            this.btnRead.Location = new System.Drawing.Point(274, 131);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.OnBtnRead_Click);
            // 
            // sspStatus
            // 
            this.sspStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspProgressBar,
            this.tspStatus});
            this.sspStatus.Location = new System.Drawing.Point(0, 377);
            this.sspStatus.Name = "sspStatus";
            this.sspStatus.Size = new System.Drawing.Size(385, 22);
            this.sspStatus.TabIndex = 14;
            this.sspStatus.Text = "statusStrip1";
            // 
            // tspProgressBar
            // 
            this.tspProgressBar.Maximum = 0;
            this.tspProgressBar.Name = "tspProgressBar";
            this.tspProgressBar.Size = new System.Drawing.Size(100, 16);
            this.tspProgressBar.Step = 1;
            // 
            // tspStatus
            // 
            this.tspStatus.Name = "tspStatus";
            this.tspStatus.Size = new System.Drawing.Size(113, 17);
            this.tspStatus.Text = "Status: Disconnected.";
            // 
            // lstInfo
            // 
            this.lstInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInfo.FormattingEnabled = true;
            this.lstInfo.HorizontalScrollbar = true;
            this.lstInfo.Location = new System.Drawing.Point(3, 3);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(351, 121);
            this.lstInfo.TabIndex = 15;
            this.lstInfo.TabStop = false;
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(385, 24);
            this.mnuMainMenu.TabIndex = 1;
            this.mnuMainMenu.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.OnLoadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.OnSaveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(95, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.CheckOnClick = true;
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPorts,
            this.mnuDiv01,
            this.mnuGeneral,
            this.mnuDiv02,
            this.mnuWatchdog});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // mnuPorts
            // 
            this.mnuPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mnuPorts.Name = "mnuPorts";
            this.mnuPorts.Size = new System.Drawing.Size(121, 21);
            this.mnuPorts.SelectedIndexChanged += new System.EventHandler(this.OnMnuPorts_SelectedIndexChanged);
            // 
            // mnuDiv01
            // 
            this.mnuDiv01.Name = "mnuDiv01";
            this.mnuDiv01.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuGeneral
            // 
            this.mnuGeneral.Name = "mnuGeneral";
            this.mnuGeneral.Size = new System.Drawing.Size(181, 22);
            this.mnuGeneral.Text = "General";
            this.mnuGeneral.Click += new System.EventHandler(this.OnMnuGeneral_Click);
            // 
            // mnuDiv02
            // 
            this.mnuDiv02.Name = "mnuDiv02";
            this.mnuDiv02.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuWatchdog
            // 
            this.mnuWatchdog.Name = "mnuWatchdog";
            this.mnuWatchdog.Size = new System.Drawing.Size(181, 22);
            this.mnuWatchdog.Text = "Watch Dog";
            this.mnuWatchdog.Click += new System.EventHandler(this.OnMnuWatchDog_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutToolStripMenuItem_Click);
            // 
            // ofdOpenFile
            // 
            this.ofdOpenFile.DefaultExt = "sal";
            this.ofdOpenFile.Filter = "Galritro files (*.sal) | *.sal";
            this.ofdOpenFile.Title = "Select Galritro 12-13SE *.sal file";
            // 
            // sfdSaveFile
            // 
            this.sfdSaveFile.DefaultExt = "sal";
            this.sfdSaveFile.Filter = "Galritro files (*.sal) | *.sal";
            // 
            // bisLowInputs
            // 
            this.bisLowInputs.DataMember = "Input";
            this.bisLowInputs.DataSource = this.psdDs;
            // 
            // psdDs
            // 
            this.psdDs.DataSetName = "PsdDs";
            this.psdDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bisPagerType
            // 
            this.bisPagerType.DataMember = "PagerType";
            this.bisPagerType.DataSource = this.psdDs;
            // 
            // bisGeneral
            // 
            this.bisGeneral.DataMember = "General";
            this.bisGeneral.DataSource = this.psdDs;
            // 
            // btnConnectDisconnect
            // 
            this.btnConnectDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectDisconnect.Location = new System.Drawing.Point(112, 131);
            this.btnConnectDisconnect.Name = "btnConnectDisconnect";
            this.btnConnectDisconnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnectDisconnect.TabIndex = 2;
            this.btnConnectDisconnect.Text = "Connect";
            this.btnConnectDisconnect.UseVisualStyleBackColor = true;
            this.btnConnectDisconnect.Click += new System.EventHandler(this.OnBtnConnectDisconnect_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.Controls.Add(this.btnClear);
            this.pnlInfo.Controls.Add(this.btnProgram);
            this.pnlInfo.Controls.Add(this.btnRead);
            this.pnlInfo.Controls.Add(this.lstInfo);
            this.pnlInfo.Controls.Add(this.btnConnectDisconnect);
            this.pnlInfo.Location = new System.Drawing.Point(15, 211);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(356, 158);
            this.pnlInfo.TabIndex = 3;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(3, 131);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(41, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.OnBtnClear_Click);
            // 
            // lblDiv
            // 
            this.lblDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiv.Location = new System.Drawing.Point(2, 38);
            this.lblDiv.Name = "lblDiv";
            this.lblDiv.Size = new System.Drawing.Size(351, 2);
            this.lblDiv.TabIndex = 70;
            // 
            // chkLowSendWhileHeld
            // 
            this.chkLowSendWhileHeld.AutoSize = true;
            this.chkLowSendWhileHeld.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "SendWhileHeld", true));
            this.chkLowSendWhileHeld.Location = new System.Drawing.Point(200, 151);
            this.chkLowSendWhileHeld.Name = "chkLowSendWhileHeld";
            this.chkLowSendWhileHeld.Size = new System.Drawing.Size(106, 17);
            this.chkLowSendWhileHeld.TabIndex = 10;
            this.chkLowSendWhileHeld.Text = "Send While Held";
            this.chkLowSendWhileHeld.UseVisualStyleBackColor = true;
            this.chkLowSendWhileHeld.CheckedChanged += new System.EventHandler(this.OnChkLowSendWhileHeld_CheckStateChanged);
            // 
            // cmbInput
            // 
            this.cmbInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput.FormattingEnabled = true;
            this.cmbInput.Location = new System.Drawing.Point(73, 10);
            this.cmbInput.Name = "cmbInput";
            this.cmbInput.Size = new System.Drawing.Size(71, 21);
            this.cmbInput.TabIndex = 1;
            this.cmbInput.SelectedIndexChanged += new System.EventHandler(this.OnCmbInput_SelectedIndexChanged);
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(3, 13);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(40, 13);
            this.lblInput.TabIndex = 67;
            this.lblInput.Text = "Action:";
            // 
            // chkLowUsePOCSAGRapid
            // 
            this.chkLowUsePOCSAGRapid.AutoSize = true;
            this.chkLowUsePOCSAGRapid.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "UsePocsagRapid", true));
            this.chkLowUsePOCSAGRapid.Location = new System.Drawing.Point(200, 128);
            this.chkLowUsePOCSAGRapid.Name = "chkLowUsePOCSAGRapid";
            this.chkLowUsePOCSAGRapid.Size = new System.Drawing.Size(123, 17);
            this.chkLowUsePOCSAGRapid.TabIndex = 9;
            this.chkLowUsePOCSAGRapid.Text = "Use POCSAG Rapid";
            this.chkLowUsePOCSAGRapid.UseVisualStyleBackColor = true;
            // 
            // cmbLowPagerType
            // 
            this.cmbLowPagerType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bisLowInputs, "PagerTypeFk", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmbLowPagerType.DataSource = this.bisPagerType;
            this.cmbLowPagerType.DisplayMember = "Type";
            this.cmbLowPagerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLowPagerType.FormattingEnabled = true;
            this.cmbLowPagerType.Location = new System.Drawing.Point(73, 46);
            this.cmbLowPagerType.Name = "cmbLowPagerType";
            this.cmbLowPagerType.Size = new System.Drawing.Size(100, 21);
            this.cmbLowPagerType.TabIndex = 2;
            this.cmbLowPagerType.ValueMember = "Id";
            // 
            // nudLowTransmissionCount
            // 
            this.nudLowTransmissionCount.AutoSize = true;
            this.nudLowTransmissionCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bisLowInputs, "TransmissionCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudLowTransmissionCount.Location = new System.Drawing.Point(268, 56);
            this.nudLowTransmissionCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudLowTransmissionCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLowTransmissionCount.Name = "nudLowTransmissionCount";
            this.nudLowTransmissionCount.Size = new System.Drawing.Size(34, 20);
            this.nudLowTransmissionCount.TabIndex = 6;
            this.nudLowTransmissionCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudLowBeepLevel
            // 
            this.nudLowBeepLevel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bisLowInputs, "BeepLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudLowBeepLevel.Location = new System.Drawing.Point(73, 73);
            this.nudLowBeepLevel.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudLowBeepLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLowBeepLevel.Name = "nudLowBeepLevel";
            this.nudLowBeepLevel.Size = new System.Drawing.Size(34, 20);
            this.nudLowBeepLevel.TabIndex = 3;
            this.nudLowBeepLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkLowWdog
            // 
            this.chkLowWdog.AutoSize = true;
            this.chkLowWdog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "WatchDogEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowWdog.Location = new System.Drawing.Point(200, 105);
            this.chkLowWdog.Name = "chkLowWdog";
            this.chkLowWdog.Size = new System.Drawing.Size(138, 17);
            this.chkLowWdog.TabIndex = 8;
            this.chkLowWdog.Text = "Resend with Watchdog";
            this.chkLowWdog.UseVisualStyleBackColor = true;
            // 
            // chkLowEnabled
            // 
            this.chkLowEnabled.AutoSize = true;
            this.chkLowEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bisLowInputs, "Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowEnabled.Location = new System.Drawing.Point(200, 82);
            this.chkLowEnabled.Name = "chkLowEnabled";
            this.chkLowEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkLowEnabled.TabIndex = 7;
            this.chkLowEnabled.Text = "Enabled";
            this.chkLowEnabled.UseVisualStyleBackColor = true;
            // 
            // txtLowRicCode
            // 
            this.txtLowRicCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisLowInputs, "RicCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLowRicCode.Location = new System.Drawing.Point(73, 99);
            this.txtLowRicCode.MaxLength = 7;
            this.txtLowRicCode.Name = "txtLowRicCode";
            this.txtLowRicCode.Size = new System.Drawing.Size(53, 20);
            this.txtLowRicCode.TabIndex = 4;
            this.txtLowRicCode.Text = "1234567";
            this.txtLowRicCode.TextChanged += new System.EventHandler(this.OnTxtLowRicCode_TextChanged);
            this.txtLowRicCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtLowRicCode_Validating);
            // 
            // lblLowRetries
            // 
            this.lblLowRetries.Location = new System.Drawing.Point(196, 49);
            this.lblLowRetries.Name = "lblLowRetries";
            this.lblLowRetries.Size = new System.Drawing.Size(72, 33);
            this.lblLowRetries.TabIndex = 65;
            this.lblLowRetries.Text = "Transmission count:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(3, 128);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(53, 13);
            this.lblMessage.TabIndex = 63;
            this.lblMessage.Text = "Message:";
            // 
            // lblRicCode
            // 
            this.lblRicCode.AutoSize = true;
            this.lblRicCode.Location = new System.Drawing.Point(3, 102);
            this.lblRicCode.Name = "lblRicCode";
            this.lblRicCode.Size = new System.Drawing.Size(55, 13);
            this.lblRicCode.TabIndex = 62;
            this.lblRicCode.Text = "RIC code:";
            // 
            // lblPagerType
            // 
            this.lblPagerType.AutoSize = true;
            this.lblPagerType.Location = new System.Drawing.Point(3, 49);
            this.lblPagerType.Name = "lblPagerType";
            this.lblPagerType.Size = new System.Drawing.Size(65, 13);
            this.lblPagerType.TabIndex = 58;
            this.lblPagerType.Text = "Pager Type:";
            // 
            // lblBeepLevel
            // 
            this.lblBeepLevel.AutoSize = true;
            this.lblBeepLevel.Location = new System.Drawing.Point(2, 75);
            this.lblBeepLevel.Name = "lblBeepLevel";
            this.lblBeepLevel.Size = new System.Drawing.Size(60, 13);
            this.lblBeepLevel.TabIndex = 60;
            this.lblBeepLevel.Text = "Beep level:";
            // 
            // pnlInput
            // 
            this.pnlInput.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlInput.Controls.Add(this.txtLowMessage);
            this.pnlInput.Controls.Add(this.lblInput);
            this.pnlInput.Controls.Add(this.lblDiv);
            this.pnlInput.Controls.Add(this.lblBeepLevel);
            this.pnlInput.Controls.Add(this.chkLowSendWhileHeld);
            this.pnlInput.Controls.Add(this.lblPagerType);
            this.pnlInput.Controls.Add(this.cmbInput);
            this.pnlInput.Controls.Add(this.lblRicCode);
            this.pnlInput.Controls.Add(this.lblMessage);
            this.pnlInput.Controls.Add(this.chkLowUsePOCSAGRapid);
            this.pnlInput.Controls.Add(this.lblLowRetries);
            this.pnlInput.Controls.Add(this.cmbLowPagerType);
            this.pnlInput.Controls.Add(this.txtLowRicCode);
            this.pnlInput.Controls.Add(this.chkLowEnabled);
            this.pnlInput.Controls.Add(this.nudLowTransmissionCount);
            this.pnlInput.Controls.Add(this.chkLowWdog);
            this.pnlInput.Controls.Add(this.nudLowBeepLevel);
            this.pnlInput.Location = new System.Drawing.Point(15, 27);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(356, 181);
            this.pnlInput.TabIndex = 2;
            // 
            // txtLowMessage
            // 
            this.txtLowMessage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bisLowInputs, "Message", true));
            this.txtLowMessage.Location = new System.Drawing.Point(73, 125);
            this.txtLowMessage.MaxLength = 39;
            this.txtLowMessage.Multiline = true;
            this.txtLowMessage.Name = "txtLowMessage";
            this.txtLowMessage.Size = new System.Drawing.Size(100, 53);
            this.txtLowMessage.TabIndex = 71;
            this.txtLowMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTxtMessage_KeyPress);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 399);
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.sspStatus);
            this.Controls.Add(this.mnuMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galritro 11-85SE PSD";
            this.Load += new System.EventHandler(this.OnMainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainForm_FormClosed);
            this.sspStatus.ResumeLayout(false);
            this.sspStatus.PerformLayout();
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bisLowInputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psdDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisPagerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bisGeneral)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLowTransmissionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowBeepLevel)).EndInit();
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
