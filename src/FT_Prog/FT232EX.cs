/*
 * Holds the editable settings of one X-series device as fields behind plain get/set properties,
 * and links itself to its owning FTDevice when it is built. The constructor sets defaults and
 * fills the CBUS function table. It then writes the device type and product id into the parent and
 * registers itself there, so the parent can reach this object as soon as it exists. The C0–C6
 * strings hold CBUS function titles, which SearchTitleCBUS and SearchIndexCBUS turn into table
 * indices and back.
 */
using System;
using System.Collections.Generic;

namespace FT_Prog
{
    /// <summary>
    /// Settings of an X-series device (FT232EX), decoded by ProgramDevice.ParseFT232EX and encoded
    /// by dataFT232EX. It has no XML, template or form handlers of its own.
    /// </summary>
    public class FT232EX
    {
        bool bcd_enable;
        bool bcd_power_enable;
        bool bcd_deactivate_sleep;
        bool rs485_echo_supr;
        bool usb_vbus_sus;
        bool vcp;
        bool d2xx;
        bool ft1248_clockpolarity;
        bool ft1248_bord;
        bool ft1248_flowctrl;
        bool i2c_disable_schmitt;
        bool txd;
        bool rxd;
        bool rts;
        bool cts;
        bool dtr;
        bool dsr;
        bool dcd;
        bool ri;
        bool dbus_slew;
        bool dbus_schmitt;
        bool cbus_slew;
        bool cbus_schmitt;
        string dbus_drive;
        string cbus_drive;
        string c0;
        string c1;
        string c2;
        string c3;
        string c4;
        string c5;
        string c6;
        ushort i2c_address;
        byte i2c_devid_1;
        byte i2c_devid_2;
        byte i2c_devid_3;
        byte vreg;
        /// <summary>
        /// The X-series CBUS functions in their EEPROM index order.
        /// </summary>
        public List<CBUS232H> CBUS_232H = new List<CBUS232H>();
        /// <summary>
        /// The FTDevice this object registers with; it is set once in the constructor and not read
        /// again in this class.
        /// </summary>
        FTDevice parent;

        /// <summary>
        /// The parent must not be null, because the constructor dereferences it and would throw a
        /// NullReferenceException.
        /// </summary>
        public FT232EX(FTDevice p)
        {
            parent = p;

            // Only vcp is turned on here, so d2xx and the other booleans start false and the
            // numeric settings start at 0.
            vcp = true;
            dbus_drive = "4mA";
            cbus_drive = "4mA";
            c0 = "Tristate";
            c1 = "Tristate";
            c2 = "Tristate";
            c3 = "Tristate";
            c4 = "Tristate";
            c5 = "Tristate";
            c6 = "Tristate";

            // Each entry stores its own index, and the lookups return that stored value rather
            // than the list position. The two match here, running 0 through 21, only because the
            // entries are added in order.
            CBUS_232H.Add(new CBUS232H(0, "Tristate"));
            CBUS_232H.Add(new CBUS232H(1, "TXLED"));
            CBUS_232H.Add(new CBUS232H(2, "RXLED"));
            CBUS_232H.Add(new CBUS232H(3, "TX&RXLED"));
            CBUS_232H.Add(new CBUS232H(4, "PWREN"));
            CBUS_232H.Add(new CBUS232H(5, "SLEEP"));
            CBUS_232H.Add(new CBUS232H(6, "Drive 0"));
            CBUS_232H.Add(new CBUS232H(7, "Drive 1"));
            CBUS_232H.Add(new CBUS232H(8, "GPIO"));
            CBUS_232H.Add(new CBUS232H(9, "TXDEN"));
            CBUS_232H.Add(new CBUS232H(10, "CLK24MHz"));
            CBUS_232H.Add(new CBUS232H(11, "CLK12MHz"));
            CBUS_232H.Add(new CBUS232H(12, "CLK6MHz"));
            CBUS_232H.Add(new CBUS232H(13, "BCD Charger"));
            CBUS_232H.Add(new CBUS232H(14, "BCD Charger#"));
            CBUS_232H.Add(new CBUS232H(15, "I2C TXE#"));
            CBUS_232H.Add(new CBUS232H(16, "I2C RXF#"));
            CBUS_232H.Add(new CBUS232H(17, "VBUS Sense"));
            CBUS_232H.Add(new CBUS232H(18, "BitBang WR#"));
            CBUS_232H.Add(new CBUS232H(19, "BitBang RD#"));
            CBUS_232H.Add(new CBUS232H(20, "Time Stamp"));
            CBUS_232H.Add(new CBUS232H(21, "Keep Awake#"));

            // PID is assigned before DefaultPid copies it, so DefaultPid becomes "6015"; swapping
            // the two lines would copy the parent's previous PID instead.
            parent.DeviceType = "FT232EX";
            parent.PID = "6015";
            parent.DefaultPid = parent.PID;
            // Registration comes last, so the parent only ever sees this object after all its
            // defaults and the table are in place.
            parent.FT232EX = this;
        }
        /// <summary>
        /// Index of the CBUS function with this exact title, or -1 when there is none.
        /// </summary>
        public int SearchTitleCBUS(string title)
        {
            // This is a linear scan where the first match wins, and == compares strings ordinally
            // and case-sensitively, so "GPIO" gives 8 while "gpio" gives -1.
            for (int i = 0; i < CBUS_232H.Count; i++)
            {
                if (CBUS_232H[i].Text == title)
                    return CBUS_232H[i].Index;
            }
            // -1 is not a valid table index, so a title from some other list, for example "I/O
            // Mode", comes back as -1 and not as a function number.
            return -1;
        }
        /// <summary>
        /// Title of the CBUS function with this index; an unknown index gives "Tristate".
        /// </summary>
        public string SearchIndexCBUS(int index)
        {
            for (int i = 0; i < CBUS_232H.Count; i++)
            {
                if (CBUS_232H[i].Index == index)
                    return CBUS_232H[i].Text;
            }
            // "Tristate" is also the title of entry 0, so SearchIndexCBUS(99) and
            // SearchIndexCBUS(0) give the same result. Passing that result back through
            // SearchTitleCBUS then yields 0, so an unknown index turns into 0.
            return "Tristate";
        }
        /// <summary>
        /// These properties pass values straight through, with no range check and no effect on the
        /// parent.
        /// </summary>
        public bool BCD_Enable
        {
            get { return bcd_enable; }
            set { bcd_enable = value; }
        }
        public bool BCD_Power_Enable
        {
            get { return bcd_power_enable; }
            set { bcd_power_enable = value; }
        }
        public bool BCD_Deactivate_Sleep
        {
            get { return bcd_deactivate_sleep; }
            set { bcd_deactivate_sleep = value; }
        }
        public bool RS485_Echo_Supr
        {
            get { return rs485_echo_supr; }
            set { rs485_echo_supr = value; }
        }
        public bool USB_VBus_Sus
        {
            get { return usb_vbus_sus; }
            set { usb_vbus_sus = value; }
        }
        public bool VCP
        {
            get { return vcp; }
            set { vcp = value; }
        }
        public bool D2XX
        {
            get { return d2xx; }
            set { d2xx = value; }
        }
        public bool FT1248_ClockPolarity
        {
            get { return ft1248_clockpolarity; }
            set { ft1248_clockpolarity = value; }
        }
        public bool FT1248_BORD
        {
            get { return ft1248_bord; }
            set { ft1248_bord = value; }
        }
        public bool FT1248_FlowCtrl
        {
            get { return ft1248_flowctrl; }
            set { ft1248_flowctrl = value; }
        }
        public bool I2C_Disable_Schmitt
        {
            get { return i2c_disable_schmitt; }
            set { i2c_disable_schmitt = value; }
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
        public bool DBus_Slew
        {
            get { return dbus_slew; }
            set { dbus_slew = value; }
        }
        public bool DBus_Schmitt
        {
            get { return dbus_schmitt; }
            set { dbus_schmitt = value; }
        }
        public bool CBus_Slew
        {
            get { return cbus_slew; }
            set { cbus_slew = value; }
        }
        public bool CBus_Schmitt
        {
            get { return cbus_schmitt; }
            set { cbus_schmitt = value; }
        }
        /// <summary>
        /// Any string is accepted here; the constructor starts both drive settings at "4mA".
        /// </summary>
        public string DBus_Drive
        {
            get { return dbus_drive; }
            set { dbus_drive = value; }
        }
        public string CBus_Drive
        {
            get { return cbus_drive; }
            set { cbus_drive = value; }
        }
        /// <summary>
        /// The setter does not check the title against CBUS_232H, so an unlisted title is stored
        /// as-is and only shows up as -1 when passed to SearchTitleCBUS.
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
        public string C5
        {
            get { return c5; }
            set { c5 = value; }
        }
        public string C6
        {
            get { return c6; }
            set { c6 = value; }
        }
        /// <summary>
        /// This holds a full ushort, 0 to 65535, and the device ids are single bytes; none of them
        /// is bounded further here.
        /// </summary>
        public ushort I2C_Address
        {
            get { return i2c_address; }
            set { i2c_address = value; }
        }
        public byte I2C_DevID_1
        {
            get { return i2c_devid_1; }
            set { i2c_devid_1 = value; }
        }
        public byte I2C_DevID_2
        {
            get { return i2c_devid_2; }
            set { i2c_devid_2 = value; }
        }
        public byte I2C_DevID_3
        {
            get { return i2c_devid_3; }
            set { i2c_devid_3 = value; }
        }
        /// <summary>
        /// Stored as a raw byte with no check.
        /// </summary>
        public byte VReg
        {
            get { return vreg; }
            set { vreg = value; }
        }
    }
}
