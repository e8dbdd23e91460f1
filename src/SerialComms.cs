using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Galritro
{
    /// <summary>
    /// Carries one reply from the device with its trailing carriage return removed.
    /// </summary>
    public class ReadCompleteEventArgs : EventArgs
    {
        private string _rxData;

        public string RxData
        {
            get { return _rxData; }
            set { _rxData = value; }
        }

        public ReadCompleteEventArgs(string rxData)
        {
            _rxData = rxData;
        }
    }

    public class SerialComms
    {
        private StringBuilder _inBuffer;
        private SerialPort _sp;
        /// <summary>
        /// Checked on the receive thread and set from the caller's thread without locking.
        /// </summary>
        private bool _isListening; // can we look at the data incoming?


        public event EventHandler<ReadCompleteEventArgs> ReadComplete;

        /// <summary>
        /// When false, incoming data is read and discarded rather than assembled into replies.
        /// </summary>
        public bool IsListening
        {
            get
            {
                return _isListening;
            }
            set
            {
                _isListening = value;
            }
        }

        /// <summary>
        /// Reads and writes the port's DTR line directly. This needs Connect to have been called
        /// first, because _sp is null before that.
        /// </summary>
        public bool DTR
        {
            get
            {
                return _sp.DtrEnable;
            }
            set
            {
                _sp.DtrEnable = value;
            }
        }
        public SerialComms()
        {
           
            _inBuffer = new StringBuilder();
        }

        private void OnReadComplete(ReadCompleteEventArgs e)
        {
            // The delegate is copied first so that an unsubscribe on another thread between the
            // null check and the call can't leave a null to invoke.
            EventHandler<ReadCompleteEventArgs> handler = ReadComplete;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Checks the port by opening a temporary SerialPort on it. A successful open means no one
        /// else holds the port; the using block closes it again before the result is returned.
        /// </summary>
        public static bool IsPortInUse(string portName)
        {
            // returns true if the port is in use
            try
            {
                using (SerialPort port = new SerialPort(portName))
                {
                    port.Open();
                    return false;
                }
            }
            catch (UnauthorizedAccessException ue)
            {
                // Access denied and I/O failures both show their message and count as "in use".
                // Any other exception type, such as one for a malformed port name, is not caught
                // here and reaches the caller.
                Helpers.ShowMsg(ue.Message);
                
            }catch(System.IO.IOException ioe){
                Helpers.ShowMsg(ioe.Message);  
            }

           return true;
        }

        /// <summary>
        /// Empties the driver's input buffer and the partial-reply buffer. Output is left to go
        /// out, so a command written just before, such as the reset sent before Disconnect, still
        /// reaches the unit. Failures are swallowed, including the case where _sp is null or
        /// closed, so callers may call this at any time.
        /// </summary>
        public void ClearBuffers()
        {
            try
            {
                _sp.DiscardInBuffer();
                // Setting Length to 0 clears the text but keeps the builder's capacity for reuse.
                lock (_inBuffer)
                    _inBuffer.Length = 0;
            }
            catch (Exception)
            {
                // pretend dont know
            }
        }

        /// <summary>
        /// Opens the port at 9600 baud, 8 data bits, no parity, 1 stop bit, with RTS raised. Errors
        /// are shown to the user and not thrown. After a failure, _sp still refers to the new,
        /// unopened port.
        /// </summary>
        public void Connect(string portName)
        {
            try
            {
                _sp = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
                _sp.RtsEnable = true;
                // The handler is attached before Open so that no bytes arriving right after
                // opening are missed.
                _sp.DataReceived += new SerialDataReceivedEventHandler(_sp_DataReceived);
                _sp.Open();
                // Mono's SerialPort never raises DataReceived, so there the port is polled.
                if (Type.GetType("Mono.Runtime") != null)
                    new Thread(PollPort) { IsBackground = true }.Start(_sp);

            }
            catch (Exception ex)
            {
                Helpers.ShowMsg(ex.Message);   
            }

        }

        /// <summary>
        /// Calls the DataReceived handler whenever bytes are waiting, until the port closes.
        /// </summary>
        private void PollPort(object port)
        {
            SerialPort sp = (SerialPort)port;
            try
            {
                while (sp.IsOpen)
                {
                    if (sp.BytesToRead > 0)
                        _sp_DataReceived(sp, null);
                    else
                        Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                // The port was closed while it was being polled.
            }
        }

        /// <summary>
        /// The buffers are cleared and RTS and DTR are dropped before Close, so the unit sees the
        /// control lines go low. This does nothing if Connect was never called or the port is
        /// already closed.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_sp != null)
                {
                    if (_sp.IsOpen)
                    {
                        this.ClearBuffers();
                        _sp.RtsEnable = false;
                        _sp.DtrEnable = false;
                        _sp.Close();
                    }
                }
            }
            catch (Exception)
            {
                // On any failure while closing, the port is disposed instead, and the error is not
                // reported.
                _sp.Dispose();
                // pretend we dont know
            }
        }

       
        /// <summary>
        /// The port must exist and be open, and an empty write must succeed. Any failure shows its
        /// message and returns false.
        /// </summary>
        public bool IsPortReadyForWriting()
        {
            // returns true if port is open and is writing to it is successful
            if (_sp == null)
            {
                return false;
            }

            if(_sp.IsOpen == false) {
                return false;
            }

            try
            {
                
                // This probe also discards any pending input and partial reply, so don't call it
                // while a reply is expected.
                ClearBuffers();
                // An empty string sends no bytes. It still goes through the port's checks, which
                // throw if the port or device has gone away.
                _sp.Write(String.Empty);
                return true;
            }catch(InvalidOperationException ioe){
                Helpers.ShowMsg(ioe.Message);
            }catch(System.IO.IOException IOE){
                Helpers.ShowMsg(IOE.Message);
            }catch(UnauthorizedAccessException ue){
                Helpers.ShowMsg(ue.Message);
            }catch(Exception ee){
                Helpers.ShowMsg(ee.Message);
            }

            return false;
        }
            
        

        /// <summary>
        /// Errors are shown to the user, not thrown, so callers cannot tell whether the data was
        /// sent. Before Connect, _sp is null and the resulting exception's message is shown.
        /// </summary>
        public void Write(string data)
        {
            try
            {
                _sp.Write(data);
            }
            catch (Exception ex)
            {
                Helpers.ShowMsg(ex.Message);
            }
        }

        private void BuildRxPacket()
        {
            int i;
            while ((i = _inBuffer.ToString().IndexOf('\r')) > -1)
            {
                // The reply passed on excludes the '\r'. The Remove call drops the terminator too,
                // so the next search starts on the following reply. If the buffer starts with
                // '\r', i is 0 and an empty string is raised.
                string returnData = _inBuffer.ToString().Substring(0, i);
                _inBuffer.Remove(0, i + 1);
                OnReadComplete(new ReadCompleteEventArgs(returnData));
            }
        }

        #region General functions

        public static string[] GetPorts()
        {
            return SerialPort.GetPortNames();
        }

      
        #endregion

        /// <summary>
        /// SerialPort raises DataReceived on a thread-pool thread, not the UI thread. ReadComplete
        /// handlers therefore run on that thread and must marshal any control updates themselves.
        /// </summary>
        private void _sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
               
                // The pending bytes are read even when not listening. This drains the driver
                // buffer so stale data does not build up and get delivered later.
                string newData = _sp.ReadExisting();
                if (_isListening)
                {
                    lock (_inBuffer)
                    {
                        _inBuffer.Append(newData);
                        BuildRxPacket();
                    }
                }
                else
                {
                   // When not listening, both the driver buffers and any partial reply are
                   // discarded. A reply that was half received before listening stopped can't join
                   // with later data.
                   ClearBuffers();
                }
               
            }
            catch (Exception)
            {
                // Any read failure also throws away the partial reply, so the next reply starts
                // from an empty buffer.
                ClearBuffers();
                // pretend we dont know

            }
        }
    }

 
}
namespace Galritro
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class StringLiterals {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal StringLiterals() {
		}
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Created lazily on first use without a lock. Concurrent first calls may each
				// build a ResourceManager, but they are equivalent and the last one assigned is
				// kept.
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Galritro.StringLiterals", typeof(StringLiterals).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				// Null means lookups use the current thread's CurrentUICulture.
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Batched Calibration Data.
		/// </summary>
		internal static string Batched {
			get {
				// GetString returns null when the key is absent from every culture's resources.
				return ResourceManager.GetString("Batched", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Battery.
		/// </summary>
		internal static string Battery {
			get {
				return ResourceManager.GetString("Battery", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to High Value must be between 10.6 and 13.2 Volts..
		/// </summary>
		internal static string BatteryHigh {
			get {
				return ResourceManager.GetString("BatteryHigh", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Low Value must be between 8 and 10.6 Volts.
		/// </summary>
		internal static string BatteryLow {
			get {
				return ResourceManager.GetString("BatteryLow", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Calibration Data has not been set (or may be corrupt).
		/// </summary>
		internal static string CalibrationData {
			get {
				return ResourceManager.GetString("CalibrationData", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Invalid Calibration Data format in xml saved or empty..
		/// </summary>
		internal static string CalibrationDataError {
			get {
				return ResourceManager.GetString("CalibrationDataError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The desktop pager does not recognise the command you sent.
		/// </summary>
		internal static string CommandUnrecognisedError {
			get {
				return ResourceManager.GetString("CommandUnrecognisedError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Connect.
		/// </summary>
		internal static string Connect {
			get {
				return ResourceManager.GetString("Connect", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Connected.
		/// </summary>
		internal static string Connected {
			get {
				return ResourceManager.GetString("Connected", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Current..
		/// </summary>
		internal static string Current {
			get {
				return ResourceManager.GetString("Current", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Undefined response..
		/// </summary>
		internal static string DefaultSentResponse {
			get {
				return ResourceManager.GetString("DefaultSentResponse", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Device Status.
		/// </summary>
		internal static string DefaultStatus {
			get {
				return ResourceManager.GetString("DefaultStatus", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was an error setting the desktop pager description..
		/// </summary>
		internal static string DesktopPagerDescriptionError {
			get {
				return ResourceManager.GetString("DesktopPagerDescriptionError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was an error setting the desktop pager Periodic Message..
		/// </summary>
		internal static string DesktopPagerPeriodicMsgError {
			get {
				return ResourceManager.GetString("DesktopPagerPeriodicMsgError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was an error setting the desktop pager periodic resend time..
		/// </summary>
		internal static string DesktopPagerResendError {
			get {
				return ResourceManager.GetString("DesktopPagerResendError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Device not responding, aborting..
		/// </summary>
		internal static string DeviceNotResponding {
			get {
				return ResourceManager.GetString("DeviceNotResponding", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Disconnect.
		/// </summary>
		internal static string Disconnect {
			get {
				return ResourceManager.GetString("Disconnect", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Disconnected.
		/// </summary>
		internal static string Disconnected {
			get {
				return ResourceManager.GetString("Disconnected", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to non 1136 4.3K ZERO is result.
		/// </summary>
		internal static string Enable1136Support {
			get {
				return ResourceManager.GetString("Enable1136Support", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Enable Gaming Spectrum Paging.
		/// </summary>
		internal static string EnableGamingSupport {
			get {
				return ResourceManager.GetString("EnableGamingSupport", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Errors.
		/// </summary>
		internal static string Errors {
			get {
				return ResourceManager.GetString("Errors", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to are guarenteed to reset your desktop pager.
		/// </summary>
		internal static string FactoryDefaults {
			get {
				return ResourceManager.GetString("FactoryDefaults", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was a problem reading the xml file. File possibly did not include all info..
		/// </summary>
		internal static string FileReadProblem {
			get {
				return ResourceManager.GetString("FileReadProblem", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The device firmware is not compatible..
		/// </summary>
		internal static string FirmwareNotCompatible {
			get {
				return ResourceManager.GetString("FirmwareNotCompatible", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Unable to read settings.
		/// </summary>
		internal static string FirmwareSettingsError {
			get {
				return ResourceManager.GetString("FirmwareSettingsError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to forever.
		/// </summary>
		internal static string Forever {
			get {
				return ResourceManager.GetString("Forever", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to there was an error and the pager has not been sent any info.
		/// </summary>
		internal static string FormatError {
			get {
				return ResourceManager.GetString("FormatError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming Limits found errors in range database field for raw Values..
		/// </summary>
		internal static string GamingLimitRangeError {
			get {
				return ResourceManager.GetString("GamingLimitRangeError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming lower limit is invalid..
		/// </summary>
		internal static string GamingLowerLimitError {
			get {
				return ResourceManager.GetString("GamingLowerLimitError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming messages field 'set id' is not in the range 0-3 (zero indexed).
		/// </summary>
		internal static string GamingMessagesIdError {
			get {
				return ResourceManager.GetString("GamingMessagesIdError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming parameter not between 0-5..
		/// </summary>
		internal static string GamingParamError {
			get {
				return ResourceManager.GetString("GamingParamError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming Database Entry Error: Database Entry does not have 32 Characters.
		/// </summary>
		internal static string GamingRangeDbEntryError {
			get {
				return ResourceManager.GetString("GamingRangeDbEntryError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming Parameter not in range 0-5. 0 is range 1 and 5 is range 6..
		/// </summary>
		internal static string GamingRangeExeception {
			get {
				return ResourceManager.GetString("GamingRangeExeception", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Gaming upper limit is invalid..
		/// </summary>
		internal static string GamingUpperLimitError {
			get {
				return ResourceManager.GetString("GamingUpperLimitError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to General Settings.
		/// </summary>
		internal static string GeneralFormName {
			get {
				return ResourceManager.GetString("GeneralFormName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Inputs Used:.
		/// </summary>
		internal static string GrpHighInputsText {
			get {
				return ResourceManager.GetString("GrpHighInputsText", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Inputs Used:.
		/// </summary>
		internal static string GrpLowInputsText {
			get {
				return ResourceManager.GetString("GrpLowInputsText", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to High.
		/// </summary>
		internal static string High {
			get {
				return ResourceManager.GetString("High", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Incorrect Format.
		/// </summary>
		internal static string IncorrectFormat {
			get {
				return ResourceManager.GetString("IncorrectFormat", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Inputs modes have changed, a reset is required.
		/// </summary>
		internal static string InputsChanged {
			get {
				return ResourceManager.GetString("InputsChanged", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The xml was successfully loaded..
		/// </summary>
		internal static string LoadSuccess {
			get {
				return ResourceManager.GetString("LoadSuccess", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Low.
		/// </summary>
		internal static string Low {
			get {
				return ResourceManager.GetString("Low", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to worth checking whether your pager is compatible with what you&apos;re sending.
		/// </summary>
		internal static string NotCompatible {
			get {
				return ResourceManager.GetString("NotCompatible", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was a problem with the numeric pager messages..
		/// </summary>
		internal static string NumericPagerError {
			get {
				return ResourceManager.GetString("NumericPagerError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The pager numeric message is not in the right format..
		/// </summary>
		internal static string NumericPagerFormatError {
			get {
				return ResourceManager.GetString("NumericPagerFormatError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Off.
		/// </summary>
		internal static string Off {
			get {
				return ResourceManager.GetString("Off", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Orders didn&apos;t go through you may need to reset your device..
		/// </summary>
		internal static string OperationFailed {
			get {
				return ResourceManager.GetString("OperationFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Paramater Error.
		/// </summary>
		internal static string ParamaterError {
			get {
				return ResourceManager.GetString("ParamaterError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The navpoint was not in a useable mode..
		/// </summary>
		internal static string ParseError {
			get {
				return ResourceManager.GetString("ParseError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select a com port then connect..
		/// </summary>
		internal static string PortClosed {
			get {
				return ResourceManager.GetString("PortClosed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Failed to enter prog mode..
		/// </summary>
		internal static string ProgModeFailed {
			get {
				return ResourceManager.GetString("ProgModeFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Read.
		/// </summary>
		internal static string Read {
			get {
				return ResourceManager.GetString("Read", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Reading Device.... Please wait.
		/// </summary>
		internal static string ReadStarted {
			get {
				return ResourceManager.GetString("ReadStarted", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Reset Cal Data.
		/// </summary>
		internal static string ResetCalData {
			get {
				return ResourceManager.GetString("ResetCalData", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to This will reset the device to its factory defaults. This cannot be undone.
		///Do you wish to continue?.
		/// </summary>
		internal static string ResetToFactoryDefaults {
			get {
				return ResourceManager.GetString("ResetToFactoryDefaults", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to The settings have been saved..
		/// </summary>
		internal static string SaveXmlSuccess {
			get {
				return ResourceManager.GetString("SaveXmlSuccess", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Programming Failed.
		/// </summary>
		internal static string StatusProgamFailed {
			get {
				return ResourceManager.GetString("StatusProgamFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Programming Complete.
		/// </summary>
		internal static string StatusProgramComplete {
			get {
				return ResourceManager.GetString("StatusProgramComplete", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Programming Device.... Please wait.
		/// </summary>
		internal static string StatusProgramming {
			get {
				return ResourceManager.GetString("StatusProgramming", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Programming Device.... Please wait..
		/// </summary>
		internal static string StatusProgramStarted {
			get {
				return ResourceManager.GetString("StatusProgramStarted", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Read Complete.
		/// </summary>
		internal static string StatusReadComplete {
			get {
				return ResourceManager.GetString("StatusReadComplete", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Read Failed.
		/// </summary>
		internal static string StatusReadFailed {
			get {
				return ResourceManager.GetString("StatusReadFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Reading Device.... Please wait.
		/// </summary>
		internal static string StatusReading {
			get {
				return ResourceManager.GetString("StatusReading", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Reading Device.... Please wait..
		/// </summary>
		internal static string StatusReadStarted {
			get {
				return ResourceManager.GetString("StatusReadStarted", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Validating.
		/// </summary>
		internal static string StatusValidating {
			get {
				return ResourceManager.GetString("StatusValidating", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Validation Complete.
		/// </summary>
		internal static string StatusValidationComplete {
			get {
				return ResourceManager.GetString("StatusValidationComplete", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Validation Started.
		/// </summary>
		internal static string StatusValidationStarted {
			get {
				return ResourceManager.GetString("StatusValidationStarted", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There were.
		/// </summary>
		internal static string ThereWere {
			get {
				return ResourceManager.GetString("ThereWere", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Check that your USB cable is connected..
		/// </summary>
		internal static string USBportLost {
			get {
				return ResourceManager.GetString("USBportLost", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to and.
		/// </summary>
		internal static string ValAnd {
			get {
				return ResourceManager.GetString("ValAnd", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Battery High must be more then Battery Low..
		/// </summary>
		internal static string ValBattHigh {
			get {
				return ResourceManager.GetString("ValBattHigh", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Battery Low must be less then Battery High..
		/// </summary>
		internal static string ValBattLow {
			get {
				return ResourceManager.GetString("ValBattLow", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to between.
		/// </summary>
		internal static string ValBetween {
			get {
				return ResourceManager.GetString("ValBetween", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Paging frequency is wrong. pager frequencies are: 929.0375, 929.6125.
		/// </summary>
		internal static string ValFreq {
			get {
				return ResourceManager.GetString("ValFreq", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Validation.
		/// </summary>
		internal static string Validation {
			get {
				return ResourceManager.GetString("Validation", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Validating Please Wait....
		/// </summary>
		internal static string ValidationStarted {
			get {
				return ResourceManager.GetString("ValidationStarted", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to RIC code must be between.
		/// </summary>
		internal static string ValRicCode {
			get {
				return ResourceManager.GetString("ValRicCode", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to to.
		/// </summary>
		internal static string ValTo {
			get {
				return ResourceManager.GetString("ValTo", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to needs to be 1.
		/// </summary>
		internal static string ValValidValues {
			get {
				return ResourceManager.GetString("ValValidValues", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Version is not compatible with programming software..
		/// </summary>
		internal static string VersionNotCompatible {
			get {
				return ResourceManager.GetString("VersionNotCompatible", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was a problem with the path or writing to the xml file.
		/// </summary>
		internal static string XmlSaveError {
			get {
				return ResourceManager.GetString("XmlSaveError", resourceCulture);
			}
		}
	}
}
