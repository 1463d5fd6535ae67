/*
 * Holds the settings of an FT232R as protected fields behind plain get/set properties. On
 * construction it writes its device type and product id "6001" into the owning FTDevice and
 * registers itself as that device's FT232R. Unlike FT232EX it sets no defaults, so every boolean
 * starts false and C0–C4 start null.
 */
using System;


namespace FT_Prog
{
    /// <summary>
    /// Settings of an FT232R, filled from its EEPROM by ProgramDevice.ParseFT232R and written back
    /// by dataFT232R. It has no XML, template or form handlers of its own, so a template carries
    /// only the common settings to this type.
    /// </summary>
    public class FT232R
    {
        /// <summary>
        /// These fields are protected, so a derived class can read and write them directly and
        /// bypass the properties.
        /// </summary>
        protected bool highio;
        protected bool d2xx;
        protected bool extosc;
        protected bool txd;
        protected bool rxd;
        protected bool rts;
        protected bool cts;
        protected bool dtr;
        protected bool dsr;
        protected bool dcd;
        protected bool ri;
        protected string c0;
        protected string c1;
        protected string c2;
        protected string c3;
        protected string c4;

        protected FTDevice parent;

        /// <summary>
        /// The parent must not be null. PID is set before DefaultPid copies it, so DefaultPid ends
        /// up as "6001", and registration comes last.
        /// </summary>
        public FT232R(FTDevice p)
        {
            parent = p;

            parent.DeviceType = "FT232R";
            parent.PID = "6001";
            parent.DefaultPid = parent.PID;
            parent.FT232R = this;
        }

        public bool HighIO
        {
            get { return highio; }
            set { highio = value; }
        }

        public bool D2XX
        {
            get { return d2xx; }
            set { d2xx = value; }
        }

        public bool ExtOsc
        {
            get { return extosc; }
            set { extosc = value; }
        }

        public bool TXD
        {
            get { return txd; }
            set { txd = value; }
        }

        public bool RXD
        {
            get { return rxd; }
            set { rxd = value; }
        }

        public bool RTS
        {
            get { return rts; }
            set { rts = value; }
        }

        public bool CTS
        {
            get { return cts; }
            set { cts = value; }
        }

        public bool DTR
        {
            get { return dtr; }
            set { dtr = value; }
        }

        public bool DSR
        {
            get { return dsr; }
            set { dsr = value; }
        }

        public bool DCD
        {
            get { return dcd; }
            set { dcd = value; }
        }

        public bool RI
        {
            get { return ri; }
            set { ri = value; }
        }

        /// <summary>
        /// C0–C4 stay null until something assigns them, and the setters accept any string without
        /// checking it.
        /// </summary>
        public string C0
        {
            get { return c0; }
            set { c0 = value; }
        }

        public string C1
        {
            get { return c1; }
            set { c1 = value; }
        }

        public string C2
        {
            get { return c2; }
            set { c2 = value; }
        }

        public string C3
        {
            get { return c3; }
            set { c3 = value; }
        }

        public string C4
        {
            get { return c4; }
            set { c4 = value; }
        }
    }
}
