using System.Data.OleDb;
using System;
using System.Data;
using System.Reflection;

namespace Galritro {
    /// <summary>
    /// The program's typed data set: the General settings, the eight actions (Input), the
    /// channel spacings, the pager types and the version stamp of saved files (AppInfo).
    /// </summary>
    public class PsdDs : DataSet {
        public PsdDs() {
            Tables.Add(new GeneralDataTable());
            // The lists come before the actions that refer to them, so ReadXml fills them first.
            Tables.Add(new ChannelSpacingDataTable());
            Tables.Add(new PagerTypeDataTable());
            Tables.Add(new InputDataTable());
            Tables.Add(new AppInfoDataTable());
        }

        // Looked up by name, so the copies made by Clone and Copy answer with their own tables.
        public GeneralDataTable General {
            get { return (GeneralDataTable)Tables["General"]; }
        }

        public InputDataTable Input {
            get { return (InputDataTable)Tables["Input"]; }
        }

        public ChannelSpacingDataTable ChannelSpacing {
            get { return (ChannelSpacingDataTable)Tables["ChannelSpacing"]; }
        }

        public PagerTypeDataTable PagerType {
            get { return (PagerTypeDataTable)Tables["PagerType"]; }
        }

        public AppInfoDataTable AppInfo {
            get { return (AppInfoDataTable)Tables["AppInfo"]; }
        }

        /// <summary>
        /// A table whose rows are of the typed row class TRow.
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow {
            protected TypedTable(string tableName, params object[] columns) : base(tableName) {
                // Pairs of column name and column type, in the order of the Add...Row methods.
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }

            public TRow this[int index] {
                get { return (TRow)Rows[index]; }
            }

            public int Count {
                get { return Rows.Count; }
            }

            protected override Type GetRowType() {
                return typeof(TRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance |
                    BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
            }
        }

        public class GeneralDataTable : TypedTable<GeneralRow> {
            public GeneralDataTable() : base("General",
                "BaudRate1200", typeof(bool), "Debounce", typeof(double),
                "InvertTxData", typeof(bool), "DelayRetry", typeof(int),
                "Frequency", typeof(double), "SentResponse", typeof(string),
                "WatchDogFreq", typeof(double), "FirmwareSettings", typeof(string),
                "LowBattAction", typeof(int), "ChannelSpacingFk", typeof(long)) {
            }

            public GeneralRow AddGeneralRow(bool baudRate1200, double debounce, bool invertTxData,
                int delayRetry, double frequency, string sentResponse, double watchDogFreq,
                string firmwareSettings, int lowBattAction, long channelSpacingFk) {
                return (GeneralRow)Rows.Add(baudRate1200, debounce, invertTxData, delayRetry,
                    frequency, sentResponse, watchDogFreq, firmwareSettings, lowBattAction,
                    channelSpacingFk);
            }
        }

        public class InputDataTable : TypedTable<InputRow> {
            public InputDataTable() : base("Input",
                "Id", typeof(long), "BeepLevel", typeof(int), "RicCode", typeof(string),
                "Message", typeof(string), "Enabled", typeof(bool),
                "TransmissionCount", typeof(int), "WatchDogEnabled", typeof(bool),
                "UsePocsagRapid", typeof(bool), "SendWhileHeld", typeof(bool),
                "PagerTypeFk", typeof(string)) {
                Columns["Id"].AutoIncrement = true;
            }

            public InputRow AddInputRow(int beepLevel, string ricCode, string message, bool enabled,
                int transmissionCount, bool watchDogEnabled, bool usePocsagRapid,
                bool sendWhileHeld, string pagerTypeFk) {
                return (InputRow)Rows.Add(null, beepLevel, ricCode, message, enabled,
                    transmissionCount, watchDogEnabled, usePocsagRapid, sendWhileHeld, pagerTypeFk);
            }
        }

        public class ChannelSpacingDataTable : TypedTable<DataRow> {
            public ChannelSpacingDataTable() : base("ChannelSpacing",
                "Id", typeof(long), "Spacing", typeof(string)) {
            }
        }

        public class PagerTypeDataTable : TypedTable<DataRow> {
            public PagerTypeDataTable() : base("PagerType",
                "Id", typeof(string), "Type", typeof(string)) {
            }
        }

        public class AppInfoDataTable : TypedTable<AppInfoRow> {
            public AppInfoDataTable() : base("AppInfo", "Version", typeof(string)) {
            }

            public AppInfoRow AddAppInfoRow(string version) {
                return (AppInfoRow)Rows.Add(version);
            }
        }

        public class GeneralRow : DataRow {
            public GeneralRow(DataRowBuilder builder) : base(builder) {
            }

            public bool BaudRate1200 {
                get { return (bool)this["BaudRate1200"]; }
                set { this["BaudRate1200"] = value; }
            }

            public double Debounce {
                get { return (double)this["Debounce"]; }
                set { this["Debounce"] = value; }
            }

            public bool InvertTxData {
                get { return (bool)this["InvertTxData"]; }
                set { this["InvertTxData"] = value; }
            }

            public int DelayRetry {
                get { return (int)this["DelayRetry"]; }
                set { this["DelayRetry"] = value; }
            }

            public double Frequency {
                get { return (double)this["Frequency"]; }
                set { this["Frequency"] = value; }
            }

            public string SentResponse {
                get { return (string)this["SentResponse"]; }
                set { this["SentResponse"] = value; }
            }

            public double WatchDogFreq {
                get { return (double)this["WatchDogFreq"]; }
                set { this["WatchDogFreq"] = value; }
            }

            public string FirmwareSettings {
                get { return (string)this["FirmwareSettings"]; }
                set { this["FirmwareSettings"] = value; }
            }

            public int LowBattAction {
                get { return (int)this["LowBattAction"]; }
                set { this["LowBattAction"] = value; }
            }

            public long ChannelSpacingFk {
                get { return (long)this["ChannelSpacingFk"]; }
                set { this["ChannelSpacingFk"] = value; }
            }
        }

        public class InputRow : DataRow {
            public InputRow(DataRowBuilder builder) : base(builder) {
            }

            public int BeepLevel {
                get { return (int)this["BeepLevel"]; }
                set { this["BeepLevel"] = value; }
            }

            public string RicCode {
                get { return (string)this["RicCode"]; }
                set { this["RicCode"] = value; }
            }

            public string Message {
                get { return (string)this["Message"]; }
                set { this["Message"] = value; }
            }

            public bool Enabled {
                get { return (bool)this["Enabled"]; }
                set { this["Enabled"] = value; }
            }

            public int TransmissionCount {
                get { return (int)this["TransmissionCount"]; }
                set { this["TransmissionCount"] = value; }
            }

            public bool WatchDogEnabled {
                get { return (bool)this["WatchDogEnabled"]; }
                set { this["WatchDogEnabled"] = value; }
            }

            public bool UsePocsagRapid {
                get { return (bool)this["UsePocsagRapid"]; }
                set { this["UsePocsagRapid"] = value; }
            }

            public bool SendWhileHeld {
                get { return (bool)this["SendWhileHeld"]; }
                set { this["SendWhileHeld"] = value; }
            }

            public string PagerTypeFk {
                get { return (string)this["PagerTypeFk"]; }
                set { this["PagerTypeFk"] = value; }
            }
        }

        public class AppInfoRow : DataRow {
            public AppInfoRow(DataRowBuilder builder) : base(builder) {
            }

            public string Version {
                get { return (string)this["Version"]; }
                set { this["Version"] = value; }
            }

            public bool IsVersionNull() {
                return IsNull("Version");
            }
        }
    }
}
