/*
 * Holds the constants, delegate types and enums shared across the program. The constants cover
 * value limits, table names, reply strings, timing values and framing characters. Enums marked
 * "Index order in database" rely on member order: each value is a column or command position, so
 * inserting, removing or reordering a member shifts every later value. CapabilitiesBitMap is a
 * flags enum whose members are single bits that can be OR-ed together.
 */
using System;
using System.ComponentModel;

namespace Galritro
{
    /// <summary>
    /// Program wide constants
    /// </summary>
    public static class Globals
    {
        #region App Data

        public const string AppName = "Galritro 11-85SE PSD";

        #endregion App Data

        #region Files

        public const string GalritroFileExt = ".sal";

        #endregion Files

        #region Ids

        public const string AlphaNumericId = "CA";
        public const string NumericId = "CN";

        #endregion

        #region PsdConstants

        public const string DefaultRic = "1234567";
        public const string SignOnId = "11-85-0000SE";

        /// <summary>
        /// Seven is the length of DefaultRic "1234567" and of MaxRic "2097144", so both fit.
        /// </summary>
        public const int MaxRicChars = 7;
        public const int DefaultBeepLevel = 1;
        public const int DefaultDebounce = 500;

        public const int MaxBattV = 14;
        public const int MinBattV = 9;
        public const int MaxDebounceEntries = 20;
        public const int MaxDelayRetry = 30;
        /// <summary>
        /// WatchDogForm accepts 0 and anything from MinWdogTimeout to MaxWdogTimeout inclusive, so
        /// 0.05 is rejected while 0, 0.1 and 720 pass.
        /// </summary>
        public const double MaxWdogTimeout = 720;
        public const double MinWdogTimeout = 0.1;
        public const int MaxInputs = 8;
        public const int MaxRetries = 2;
        /// <summary>
        /// Lower and upper bounds paired with MaxRicChars.
        /// </summary>
        public const int MinRic = 8;
        public const int MaxRic = 2097144;

        #endregion PsdConstants

        #region Serial Comms

        /// <summary>
        /// WatchDogForm binds its BindingSource to the table with this name and looks up columns by
        /// InputColumns member names, so this table needs columns with those names.
        /// </summary>
        public const string WatchDogDbTableName = "WatchDog";

        public const string LowTableName = "Input";

        #endregion Serial Comms

        #region String Constants

        public const string SyntaxError = "Syntax Error";
        public const string ERROR = "ERROR";
        public const string ProgOk = "OK";
        /// <summary>
        /// Anchored, with "+", so the whole text must be one or more digits, whitespace, '-', '[',
        /// ']' or 'U'. "123-456" matches, while "12A" and "" do not. WatchDogForm applies it to the
        /// message when the pager type is Numeric.
        /// </summary>
        public const string NumericPagerRangeRegEx = @"^[\d\s\-\[\]U]+$";

        #endregion String Constants

        #region Time Constants

        public const int ReadTimeOut = 5000;
        public const int ProgramInterval = 100;

        #endregion Time Constants

        #region Misc

        public const char StartOfProg = '*';
        public const char Cr = '\r';
        public const char Lf = '\n';
        public const string TX = "<TX>";
        public const string RX = "<RX>";
        public const string CrLf = "\r\n";
        public const char NotEqual = '≠';
        public const char EqualTo = '=';

        public const string AboutFile = "about.sal";
        public const string LogoFile = "logo.sal";

        #endregion Misc
    }

    public delegate void ProcessData();

    public delegate void RxData(string data);

    /// <summary>
    /// Numbering starts at 1, so default(Protocol), which is 0, is not a named member.
    /// </summary>
    public enum Protocol
    {
        Galritro = 1,
        Pet,
        Flex,
        TNPP,
        /// <summary>
        /// 1284
        /// </summary>
        _1284,
        SMS,
        Gaming
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum SerialCmd
    {
        /// <summary>
        /// SN is explicitly 0 and each later member is one higher, so RES is 18.
        /// </summary>
        SN = 0,
        PSD_INV_TX,
        PSD_DELAY_RETRY,
        PSD_F,
        PSD_INPUT_RETRY,
        PSD_INPUT_H,
        PSD_INPUT_L,
        PSD_INPUT_DEBOUNCE,
        PSD_MAX_BATT_V,
        PSD_MIN_BATT_V,
        PSD_SENT_RESPONSE,
        PSD_WDOG_FREQ,
        PSD_WDOG_MESSAGE,
        PSD_FACTORY_DEFAULTS,
        PSD_SYSTEM_SETTINGS,
        SAL_SYSTEM_SETTINGS,
        PROG_MODE,
        PSD_LOW_BATT_MSG,
        RES
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum ChannelSpacingColumns
    {
        Id, Spacing
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum InputColumns
    {
        /// <summary>
        /// WatchDogForm also passes these names through ToString() as data-binding column names, so
        /// renaming a member breaks binding as well as index order.
        /// </summary>
        Id,
        BeepLevel,
        RicCode,
        Message,
        Enabled,
        TransmissionCount,
        WatchDogEnabled,
        UsePocsagRapid,
        SendWhileHeld,
        DefaultInputStateFk,
        PagerTypeFk
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum PagerTypeColumns
    {
        Id,
        Type
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum GeneralColumns
    {
        /// <summary>
        /// WatchDogFreq's name is the column bound to the watchdog timeout text box.
        /// </summary>
        Debounce,
        InvertTxData,
        DelayRetry,
        Frequency,
        MinBattVoltage,
        MaxBattVoltage,
        SentResponse,
        WatchDogFreq,
        WatchDogMessage,
        FirmwareSettings,
        LowBattAction,
        ChannelSpacingFk
    }

    /// <summary>
    /// WatchDogForm compares the combo box text with the literal "Numeric", which equals the
    /// Numeric value here.
    /// </summary>
    public struct PagerType
    {
        public const string AlphaNumeric = "Alpha Numeric";
        public const string Numeric = "Numeric";
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum SerialModeColumns
    {
        Id, Protocol
    }

    /// <summary>
    /// Index order in database
    /// </summary>
    public enum UnitPowerLevelColumns
    {
        Id, Level
    }

    public enum CommsMode
    {
        None,
        Programming,
        Reading
    }

    /// <summary>
    /// Browsable(false) hides the type from designer property grids. Values combine bitwise: for
    /// example Galritro | Flex is 0x05.
    /// </summary>
    [Flags, Browsable(false)]
    public enum CapabilitiesBitMap
    {
        Galritro = 0x01,
        Pet = 0x02,
        Flex = 0x04,
        TNPP = 0x08,
        _1284 = 0x10,
        SMS = 0x20,
        Gaming = 0x40,
        Visicad = 0x80,
        StoreForward = 0x100,
        DesktopPager = 0x200
    }
}
