using System;
using System.Globalization;
using System.Reflection.Emit;



namespace Galritro
{
    public static class FirmwareDefaultSettings
    {
        private static double _freqMin = 427.0000;
        private static double _freqMax = 475.0000;
        private static string _sn = String.Empty;
        private static short _capabilitiesBitmap = 0;



        public static double FreqMin
        {
            get { return _freqMin; }
            set { _freqMin = value; }
        }

        public static double FreqMax
        {
            get { return _freqMax; }
            set { _freqMax = value; }
        }


        public static short CapabilitiesBitmap
        {
            get { return _capabilitiesBitmap; }
            set { _capabilitiesBitmap = value; }
        }


        public static string SN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public static double Version
        {
            get
            {
                double ver = 0;
                // With no 'V', IndexOf gives -1, so the whole serial is parsed. Text that isn't a
                // number yields 0. The dot is read as the decimal point whatever the culture, so
                // "AB12V3.1" gives 3.1.
                double.TryParse(_sn.Substring(_sn.IndexOf('V') + 1), NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out ver);
                return ver;
            }
        }
    }
}
