/*
 * Finds attached chips through the D2XX library, dumps and decodes each EEPROM into an FTDevice,
 * and rebuilds and writes EEPROM images from FTDevice settings. On the read side, selectDevice
 * gets the node list from ScanForDevice and drops extra channel nodes with FT_RemoveDuplicate. It
 * then sizes each EEPROM by chip type and calls Read, which prints a hex dump and passes the word
 * array through ParseDevice to a per-type Parse method. On the write side, writeDevice opens the
 * chip and picks a per-type data method; that method fills a ushort image and hands it to a write
 * loop, which also stores a rolling checksum in the image's last word. All device access goes
 * through the one FTDI field d2xx, and the methods that use it commonly close it and reopen it by
 * LocationID, so their calls must run one at a time on the WinForms thread that owns the controls
 * they touch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Threading;
using FTD2XX_NET;

namespace FT_Prog
{
    class ProgramDevice
    {
        /// <summary>
        /// The single driver handle behind every open, read, write and close in this class. Only
        /// one device is open through it at a time, so the methods call Close before OpenByLocation
        /// on another LocationID, and most of them close it again before returning.
        /// </summary>
        private FTDI d2xx = new FTDI();

        /// <summary>
        /// The list index is the two-bit drive code kept in the EEPROM. Write paths store
        /// IndexOf(text) as the code, so "12mA" becomes 2, and parse paths map codes 0 to 3 back to
        /// these same four strings. Reordering the list would change what every image means.
        /// </summary>
        public List<string> DRIVE_STRENGTH = new List<string>() { "4mA", "8mA", "12mA", "16mA" };

        /// <summary>
        /// The list index is the CBUS option code for the FT232R path. ParseFT232R indexes this
        /// list with each nibble of word 0x0A and with the whole of word 0x0B, and dataFT232R
        /// stores IndexOf of each name back into those words. There are 13 entries, so codes 13 to
        /// 15 make the parse throw, and it falls back to entry 0.
        /// </summary>
        public List<string> CBUS_PINS = new List<string>() { "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                             "TX & RXLED#", "SLEEP#",
                                                               "CLK48", "CLK24", "CLK12", "CLK6",
                                                               "I/O MODE", "BitBang WRn", "BitBang RDn" };

        /// <summary>
        /// Font that addDeviceTitle applies to the title line of each device dump.
        /// </summary>
        private Font deviceTitleFont = new Font("Tahoma", 10, FontStyle.Underline);
        private Font wordFont = new Font("Courier New", 9, FontStyle.Underline);

        #region bitmask values

        /// <summary>
        /// These masks apply to three words. EXTERNAL_OSCILLATOR applies to word 0x00.
        /// PULL_DOWN_IN_USB_SUSPEND and ENABLE_SERIAL_NUMBER apply to word 0x05, where the INVERT_
        /// bits fill the high byte, bits 8 to 15. SELF_POWERED, BUS_POWERED and USB_REMOTE_WAKEUP
        /// apply to the low byte of word 0x04. ParseFT4232H also uses ENABLE_SERIAL_NUMBER simply
        /// as the value 0x0008 on word 0x00.
        /// </summary>
        const ushort EXTERNAL_OSCILLATOR = 0x0002;
        const ushort PULL_DOWN_IN_USB_SUSPEND = 0x0004;
        const ushort ENABLE_SERIAL_NUMBER = 0x0008;
        const ushort SELF_POWERED = 0x0040;
        const ushort BUS_POWERED = 0x0080;
        const ushort USB_REMOTE_WAKEUP = 0x0020;
        const ushort INVERT_TXD = 0x0100;
        const ushort INVERT_RXD = 0x0200;
        const ushort INVERT_RTS = 0x0400;
        const ushort INVERT_CTS = 0x0800;
        const ushort INVERT_DTR = 0x1000;
        const ushort INVERT_DSR = 0x2000;
        const ushort INVERT_DCD = 0x4000;
        const ushort INVERT_RI = 0x8000;

        /// <summary>
        /// These masks have the same values as PULL_DOWN_IN_USB_SUSPEND and ENABLE_SERIAL_NUMBER
        /// but apply to word 0x00 of the R-series image, which both the parse paths and the write
        /// paths for FT232R and FT245R use.
        /// </summary>
        const ushort HIGH_CURRENT_IO = 0x0004;
        const ushort LOAD_D2XX_DRIVER = 0x0008;

        const ushort A_DRIVE_CURRENT = 0x0003;
        const ushort A_FAST_SLEW = 0x0004;
        const ushort A_SCMITT_INPUT = 0x0008;
        const ushort B_DRIVE_CURRENT = 0x0030;
        const ushort B_FAST_SLEW = 0x0040;
        const ushort B_SCMITT_INPUT = 0x0080;
        const ushort C_DRIVE_CURRENT = 0x0300;
        const ushort C_FAST_SLEW = 0x0400;
        const ushort C_SCMITT_INPUT = 0x0800;
        const ushort D_DRIVE_CURRENT = 0x3000;
        const ushort D_FAST_SLEW = 0x4000;
        const ushort D_SCMITT_INPUT = 0x8000;

        const ushort A_TXDEN = 0x1000;
        const ushort B_TXDEN = 0x2000;
        const ushort C_TXDEN = 0x4000;
        const ushort D_TXDEN = 0x8000;
        /// <summary>
        /// Selects bits 3 and 4 of word 0x0B. The parsers shift the masked value right by 3 to get
        /// 0 to 3, for example 0x18 gives 3. The writers emit 0x0, 0x8, 0x10 or 0x18 for settings 0
        /// to 3.
        /// </summary>
        const ushort TPRDRV = 0x0018;

        const ushort CHANGE_VERSION_NUMBER = 0x10;
        /// <summary>
        /// The masks from here to I2C_DISABLE_SCHMITT belong to the FT232EX image. The first five
        /// and LOAD_DRIVER apply to word 0x00. FT1248_ and I2C_DISABLE_SCHMITT apply to word 0x05.
        /// DBUS_DRIVE and CBUS_DRIVE select the two-bit drive fields of word 0x06. VBUS_SUSPEND
        /// equals FT1248_CLK_POLARITY in value but applies to a different word.
        /// </summary>
        const ushort BCD_ENABLE = 0x0001;
        const ushort FORCE_POWER_ENABLE = 0x0002;
        const ushort DEACTIVATE_SLEEP = 0x0004;
        const ushort RS485_ECHO = 0x0008;
        const ushort VBUS_SUSPEND = 0x0010;
        const ushort LOAD_DRIVER = 0x0080;    //1 = Load VCP, 0 = Load D2XX
        const ushort DBUS_DRIVE = 0x0003;
        const ushort CBUS_DRIVE = 0x0030;
        const ushort FT1248_CLK_POLARITY = 0x0010;
        const ushort FT1248_BIT_ORDER = 0x0020;
        const ushort FT1248_FLOW_CTRL = 0x0040;
        const ushort I2C_DISABLE_SCHMITT = 0x0080;
        #endregion

        #region Programming Device

        /// <summary>
        /// Enumerates the attached chips, opens each one by location, sizes its EEPROM and dumps it
        /// into rtb. Each found device is added to _devList before Read parses it. The return value
        /// counts the devices handled. A chip of an unrecognised type is closed and skipped.
        /// </summary>
        public int selectDevice(ref List<FTDevice> _devList, RichTextBox rtb, ToolStripProgressBar sb)
        {
            // ScanForDevice fills this list. After FT_RemoveDuplicate some entries may be null,
            // and the loop below skips those.
            FTDI.FT_DEVICE_INFO_NODE[] fdlist = null;

            uint numDevs = 0;
            int numDevices = 0;

            // If the library call throws, ScanForDevice returns 0, and this method then returns 0
            // without touching _devList.
            numDevs = ScanForDevice(ref fdlist);
            if (numDevs > 0)
            {
                // Multi-channel chips report one node per channel. Nulling the nodes for channels
                // B, C and D leaves one entry per chip, so each EEPROM is read and listed once.
                FT_RemoveDuplicate(numDevs, ref fdlist);
                for (int i = 0; i < numDevs; i++)
                {
                    if (fdlist[i] != null)
                    {
                        FTDevice ft = null;
                        FTDI.FT_STATUS status;
                        // The handle stays open into the type switch. The 232R branch reads word 0
                        // through it. The other branches rely on sizeofEEPROM or checkDeviceBlank,
                        // which close and reopen it themselves.
                        status = d2xx.OpenByLocation(fdlist[i].LocId);
                        if (status == FTDI.FT_STATUS.FT_OK)
                        {
                            // The match is on the enum name as text. The number passed to
                            // sizeofEEPROM is the word probed for a type byte: 10 (0x0A) for the
                            // 2232 D/C, 12 (0x0C) for 4232H and 2232H, and 15 (0x0F) for 232H.
                            // These are the same words the matching writers fill with EEPROM_Type.
                            switch (fdlist[i].Type.ToString())
                            {
                                case "FT_DEVICE_2232":
                                    ft = new FTDevice("FT2232D/C");
                                    ft.LocationID = fdlist[i].LocId;
                                    // sizeofEEPROM stores EEPROM_Type, EEPROM_Count and sometimes
                                    // BlankDevice on ft. Its return value is not kept.
                                    sizeofEEPROM(ft, 10);
                                    // The device is added before Read runs, so it stays in the
                                    // caller's list even when Read returns 1 because the reopen
                                    // failed.
                                    _devList.Add(ft);
                                    // numDevices, not i, numbers the title. Nulled duplicates and
                                    // skipped unknown types therefore leave no gaps: the first
                                    // handled chip is "Device 0", the next "Device 1".
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_4232H":
                                    ft = new FTDevice("FT4232H");
                                    ft.LocationID = fdlist[i].LocId;
                                    sizeofEEPROM(ft, 12);
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_2232H":
                                    ft = new FTDevice("FT2232H");
                                    ft.LocationID = fdlist[i].LocId;
                                    sizeofEEPROM(ft, 12);
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_232R":
                                    // Word 0 is read only to choose the name: bit 0 set gives
                                    // "FT245R", bit 0 clear gives "FT232R". The matching Parse
                                    // method reads the whole of word 0 again from the dump. For
                                    // example, 0x0001 names an FT245R.
                                    ushort _eepromData = 0;
                                    d2xx.ReadEEPROMLocation(0, ref _eepromData);
                                    if ((_eepromData & 0x0001) == 0x0001)//is an "R"?
                                        ft = new FTDevice("FT245R");
                                    else
                                        ft = new FTDevice("FT232R");

                                    ft.LocationID = fdlist[i].LocId;
                                    // R-series parts are not probed. Type 80 and Count 80 are
                                    // fixed, so Read dumps words 0x00 to 0x4F, and
                                    // checkDeviceBlank, which has no case for 80, tests word 0x3F.
                                    ft.EEPROM_Type = 80;
                                    ft.EEPROM_Count = 80;
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_BM":
                                    ft = new FTDevice("FT232/245BM");
                                    ft.LocationID = fdlist[i].LocId;
                                    // BM and AM parts are fixed at type 70 with 64 words.
                                    // checkDeviceBlank maps type 70 to word 0x3F, the last word of
                                    // such a part.
                                    ft.EEPROM_Type = 70;
                                    ft.EEPROM_Count = 64;
                                    ft.BlankDevice = checkDeviceBlank(ft);
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_AM":
                                    ft = new FTDevice("FT232/245AM");
                                    ft.LocationID = fdlist[i].LocId;
                                    ft.EEPROM_Type = 70;
                                    ft.EEPROM_Count = 64;
                                    ft.BlankDevice = checkDeviceBlank(ft);
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                case "FT_DEVICE_232H":
                                    ft = new FTDevice("FT232H");
                                    ft.LocationID = fdlist[i].LocId;
                                    sizeofEEPROM(ft, 15);
                                    _devList.Add(ft);
                                    Read(ref ft, rtb, sb, true, numDevices);
                                    break;
                                // Unknown types close the handle, and continue skips the
                                // numDevices increment, so they take no device number.
                                case "FT_DEVICE_UNKNOWN":
                                default:
                                    d2xx.Close();
                                    continue;
                            }
                            // Only recognised types are counted here, whether or not Read managed
                            // to reopen and dump the device.
                            numDevices++;
                        }
                    }
                }
                return numDevices;
            }
            return 0;
        }

        /// <summary>
        /// Nulls each node of a 2232, 2232H or 4232H whose Description ends in " B", " C" or " D",
        /// so the node ending in " A" (or any other suffix) is the only one kept per chip. Null
        /// entries are stepped over. numDevices must not exceed the array length. For example,
        /// nodes described "X A" and "X B" of one chip become "X A" and null.
        /// </summary>
        public void FT_RemoveDuplicate(uint numDevices, ref FTDI.FT_DEVICE_INFO_NODE[] devlist)
        {
            int i = 0;
            while (i < numDevices)
            {
                if (devlist[i] == null)
                {
                    i++;
                    continue;
                }
                else
                {
                    FTDI.FT_DEVICE dd = devlist[i].Type;
                    if (dd == FTDI.FT_DEVICE.FT_DEVICE_2232 || dd == FTDI.FT_DEVICE.FT_DEVICE_4232H ||
                        dd == FTDI.FT_DEVICE.FT_DEVICE_2232H)
                    {
                        // Only the trailing two characters count: a description ending "AB"
                        // without a space is kept.
                        String s = devlist[i].Description;
                        if (s.EndsWith(" B") || s.EndsWith(" C") || s.EndsWith(" D"))
                            devlist[i] = null;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Appends the title and a new line starting "Word", then styles only the title. The
        /// selection starts at the last occurrence of the title text, so an earlier dump with the
        /// same number keeps its own styling.
        /// </summary>
        public void addDeviceTitle(int deviceNumber, Color color, RichTextBox rtb)
        {
            rtb.AppendText("Read EEPROM Device " + deviceNumber);
            rtb.AppendText("\r\nWord");

            rtb.SelectionStart = rtb.Text.LastIndexOf("Read EEPROM Device " + deviceNumber);
            // The title "Read EEPROM Device " is 19 characters plus the number. For device 12 the
            // 21 characters cover it exactly. For device 3 the title is 20 characters, so the 21st
            // selected character is the line break that follows.
            rtb.SelectionLength = 21;
            rtb.SelectionFont = deviceTitleFont;
            rtb.SelectionColor = color;
        }

        /// <summary>
        /// Returns the reported device count and fills devlist in place. Any exception is
        /// swallowed, so the return value is whatever numDevs held when the call threw: 0 if
        /// counting failed. If counting succeeded but listing failed, the array has that many
        /// slots, and the ones never filled stay null, which selectDevice skips.
        /// </summary>
        public uint ScanForDevice(ref FTDI.FT_DEVICE_INFO_NODE[] devlist)
        {
            uint numDevs = 0;
            try
            {
                d2xx.GetNumberOfDevices(ref numDevs);
                // The array is sized to exactly the reported count, and GetDeviceList fills it
                // element by element.
                devlist = new FTDI.FT_DEVICE_INFO_NODE[numDevs];
                d2xx.GetDeviceList(devlist);
            }
            catch { }
            return numDevs;
        }

        /// <summary>
        /// Returns 1 if the reopen fails, otherwise 0. The dump prints eight words per line, each
        /// line led by its word address in four hex digits. When _parsedata is true, ParseDevice
        /// decodes the raw words into _ft. The handle is closed on both exits.
        /// </summary>
        public byte Read(ref FTDevice _ft, RichTextBox _rtb, ToolStripProgressBar _sb, bool _parsedata, int deviceNum)
        {
            // checkDeviceBlank opens and closes the handle itself, so it is closed first. The
            // reopen below then always runs, because checkDeviceBlank leaves it closed.
            d2xx.Close();
            // BlankDevice is recomputed here from the last word for this EEPROM_Type, replacing
            // any value that sizeofEEPROM set. ParseDevice uses it to decide whether to parse.
            _ft.BlankDevice = checkDeviceBlank(_ft);
            if (!d2xx.IsOpen)
            {
                FTDI.FT_STATUS status = d2xx.OpenByLocation(_ft.LocationID);
                if (status != FTDI.FT_STATUS.FT_OK)
                    return 1;
            }
            // With 256 mapped to 128, the dump, the word array and the parsers all work on at most
            // 128 words.
            if (_ft.EEPROM_Count == 256) _ft.EEPROM_Count = 128; // this is hack since there is no way to read the settings of FT232X
            addDeviceTitle(deviceNum, Color.Red, _rtb);
            // The parsers index this array directly, so its length bounds every word they can
            // read. For example, the R-series paths get 80 words, and the H-series paths get 64 or
            // 128.
            ushort[] eeRead = new ushort[_ft.EEPROM_Count];

            _sb.Value = 0;
            _sb.Visible = true;
            // PerformStep runs once per word read, so the bar advances EEPROM_Count steps toward a
            // Maximum of EEPROM_Type. The default step size of 1 is assumed. For R parts both are
            // 80.
            _sb.Maximum = (int)_ft.EEPROM_Type;

            for (uint i = 0; i < _ft.EEPROM_Count; i++)
            {
                // A new line starts every eight words, led by the word index i in hex. For
                // example, i = 8 prints "0008: " and i = 16 prints "0010: ".
                if ((i % 8) == 0)
                {
                    _rtb.AppendText("\r\n");
                    String addr = i.ToString("X4");
                    _rtb.AppendText(addr + ": ");
                    // Repainting at each line makes the dump appear while the slow word-by-word
                    // reads are still running.
                    _rtb.Refresh();
                }
                _sb.PerformStep();
                d2xx.ReadEEPROMLocation(i, ref eeRead[i]);
                // Only the printed text is byte-swapped: the low byte moves high and the high byte
                // moves low. For example, a stored 0x0403 prints as "0304". eeRead keeps the word
                // as read, and the parsers get that value.
                ushort firstByte = (ushort)(eeRead[i] << 8);
                ushort wrgOrder = (ushort)(firstByte | eeRead[i] >> 8);
                String temp = wrgOrder.ToString("X4");
                _rtb.AppendText(temp + " ");
            }
            // With _parsedata false the method only prints the dump and leaves ft's decoded fields
            // unchanged.
            if (_parsedata)
                ParseDevice(ref _ft, eeRead);
            _rtb.AppendText("\r\n\r\n");
            d2xx.Close();

            return 0;
        }

        /// <summary>
        /// Probes the EEPROM size. It first checks the type byte at the given word (0x46, 0x56,
        /// 0x66 or 0x52). If that is missing, it writes 0x00C0 at word 0xC0 and looks for the
        /// wrap-around: smaller parts alias 0xC0 onto word 0 or word 64. On every probe path that
        /// reaches the test write, the word it overwrote is written back afterwards. The return
        /// value is the size, or 0 if the test write fails or no alias is found.
        /// </summary>
        public uint sizeofEEPROM(FTDevice ft, uint location)
        {
            ushort[] tempRead = new ushort[256];
            FTDI.FT_STATUS status;

            // An already open handle is closed and reopened, so the probe always works on the chip
            // at ft.LocationID.
            if (!d2xx.IsOpen)
                status = d2xx.OpenByLocation(ft.LocationID);
            else
            {
                status = d2xx.Close();
                status = d2xx.OpenByLocation(ft.LocationID);
            }
            if (status == FTDI.FT_STATUS.FT_OK)
            {
                ushort test = 0x00c0;
                ushort dataAddr64 = 0x0000;

                Console.WriteLine("current device status: " + status.ToString());

                ushort _data = 0;
                status = d2xx.ReadEEPROMLocation(location, ref _data);
                // 0xFFFF is the erased value, so an erased type word skips the type-byte match and
                // goes straight to the wrap-around probe.
                if (_data != 0xffff)
                {
                    // EEPROM_Type holds the same number as the type byte: 0x46 is 70, 0x56 is 86,
                    // 0x66 is 102, 0x52 is 82. The writers later store EEPROM_Type back into this
                    // word. EEPROM_Count is 64 for 0x46 and 128 for the others. The two cases that
                    // return 256 still set Count to 128, so Read never dumps more than 128 words.
                    switch (_data)
                    {
                        case 0x0046:
                            d2xx.Close();
                            ft.EEPROM_Type = 70;
                            ft.EEPROM_Count = 64;
                            ft.BlankDevice = false;
                            return 64;
                        case 0x0056:
                            d2xx.Close();
                            ft.EEPROM_Type = 86;
                            ft.EEPROM_Count = 128;
                            ft.BlankDevice = false;
                            return 128;
                        case 0x0066:
                            d2xx.Close();
                            ft.EEPROM_Type = 102;
                            ft.EEPROM_Count = 128;
                            ft.BlankDevice = false;
                            return 256;
                        case 0x0052:
                            d2xx.Close();
                            ft.EEPROM_Type = 82;
                            ft.EEPROM_Count = 128;
                            ft.BlankDevice = false;
                            return 256;
                    }
                }

                // The test writes 0x00C0 to word 0xC0. A part smaller than 0xC0 words wraps the
                // address: 0xC0 mod 64 is 0, so a 64-word part changes word 0, and 0xC0 mod 128 is
                // 0x40, so a 128-word part changes word 64.
                location = 0xc0;
                ushort saved = 0;
                // saved is read through the same wrapped address, so on a smaller part it holds
                // the original word 0 or word 64, which is the word written back after the probe.
                d2xx.ReadEEPROMLocation(location, ref saved);
                status = d2xx.WriteEEPROMLocation(location, test);
                d2xx.ReadEEPROMLocation(0xc0, ref tempRead[0]);
                d2xx.ReadEEPROMLocation(0x40, ref tempRead[1]);
                d2xx.ReadEEPROMLocation(0x0, ref tempRead[2]);
                // This status belongs to the test write. If that write fails, the method reports
                // size 0 with type and count 0, leaving Read with an empty dump.
                if (status != FTDI.FT_STATUS.FT_OK)
                {
                    d2xx.Close();
                    ft.EEPROM_Type = 0;
                    ft.EEPROM_Count = 0;
                    return 0;
                }
                // Reaching here means no known type byte was found, so the chip is treated as
                // blank. Read and ParseDevice then skip parsing for most types.
                ft.BlankDevice = true;

                // Word 0 must be tested first. On a 64-word part, word 64 also wraps onto word 0
                // and would read 0xC0, so testing word 64 first would report 128.
                location = 0;
                status = d2xx.ReadEEPROMLocation(location, ref dataAddr64);
                if (status == FTDI.FT_STATUS.FT_OK && dataAddr64 == 0xc0)
                {
                    d2xx.WriteEEPROMLocation(0xc0, saved);
                    d2xx.Close();
                    ft.EEPROM_Type = 70;
                    ft.EEPROM_Count = 64;
                    return 64;
                }
                location = 64;
                status = d2xx.ReadEEPROMLocation(location, ref dataAddr64);
                if (status == FTDI.FT_STATUS.FT_OK && dataAddr64 == 0xc0)
                {
                    d2xx.WriteEEPROMLocation(0xc0, saved);
                    d2xx.Close();
                    ft.EEPROM_Type = 86;
                    ft.EEPROM_Count = 128;
                    return 128;
                }
                // No alias was found at word 0 or 64. Reading 0xC0 back from word 0xC0 itself
                // means the address did not wrap, so the part is classed as 256 words.
                location = 0xc0;
                status = d2xx.ReadEEPROMLocation(location, ref dataAddr64);
                if (status == FTDI.FT_STATUS.FT_OK && dataAddr64 == 0xc0)
                {
                    d2xx.WriteEEPROMLocation(0xc0, saved);
                    d2xx.Close();
                    ft.EEPROM_Type = 102;
                    ft.EEPROM_Count = 128;
                    return 256;
                }
                // No size matched, so the original word is put back before the method returns 0.
                d2xx.WriteEEPROMLocation(0xc0, saved);
            }
            d2xx.Close();
            return 0;
        }
        #endregion

        #region Read/Parse Device
        /// <summary>
        /// Dispatches on the DeviceType text. Every case except BM and AM first builds a per-type
        /// object from _ft. FT232R and FT245R are parsed even when BlankDevice is true; the others
        /// are parsed only when it is false. A type string not listed leaves _ft unchanged.
        /// FT2232H, FT232H and FT232EX return early when their matching property on ft is null.
        /// </summary>
        public void ParseDevice(ref FTDevice _ft, ushort[] _dataRead)
        {
            switch (_ft.DeviceType)
            {
                case "FT232R":
                    new FT232R(_ft);
                    ParseFT232R(ref _ft, _dataRead);
                    break;
                case "FT245R":
                    new FT245R(_ft);
                    ParseFT245R(ref _ft, _dataRead);
                    break;
                case "FT2232H":
                    new FT2232H(_ft);
                    if (!_ft.BlankDevice)
                        ParseFT2232H(ref _ft, _dataRead);
                    break;
                case "FT4232H":
                    new FT4232H(_ft);
                    if (!_ft.BlankDevice)
                        ParseFT4232H(ref _ft, _dataRead);
                    break;
                case "FT2232D/C":
                    new FT2232D(_ft);
                    if (!_ft.BlankDevice)
                        ParseFT2232D(ref _ft, _dataRead);
                    break;
                case "FT232/245BM":
                    if (!_ft.BlankDevice)
                        ParseFTBM(ref _ft, _dataRead);
                    break;
                case "FT232/245AM":
                    if (!_ft.BlankDevice)
                        ParseFTAM(ref _ft, _dataRead);
                    break;
                case "FT232H":
                    new FT232H(_ft);
                    if (!_ft.BlankDevice)
                        ParseFT232H(ref _ft, _dataRead);
                    break;
                case "FT232EX":
                    new FT232EX(_ft);
                    if (!_ft.BlankDevice)
                        ParseFT232EX(ref _ft, _dataRead);
                    break;
            }
        }

        /// <summary>
        /// Decodes the 80-word R image. The descriptors are chained from word 0x0C, word 0x00
        /// supplies the flags, words 0x01 and 0x02 give VID and PID, words 0x04 and 0x05 go through
        /// GetUSBConfig and GetDeviceControl, the high byte of 0x05 gives the signal inversions,
        /// and CBUS comes from 0x0A and 0x0B. Flag fields are only ever set to true here, so a
        /// clear bit leaves the field as it was.
        /// </summary>
        private void ParseFT232R(ref FTDevice ft, ushort[] dataRead)
        {
             String deviceType = "FT232R";

            //Word Offset 0x00
            //bit 1 = external oscillator
            //bit 2 = HighIOMode
            //bit 3 = Load D2XX Always
            int addr = 0;

            // Each call returns its end index through addr, which becomes the start of the next
            // descriptor. For example, a header at 0x0C with length byte 0x0A (10 bytes, so 4
            // characters) reads words 0x0D to 0x10, and the product header is then read at 0x11.
            ft.ManufactureDesc = GetStringDescriptor(12, dataRead, ref addr);
            ft.ProductDesc = GetStringDescriptor(addr, dataRead, ref addr);
            ft.SerialNumber = GetStringDescriptor(addr, dataRead, ref addr);

            if ((dataRead[0x00] & HIGH_CURRENT_IO) == HIGH_CURRENT_IO)
                ft.FT232R.HighIO = true;
            if ((dataRead[0x00] & LOAD_D2XX_DRIVER) == LOAD_D2XX_DRIVER)
                ft.FT232R.D2XX = true;
            if ((dataRead[0x00] & EXTERNAL_OSCILLATOR) == EXTERNAL_OSCILLATOR)
                ft.FT232R.ExtOsc = true;

            // VID and PID become four uppercase hex digits, for example 0x0403 becomes "0403". The
            // writers parse them back with NumberStyles.HexNumber.
            ft.VID = dataRead[0x01].ToString("X4");
            ft.PID = dataRead[0x02].ToString("X4");

             //Word Offset 0x04
            GetUSBConfig(ref ft, dataRead[0x04]);

            //Word Offset 0x05 (Driver Control - RI/DCD/DSR/DTR/RTS/CTS/TXD/RXD)
            GetDeviceControl(ref ft, dataRead[0x05]);

            // The inversion flags occupy bits 8 to 15 of word 0x05 in the order TXD, RXD, RTS,
            // CTS, DTR, DSR, DCD, RI. dataFT232R writes them back in the same order by stepping v
            // from 8.
            if ((dataRead[0x05] & INVERT_TXD) == INVERT_TXD)
                ft.FT232R.TXD = true;
            if ((dataRead[0x05] & INVERT_RXD) == INVERT_RXD)
                ft.FT232R.RXD = true;
            if ((dataRead[0x05] & INVERT_RTS) == INVERT_RTS)
                ft.FT232R.RTS = true;
            if ((dataRead[0x05] & INVERT_CTS) == INVERT_CTS)
                ft.FT232R.CTS = true;
            if ((dataRead[0X05] & INVERT_DTR) == INVERT_DTR)
                ft.FT232R.DTR = true;
            if ((dataRead[0x05] & INVERT_DSR) == INVERT_DSR)
                ft.FT232R.DSR = true;
            if ((dataRead[0x05] & INVERT_DCD) == INVERT_DCD)
                ft.FT232R.DCD = true;
            if ((dataRead[0x05] & INVERT_RI) == INVERT_RI)
                ft.FT232R.RI = true;

            try
            {
                // Shifting left by 12 and then right by 12 inside a ushort keeps bits 0 to 3. The
                // next three blocks keep bits 4 to 7, 8 to 11 and 12 to 15 the same way. For
                // example, word 0x1234 gives C0 = 4, C1 = 3, C2 = 2, C3 = 1, each used as an index
                // into CBUS_PINS.
                ushort temp_value = (ushort)(dataRead[0x0a] << 12);
                temp_value >>= 12;
                ft.FT232R.C0 = CBUS_PINS[temp_value];
            }
            catch { ft.FT232R.C0 = CBUS_PINS[0]; }

            try
            {
                ushort temp_value = (ushort)(dataRead[0x0a] << 8);
                temp_value >>= 12;
                ft.FT232R.C1 = CBUS_PINS[temp_value];
            }
            catch { ft.FT232R.C1 = CBUS_PINS[0]; }

            try
            {
                ushort temp_value = (ushort)(dataRead[0x0a] << 4);
                temp_value >>= 12;
                ft.FT232R.C2 = CBUS_PINS[temp_value];
            }
            catch { ft.FT232R.C2 = CBUS_PINS[0]; }

            try
            {
                ushort temp_value = dataRead[0x0a];
                temp_value >>= 12;
                ft.FT232R.C3 = CBUS_PINS[temp_value];
            }
            catch { ft.FT232R.C3 = CBUS_PINS[0]; }

            try
            {
                // C4 uses the whole of word 0x0B as its index, not a nibble. Any value above 12
                // takes the fallback.
                ushort temp_value = dataRead[0x0b];
                ft.FT232R.C4 = CBUS_PINS[temp_value];
            }
            catch { ft.FT232R.C4 = CBUS_PINS[0]; }


            // VID_PID is 0 when VID is 0x0403 and PID is 0x6001, 1 when only one of the two
            // matches, and 2 when neither matches. For example, VID 0x0403 with PID 0x6015 gives
            // 1.
            if (dataRead[0x1] != 0x0403)
            {
                if (dataRead[0x2] != 0x6001)
                    ft.VID_PID = 2;
                else
                    ft.VID_PID = 1;
            }
            else
                if (dataRead[0x1] == 0x0403 && (dataRead[0x2] != 0x6001))
                ft.VID_PID = 1;
            else if (dataRead[0x1] == 0x0403)
                ft.VID_PID = 0;

            // DeviceType is assigned after the decode, so the name chosen from bit 0 in
            // selectDevice is kept even for a blank image.
            ft.DeviceType = deviceType;

            try
            {
                // The prefix is the first two characters of the serial number. Substring throws
                // for shorter strings and for null, so a serial number like "7" or an empty one
                // gives the prefix "FT".
                ft.SerialNumPrefix = ft.SerialNumber.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }
        }

        /// <summary>
        /// Decodes the 245R image into locals and assigns them to ft at the end. Booleans are kept
        /// as "true"/"false" strings and converted with Convert.ToBoolean. Unlike ParseFT232R, it
        /// reads word 0x04 directly instead of calling GetUSBConfig.
        /// </summary>
        private void ParseFT245R(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT245R";

            int addr_index = 0x02;

            String VendorID = "";
            String ProductID = "";
            String USBVersion = "USB 2.0";

            String SerialEna = "false";
            String BusPowered = "true";
            String SelfPowered = "false";
            String IOPullDown = "false";
            String RemoteWakeUp = "false";

            int MaxPower;
            String ManDesc = "";
            String ProdDesc = "";
            String serial = "";
            bool highIO = false;
            bool D2XX = false;
            bool extOSC = false;

            if ((dataRead[0] & HIGH_CURRENT_IO) == HIGH_CURRENT_IO)
                highIO = true;
            if ((dataRead[0] & LOAD_D2XX_DRIVER) == LOAD_D2XX_DRIVER)
                D2XX = true;
            if ((dataRead[0] & EXTERNAL_OSCILLATOR) == EXTERNAL_OSCILLATOR)
                extOSC = true;

            VendorID = dataRead[0x01].ToString("X4");
            ProductID = dataRead[0x02].ToString("X4");

            // VID_PID starts at 2, becomes 0 when VID is 0x0403 and PID is 0x6001, and becomes 1
            // when only the VID matches. Any other VID gives 2 even when the PID matches, which
            // differs from ParseFT232R.
            if ((dataRead[0x01] == 0x0403) && (dataRead[0x02] == 0x6001))
                addr_index = 0x00;
            else
                if (dataRead[0x01] == 0x0403)
                addr_index = 0x01;

            // The high byte of word 0x04 holds half the power value. For example, 0x32 gives 100,
            // and SetUSBConfig halves it again when writing.
            byte _MaxPower = (byte)(dataRead[0x04] >> 0x08);
            MaxPower = _MaxPower * 2;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?

            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                SelfPowered = "true";
                BusPowered = "false";
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                RemoteWakeUp = "true";

            if ((dataRead[0x05] & PULL_DOWN_IN_USB_SUSPEND) == PULL_DOWN_IN_USB_SUSPEND)
                IOPullDown = "true";

            if ((dataRead[0x05] & ENABLE_SERIAL_NUMBER) == ENABLE_SERIAL_NUMBER)
                SerialEna = "true";

            // The three descriptors follow each other from word 0x0C, as on the FT232R; a read
            // past the image (a blank device) gives the partial text.
            int addr = 0;
            ManDesc = GetStringDescriptor(0x0c, dataRead, ref addr);
            ProdDesc = GetStringDescriptor(addr, dataRead, ref addr);
            serial = GetStringDescriptor(addr, dataRead, ref addr);

            ft.DeviceType = deviceType;
            ft.VID_PID = addr_index;
            ft.VID = VendorID;
            ft.PID = ProductID;
            ft.USBVersion = USBVersion;
            ft.RemoteWakeUp = Convert.ToBoolean(RemoteWakeUp);
            ft.SelfPowered = Convert.ToBoolean(SelfPowered);
            ft.BusPowered = Convert.ToBoolean(BusPowered);
            ft.IOPullDown = Convert.ToBoolean(IOPullDown);
            ft.MaxPower = MaxPower;
            ft.ManufactureDesc = ManDesc;
            ft.ProductDesc = ProdDesc;
            ft.SerialNumEnabled = Convert.ToBoolean(SerialEna);
            ft.SerialNumber = serial;

            try
            {
                ft.SerialNumPrefix = serial.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }

            // The three R-specific flags are copied only when the per-type object exists. All the
            // shared fields above are set either way.
            if (ft.FT245R != null)
            {
                ft.FT245R.HighIO = highIO;
                ft.FT245R.D2XX = D2XX;
                ft.FT245R.ExtOsc = extOSC;
            }
        }

        /// <summary>
        /// Decodes a 2232H image straight into ft.FT2232H and ft. If FT2232H is null, the method
        /// returns before touching anything, DeviceType included. Many flags, such as the mode
        /// flags and DBus7, are only ever set to true, so a clear bit leaves the previous value in
        /// place.
        /// </summary>
        private void ParseFT2232H(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT2232H";

            if (ft.FT2232H == null)
                return;

            ft.FT2232H.A_UART = false;

            ushort mode;
            ushort ifAIsVCP, dbusIsSuspend;
            ushort ifBIsVCP;
            ushort aLDrv, aLSlowSlew, aLSchmitt;
            ushort aHDrv, aHSlowSlew, aHSchmitt;
            ushort bLDrv, bLSlowSlew, bLSchmitt;
            ushort bHDrv, bHSlowSlew, bHSchmitt;
            ushort TPR;

            // The port A mode is bits 0 to 2 of word 0x00: 0 is UART, 1 is 245 FIFO, 2 is CPU
            // FIFO, 4 is opto. Values 3, 5, 6 and 7 fall back to UART. The dataFT2232H writers
            // produce the same codes.
            mode = (ushort)(dataRead[0x00] & 0x07);
            switch (mode)
            {
                case 0x00:
                    ft.FT2232H.A_UART = true;
                    break;

                case 0x01:
                    ft.FT2232H.A_245FIFO = true;
                    break;

                case 0x02:
                    ft.FT2232H.A_CPUFIFO = true;
                    break;

                case 0x04:
                    ft.FT2232H.A_OPTO = true;
                    break;

                default: // default to UART mode
                    ft.FT2232H.A_UART = true;
                    break;
            }

            // Bit 3 set loads VCP on port A, clear loads D2XX. Exactly one of the two flags ends
            // up true.
            ifAIsVCP = (ushort)((dataRead[0x00] & 0x0008) >> 3);
            if (ifAIsVCP == 0x01)
            {
                ft.FT2232H.PortAVirtualCom = true;
                ft.FT2232H.PortAD2xx = false;
            }
            else
            {
                ft.FT2232H.PortAVirtualCom = false;
                ft.FT2232H.PortAD2xx = true;
            }

            ft.FT2232H.B_UART = false;
            // Port B repeats the port A layout in the high byte: mode in bits 8 to 10, VCP in bit
            // 11. For example, 0x0900 gives B 245 FIFO with VCP.
            mode = (ushort)((dataRead[0x00] & 0x0700) >> 8);
            switch (mode)
            {
                case 0x00:
                    ft.FT2232H.B_UART = true;
                    break;

                case 0x01:
                    ft.FT2232H.B_245FIFO = true;
                    break;

                case 0x02:
                    ft.FT2232H.B_CPUFIFO = true;
                    break;

                case 0x04:
                    ft.FT2232H.B_OPTO = true;
                    break;

                default: // default to UART mode
                    ft.FT2232H.B_UART = true;
                    break;
            }

            ifBIsVCP = (ushort)((dataRead[0x00] & 0x0800) >> 11);
            if (ifBIsVCP == 0x01)
            {
                ft.FT2232H.PortBD2xx = false;
                ft.FT2232H.PortBVirtualCom = true;
            }
            else
            {
                ft.FT2232H.PortBD2xx = true;
                ft.FT2232H.PortBVirtualCom = false;
            }

            // Bit 15 of word 0x00 sets DBus7. The writers set the same bit from DBus7.
            dbusIsSuspend = (ushort)((dataRead[0x00] & 0x8000) >> 15);
            if (dbusIsSuspend == 0x01)
                ft.FT2232H.DBus7 = true;

            ft.VID = dataRead[0x01].ToString("X4");
            ft.PID = dataRead[0x02].ToString("X4");
            // The comparison is on the hex text. When the VID is not "0403", VID_PID is left at
            // whatever value it already had.
            if (ft.VID == "0403" && ft.PID == "6010")
                ft.VID_PID = 0;
            else if (ft.VID == "0403")
                ft.VID_PID = 1;

            int MaxPower;
            byte _MaxPower = (byte)((dataRead[0x04]) >> 8);
            MaxPower = _MaxPower * 2;
            ft.MaxPower = MaxPower;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?
            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                ft.SelfPowered = true;
                ft.BusPowered = false;
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                ft.RemoteWakeUp = true;

            // 0x0A
            if ((dataRead[0x05] & PULL_DOWN_IN_USB_SUSPEND) == PULL_DOWN_IN_USB_SUSPEND)
                ft.IOPullDown = true;

            // The serial-enable flag is assigned in both branches, so it always reflects bit 3 of
            // word 0x05.
            if ((dataRead[0x05] & ENABLE_SERIAL_NUMBER) == ENABLE_SERIAL_NUMBER)
                ft.SerialNumEnabled = true;
            else
                ft.SerialNumEnabled = false;

            /*0x0C*/
            aLDrv = (ushort)(dataRead[0x06] & 0x003);
            // Word 0x06 holds one nibble per group: AL in bits 0 to 3, AH in 4 to 7, BL in 8 to
            // 11, BH in 12 to 15. In each nibble, bits 0 and 1 are the DRIVE_STRENGTH index, bit 2
            // is slew and bit 3 is Schmitt. For example, a low nibble of 0xD gives AL 8mA with
            // slew and Schmitt set.
            switch (aLDrv)
            {
                case 0x00: ft.FT2232H.AL_Drive = "4mA"; break;
                case 0x01: ft.FT2232H.AL_Drive = "8mA"; break;
                case 0x02: ft.FT2232H.AL_Drive = "12mA"; break;
                case 0x03: ft.FT2232H.AL_Drive = "16mA"; break;
            }

            aLSlowSlew = (ushort)(dataRead[0x06] & 0x004);
            if (aLSlowSlew == 0x004)
                ft.FT2232H.AL_Slew = true;
            else
                ft.FT2232H.AL_Slew = false;

            aLSchmitt = (ushort)(dataRead[0x06] & 0x008);
            if (aLSchmitt == 0x008)
                ft.FT2232H.AL_Schmitt = true;
            else
                ft.FT2232H.AL_Schmitt = false;

            aHDrv = (ushort)((dataRead[0x06] & 0x030) >> 4);
            switch (aHDrv)
            {
                case 0x00: ft.FT2232H.AH_Drive = "4mA"; break;
                case 0x01: ft.FT2232H.AH_Drive = "8mA"; break;
                case 0x02: ft.FT2232H.AH_Drive = "12mA"; break;
                case 0x03: ft.FT2232H.AH_Drive = "16mA"; break;
            }

            aHSlowSlew = (ushort)(dataRead[0x06] & 0x040);
            if (aHSlowSlew == 0x040)
                ft.FT2232H.AH_Slew = true;
            else
                ft.FT2232H.AH_Slew = false;

            aHSchmitt = (ushort)(dataRead[0x06] & 0x080);
            if (aHSchmitt == 0x080)
                ft.FT2232H.AH_Schmitt = true;
            else
                ft.FT2232H.AH_Schmitt = false;

            bLDrv = (ushort)((dataRead[0x06] & 0x300) >> 8);
            switch (bLDrv)
            {
                case 0x00: ft.FT2232H.BL_Drive = "4mA"; break;
                case 0x01: ft.FT2232H.BL_Drive = "8mA"; break;
                case 0x02: ft.FT2232H.BL_Drive = "12mA"; break;
                case 0x03: ft.FT2232H.BL_Drive = "16mA"; break;
            }

            bLSlowSlew = (ushort)(dataRead[0x06] & 0x400);
            if (bLSlowSlew == 0x0400)
                ft.FT2232H.BL_Slew = true;
            else
                ft.FT2232H.BL_Slew = false;

            bLSchmitt = (ushort)(dataRead[0x06] & 0x800);
            if (bLSchmitt == 0x800)
                ft.FT2232H.BL_Schmitt = true;
            else
                ft.FT2232H.BL_Schmitt = false;

            bHDrv = (ushort)((dataRead[0x06] & 0x3000) >> 12);
            switch (bHDrv)
            {
                case 0x00: ft.FT2232H.BH_Drive = "4mA"; break;
                case 0x01: ft.FT2232H.BH_Drive = "8mA"; break;
                case 0x02: ft.FT2232H.BH_Drive = "12mA"; break;
                case 0x03: ft.FT2232H.BH_Drive = "16mA"; break;
            }

            bHSlowSlew = (ushort)(dataRead[0x06] & 0x4000);
            if (bHSlowSlew == 0x4000)
                ft.FT2232H.BH_Slew = true;
            else
                ft.FT2232H.BH_Slew = false;

            bHSchmitt = (ushort)(dataRead[0x06] & 0x8000);
            if (bHSchmitt == 0x8000)
                ft.FT2232H.BH_Schmitt = true;
            else
                ft.FT2232H.BH_Schmitt = false;

            // Bits 3 and 4 of word 0x0B give a TPR drive of 0 to 3. For example, 0x10 gives 2.
            TPR = (ushort)((dataRead[0x0B] & TPRDRV) >> 3);
            switch (TPR)
            {
                case 0x00: ft.FT2232H.TPRDrv = 0; break;
                case 0x01: ft.FT2232H.TPRDrv = 1; break;
                case 0x02: ft.FT2232H.TPRDrv = 2; break;
                case 0x03: ft.FT2232H.TPRDrv = 3; break;
            }

            /*0x0E*/
            int addr_index = 0x00;
            int strDesScr;
            // The low byte of word 0x07 is the manufacturer header's byte address, and halving it
            // gives a word index. Both 2232H writers store 0x9A, so 0x9A / 2 = 0x4D on a 128-word
            // image, and 0x4D − 0x40 = 0x0D on a type-70 image. Those are the two header words the
            // writers use.
            strDesScr = GetStringPointer(dataRead[0x07]);
            // On a 64-word EEPROM (type 70) the pointer carries 0x80, i.e. 0x40 words.
            if (ft.EEPROM_Type == 70)
                strDesScr -= 0x40;
            // Product and serial are read as if they follow the manufacturer directly. The pointer
            // words 0x08 and 0x09 are not consulted, which matches how both 2232H writers lay the
            // strings out back to back.
            ft.ManufactureDesc = GetStringDescriptor(strDesScr, dataRead, ref addr_index);
            ft.ProductDesc = GetStringDescriptor(addr_index, dataRead, ref addr_index);
            ft.SerialNumber = GetStringDescriptor(addr_index, dataRead, ref addr_index);

            ft.DeviceType = deviceType;

            try
            {
                ft.SerialNumPrefix = ft.SerialNumber.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }
        }

        /// <summary>
        /// Decodes a 4232H image into locals and copies them to ft and ft.FT4232H at the end. Slew
        /// and Schmitt start true and are cleared when their bit is absent, so each ends up equal
        /// to its bit. Unlike ParseFT2232H, this method does not check FT4232H for null.
        /// </summary>
        private void ParseFT4232H(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT4232H";
            int addr_index = 0x02;

            String VendorID = "";
            String ProductID = "";
            String USBVersion = "USB 2.0";

            String SerialEna = "false";
            String BusPowered = "true";
            String SelfPowered = "false";
            String IOPullDown = "false";
            String RemoteWakeUp = "false";

            int MaxPower;
            String ManDesc = "";
            String ProdDesc = "";
            String serial = "";
            String FT4232H_TPR_Drv = "0";

            bool A_VCP = false;
            bool A_D2XX = false;
            bool A_RI = false;

            bool B_VCP = false;
            bool B_D2XX = false;
            bool B_RI = false;

            bool C_VCP = false;
            bool C_D2XX = false;
            bool C_RI = false;

            bool D_VCP = false;
            bool D_D2XX = false;
            bool D_RI = false;

            bool A_Slew = true;
            bool A_Schmitt = true;
            String A_Drive = "4mA";

            bool B_Slew = true;
            bool B_Schmitt = true;
            String B_Drive = "4mA";

            bool C_Slew = true;
            bool C_Schmitt = true;
            String C_Drive = "4mA";

            bool D_Slew = true;
            bool D_Schmitt = true;
            String D_Drive = "4mA";

            // VCP bits sit at 3, 7, 11 and 15 of word 0x00 for ports A, C, B and D. That is one
            // bit per byte-half, and the 4232H writers use the same mapping. For example, 0x0808
            // gives VCP on A and B and D2XX on C and D.
            ushort _AVcp = (ushort)((dataRead[0x00] & ENABLE_SERIAL_NUMBER) >> 3);
            if (_AVcp == 1)
                A_VCP = true;
            else
                A_D2XX = true;

            //Interface C
            ushort _CVcp = (ushort)((dataRead[0x00] & 0x0080) >> 7);
            if (_CVcp == 1)
                C_VCP = true;
            else
                C_D2XX = true;

            //Interface B
            ushort _BVcp = (ushort)((dataRead[0x00] & 0x0800) >> 11);
            if (_BVcp == 1)
                B_VCP = true;
            else
                B_D2XX = true;

            //Interface D
            ushort _DVcp = (ushort)((dataRead[0x00] & 0x8000) >> 15);
            if (_DVcp == 1)
                D_VCP = true;
            else
                D_D2XX = true;

            VendorID = dataRead[0x01].ToString("X4");
            ProductID = dataRead[0x02].ToString("X4");

            // VID_PID is 0 for VID 0x0403 with PID 0x6011, 1 for VID 0x0403 with another PID, and
            // 2 for any other VID.
            if (VendorID == "0403" && ProductID == "6011")
                addr_index = 0x00;
            else
                if (VendorID == "0403")
                addr_index = 0x01;

            //0x04
            byte _MaxPower = (byte)(dataRead[0x04] >> 0x08);
            MaxPower = _MaxPower * 2;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?
            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                SelfPowered = "true";
                BusPowered = "false";
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                RemoteWakeUp = "true";

            if ((dataRead[0x05] & PULL_DOWN_IN_USB_SUSPEND) == PULL_DOWN_IN_USB_SUSPEND)
                IOPullDown = "true";

            if ((dataRead[0x05] & ENABLE_SERIAL_NUMBER) == ENABLE_SERIAL_NUMBER)
                SerialEna = "true";

            /* 0x0a */
            if ((dataRead[0x05] & 0x1000) == 0x1000)
                A_RI = true;

            // Bits 12 to 15 of word 0x05 give the RI/RS485 flags for ports A to D, the same bits
            // the 4232H writers set from the RI_RS485 fields.
            if ((dataRead[0x05] & 0x2000) == 0x2000)
                B_RI = true;

            if ((dataRead[0x05] & 0x4000) == 0x4000)
                C_RI = true;

            if ((dataRead[0x05] & 0x8000) == 0x8000)
                D_RI = true;

            /*0x0c*/
            ushort aDrv = (ushort)(dataRead[0x06] & 0x003);
            // Word 0x06 holds a nibble per port, A to D from low to high. Each nibble has the
            // drive index in bits 0 and 1, slew in bit 2 and Schmitt in bit 3, the same layout as
            // the 2232H half-ports.
            switch (aDrv)
            {
                case 0x00: A_Drive = "4mA"; break;
                case 0x01: A_Drive = "8mA"; break;
                case 0x02: A_Drive = "12mA"; break;
                case 0x03: A_Drive = "16mA"; break;
            }

            ushort _ASlew = (ushort)(dataRead[0x06] & 0x004);
            if (_ASlew != 0x004)
            {
                A_Slew = false;
            }

            ushort _ASchmitt = (ushort)(dataRead[0x06] & 0x008);
            if (_ASchmitt != 0x0008)
            {
                A_Schmitt = false;
            }

            ushort bs = (ushort)((dataRead[0x06] & 0x030) >> 4);
            switch (bs)
            {
                case 0x00: B_Drive = "4mA"; break;
                case 0x01: B_Drive = "8mA"; break;
                case 0x02: B_Drive = "12mA"; break;
                case 0x03: B_Drive = "16mA"; break;
            }

            ushort _BSlew = (ushort)(dataRead[0x06] & 0x40);
            if (_BSlew != 0x0040)
            {
                B_Slew = false;
            }

            ushort _BSchmitt = (ushort)(dataRead[0x06] & 0x0080);
            if (_BSchmitt != 0x0080)
            {
                B_Schmitt = false;
            }

            ushort cs = (ushort)((dataRead[0x06] & 0x300) >> 8);
            switch (cs)
            {
                case 0x00: C_Drive = "4mA"; break;
                case 0x01: C_Drive = "8mA"; break;
                case 0x02: C_Drive = "12mA"; break;
                case 0x03: C_Drive = "16mA"; break;
            }

            ushort _CSlew = (ushort)(dataRead[0x06] & 0x400);
            if (_CSlew != 0x0400)
            {
                C_Slew = false;
            }

            ushort _CSchmitt = (ushort)(dataRead[0x06] & 0x0800);
            if (_CSchmitt != 0x0800)
            {
                C_Schmitt = false;
            }

            ushort ds = (ushort)((dataRead[0x06] & 0x3000) >> 12);
            switch (ds)
            {
                case 0x00: D_Drive = "4mA"; break;
                case 0x01: D_Drive = "8mA"; break;
                case 0x02: D_Drive = "12mA"; break;
                case 0x03: D_Drive = "16mA"; break;
            }

            ushort _DSlew = (ushort)(dataRead[0x06] & 0x04000);
            if (_DSlew != 0x4000)
            {
                D_Slew = false;
            }

            ushort _DSchmitt = (ushort)(dataRead[0x06] & 0x8000);
            if (_DSchmitt != 0x8000)
            {
                D_Schmitt = false;
            }

            /*0x0b*/
            ushort tpd = (ushort)((dataRead[0x0B] & TPRDRV) >> 3);
            // TPRDrv is stored here as the text "0" to "3", and the 4232H writers switch on those
            // strings.
            switch (tpd)
            {
                case 0x00: FT4232H_TPR_Drv = "0"; break;
                case 0x01: FT4232H_TPR_Drv = "1"; break;
                case 0x02: FT4232H_TPR_Drv = "2"; break;
                case 0x03: FT4232H_TPR_Drv = "3"; break;
            }

            /* 0x0F */
            uint eetype = ft.EEPROM_Type;
            // The high byte of word 0x07 is the descriptor's byte length including its header, and
            // halving it gives words. The low byte is the header's byte address, with 128 removed
            // on type-70 parts, and halving it gives the header word. For example, word 0x0A9A on
            // type 70 has a header at 0x0D and five words, so characters are read from 0x0E to
            // 0x11.
            ushort lengthManString = (ushort)((dataRead[0x07]) >> 0x08);
            lengthManString = (ushort)(lengthManString / 2);
            ushort ManLength2 = (ushort)((dataRead[0x07]) << 8);
            ManLength2 = (ushort)(ManLength2 >> 8);
            if (eetype == 70)
                ManLength2 -= 128;
            ManLength2 = (ushort)(ManLength2 / 2);
            // The loop starts one word past the header and stops before header + length, so it
            // reads length − 1 characters. Only the low byte of each word is meaningful as text
            // here, because the writers store one char per word.
            for (int i = (ushort)(ManLength2 + 1); i < (ushort)(ManLength2 + lengthManString); i++)
                ManDesc += (char)(dataRead[i]);

            ushort prodLength = (ushort)((dataRead[0x08]) >> 0x08);
            prodLength = (ushort)(prodLength / 2);
            ushort ProdLength2 = (ushort)((dataRead[0x08]) << 8);
            ProdLength2 = (ushort)(ProdLength2 >> 8);
            if (eetype == 70)
                ProdLength2 -= 128;
            ProdLength2 = (ushort)(ProdLength2 / 2);
            // Same decode as the manufacturer string, using word 0x08. For example, low byte 0xA4
            // on type 70 gives (0xA4 − 0x80) / 2 = 0x12 as the product header.
            for (ushort i = (ushort)(ProdLength2 + 1); i < (ushort)(ProdLength2 + prodLength); i++)
                ProdDesc += (char)(dataRead[i]);

            ushort serialLength = (ushort)((dataRead[0x09]) >> 0x08);
            serialLength = (ushort)(serialLength / 2);
            ushort serialLength2 = (ushort)((dataRead[0x09]) << 8);
            serialLength2 = (ushort)(serialLength2 >> 8);
            if (eetype == 70)
                serialLength2 -= 128;
            serialLength2 = (ushort)(serialLength2 / 2);
            // Same decode using word 0x09. A zero pointer word, which the writers leave when no
            // serial is written, gives an empty serial on 128-word parts because the loop runs no
            // times.
            for (ushort i = (ushort)(serialLength2 + 1); i < (ushort)(serialLength2 + serialLength); i++)
                serial += (char)(dataRead[i]);

            ft.DeviceType = deviceType;
            ft.VID_PID = addr_index;
            ft.VID = VendorID;
            ft.PID = ProductID;
            ft.USBVersion = USBVersion;
            ft.SelfPowered = Convert.ToBoolean(SelfPowered);
            ft.BusPowered = Convert.ToBoolean(BusPowered);
            ft.IOPullDown = Convert.ToBoolean(IOPullDown);
            ft.MaxPower = MaxPower;
            ft.RemoteWakeUp = Convert.ToBoolean(RemoteWakeUp);
            ft.ManufactureDesc = ManDesc;
            ft.ProductDesc = ProdDesc;
            ft.SerialNumEnabled = Convert.ToBoolean(SerialEna);
            ft.SerialNumber = serial;

            try
            {
                ft.SerialNumPrefix = serial.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }

            ft.FT4232H.TPRDrv = FT4232H_TPR_Drv;

            ft.FT4232H.A_VCP = A_VCP;
            ft.FT4232H.A_D2XX = A_D2XX;
            ft.FT4232H.A_RI_RS485 = A_RI;

            ft.FT4232H.B_VCP = B_VCP;
            ft.FT4232H.B_D2XX = B_D2XX;
            ft.FT4232H.B_RI_RS485 = B_RI;

            ft.FT4232H.C_VCP = C_VCP;
            ft.FT4232H.C_D2XX = C_D2XX;
            ft.FT4232H.C_RI_RS485 = C_RI;

            ft.FT4232H.D_VCP = D_VCP;
            ft.FT4232H.D_D2XX = D_D2XX;
            ft.FT4232H.D_RI_RS485 = D_RI;

            ft.FT4232H.A_Slew = A_Slew;
            ft.FT4232H.A_Schmitt = A_Schmitt;
            ft.FT4232H.A_Drive = A_Drive;

            ft.FT4232H.B_Slew = B_Slew;
            ft.FT4232H.B_Schmitt = B_Schmitt;
            ft.FT4232H.B_Drive = B_Drive;

            ft.FT4232H.C_Slew = C_Slew;
            ft.FT4232H.C_Schmitt = C_Schmitt;
            ft.FT4232H.C_Drive = C_Drive;

            ft.FT4232H.D_Slew = D_Slew;
            ft.FT4232H.D_Schmitt = D_Schmitt;
            ft.FT4232H.D_Drive = D_Drive;
        }

        /// <summary>
        /// Decodes a 2232D/C image into locals and copies them to ft and ft.FT2232D at the end.
        /// Unlike the 2232H parse, a mode code of 3, 5, 6 or 7 leaves all four mode flags false,
        /// and the descriptors are found through their pointer words rather than chained.
        /// </summary>
        private void ParseFT2232D(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT2232D/C";
            int addr_index = 0x02;

            String VendorID = "";
            String ProductID = "";
            String USBVersion = "USB 2.0";

            String SerialEna = "false";
            String BusPowered = "true";
            String SelfPowered = "false";
            String IOPullDown = "false";
            String RemoteWakeUp = "false";

            int MaxPower;
            String ManDesc = "";
            String ProdDesc = "";
            String serial = "";

            bool A_UART = false;
            bool A_245FIFO = false;
            bool A_CPUFIFO = false;
            bool A_OPTO = false;
            bool A_HighIO = false;
            bool A_VCP = false;
            bool A_D2XX = false;

            bool B_UART = false;
            bool B_245FIFO = false;
            bool B_CPUFIFO = false;
            bool B_OPTO = false;
            bool B_HighIO = false;
            bool B_VCP = false;
            bool B_D2XX = false;

            // Bits 0 to 2 of word 0x00 give the port A mode, and port B uses bits 8 to 10. The
            // codes are 0 UART, 1 245 FIFO, 2 CPU FIFO, 4 opto.
            ushort _AInterface = (ushort)(dataRead[0x00] & 0x07);

            switch (_AInterface)
            {
                case 0x00:
                    A_UART = true;
                    break;

                case 0x01:
                    A_245FIFO = true;
                    break;
                case 0x02:
                    A_CPUFIFO = true;
                    break;
                case 0x04:
                    A_OPTO = true;
                    break;
            }

            // Bit 4 is port A high-current I/O and bit 12 the same for port B. The dataFT2232D
            // writers set 0x10 and 0x1000 from A_HighIO and B_HighIO.
            ushort _AIOCurr = (ushort)((dataRead[0x00] & 0x0010) >> 4);
            if (_AIOCurr == 1) A_HighIO = true;

            ushort _AVcp = (ushort)((dataRead[0x00] & 0x0008) >> 3);
            if (_AVcp == 1)
                A_VCP = true;
            else
                A_D2XX = true;

            ushort _BInterface = (ushort)((dataRead[0x00] & 0x700) >> 8);
            switch (_BInterface)
            {
                case 0x00:
                    B_UART = true;
                    break;

                case 0x01:
                    B_245FIFO = true;
                    break;
                case 0x02:
                    B_CPUFIFO = true;
                    break;
                case 0x04:
                    B_OPTO = true;
                    break;
            }

            ushort _BIOCurr = (ushort)((dataRead[0x00] & 0x1000) >> 12);
            if (_BIOCurr == 1) B_HighIO = true;

            //Interface B
            ushort _BVcp = (ushort)((dataRead[0x00] & 0x800) >> 11);
            if (_BVcp == 1)
                B_VCP = true;
            else
                B_D2XX = true;

            VendorID = dataRead[0x01].ToString("X4");
            ProductID = dataRead[0x02].ToString("X4");

            if (VendorID == "0403" && ProductID == "6010")
                addr_index = 0x00;
            else
                if (VendorID == "0403")
                addr_index = 0x01;

            //0x04
            byte _MaxPower = (byte)(dataRead[0x04] >> 0x08);
            MaxPower = _MaxPower * 2;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?
            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                SelfPowered = "true";
                BusPowered = "false";
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                RemoteWakeUp = "true";

            if ((dataRead[0x05] & PULL_DOWN_IN_USB_SUSPEND) == PULL_DOWN_IN_USB_SUSPEND)
                IOPullDown = "true";

            if ((dataRead[0x05] & ENABLE_SERIAL_NUMBER) == ENABLE_SERIAL_NUMBER)
                SerialEna = "true";

            uint eetype = ft.EEPROM_Type;
            // Same pointer decode as ParseFT4232H. The 2232D writers put the manufacturer header
            // at 0x0B with pointer low byte 0x96: (0x96 − 0x80) / 2 = 0x0B on type 70, and 0x96 /
            // 2 = 0x4B on larger parts, which are the two header words those writers use.
            ushort lengthManString = (ushort)((dataRead[0x07]) >> 0x08);
            lengthManString = (ushort)(lengthManString / 2);
            ushort ManLength2 = (ushort)((dataRead[0x07]) << 8);
            ManLength2 = (ushort)(ManLength2 >> 8);
            if (eetype == 70)
                ManLength2 -= 128;
            ManLength2 = (ushort)(ManLength2 / 2);
            for (ushort i = (ushort)(ManLength2 + 1); i < (ushort)(ManLength2 + lengthManString); i++)
                ManDesc += (char)(dataRead[i]);

            ushort prodLength = (ushort)((dataRead[0x08]) >> 0x08);
            prodLength = (ushort)(prodLength / 2);
            ushort ProdLength2 = (ushort)((dataRead[0x08]) << 8);
            ProdLength2 = (ushort)(ProdLength2 >> 8);
            if (eetype == 70)
                ProdLength2 -= 128;
            ProdLength2 = (ushort)(ProdLength2 / 2);
            for (ushort i = (ushort)(ProdLength2 + 1); i < (ushort)(ProdLength2 + prodLength); i++)
                ProdDesc += (char)(dataRead[i]);

            ushort serialLength = (ushort)((dataRead[0x09]) >> 0x08);
            serialLength = (ushort)(serialLength / 2);
            ushort serialLength2 = (ushort)((dataRead[0x09]) << 8);
            serialLength2 = (ushort)(serialLength2 >> 8);
            if (eetype == 70)
                serialLength2 -= 128;
            serialLength2 = (ushort)(serialLength2 / 2);

            for (ushort i = (ushort)(serialLength2 + 1); i < (ushort)(serialLength2 + serialLength); i++)
                serial += (char)(dataRead[i]);

            ft.DeviceType = deviceType;
            ft.VID_PID = addr_index;
            ft.VID = VendorID;
            ft.PID = ProductID;
            ft.USBVersion = USBVersion;
            ft.RemoteWakeUp = Convert.ToBoolean(RemoteWakeUp);
            ft.SelfPowered = Convert.ToBoolean(SelfPowered);
            ft.BusPowered = Convert.ToBoolean(BusPowered);
            ft.IOPullDown = Convert.ToBoolean(IOPullDown);
            ft.MaxPower = MaxPower;
            ft.ManufactureDesc = ManDesc;
            ft.ProductDesc = ProdDesc;
            ft.SerialNumEnabled = Convert.ToBoolean(SerialEna);
            ft.SerialNumber = serial;

            try
            {
                ft.SerialNumPrefix = serial.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }

            ft.FT2232D.A_UART = A_UART;
            ft.FT2232D.A_245FIFO = A_245FIFO;
            ft.FT2232D.A_CPUFIFO = A_CPUFIFO;
            ft.FT2232D.A_OPTO = A_OPTO;
            ft.FT2232D.A_HighIO = A_HighIO;
            ft.FT2232D.A_VCP = A_VCP;
            ft.FT2232D.A_D2XX = A_D2XX;

            ft.FT2232D.B_UART = B_UART;
            ft.FT2232D.B_245FIFO = B_245FIFO;
            ft.FT2232D.B_CPUFIFO = B_CPUFIFO;
            ft.FT2232D.B_OPTO = B_OPTO;
            ft.FT2232D.B_HighIO = B_HighIO;
            ft.FT2232D.B_VCP = B_VCP;
            ft.FT2232D.B_D2XX = B_D2XX;
        }

        /// <summary>
        /// Decodes a BM image. Descriptors are not found through pointers: the manufacturer header
        /// sits at fixed word 0x0A, and the product and serial headers follow directly after each
        /// previous string. Word 0x06 selects the USB version text.
        /// </summary>
        private void ParseFTBM(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT232/245BM";

            int addr_index = 0x02;

            String VendorID = "";
            String ProductID = "";
            String USBVersion = "USB 2.0";

            String SerialEna = "false";
            String BusPowered = "true";
            String SelfPowered = "false";
            String IOPullDown = "false";
            String RemoteWakeUp = "false";

            int MaxPower;
            String ManDesc = "";
            String ProdDesc = "";
            String serial = "";

            int i = 0;

            VendorID = dataRead[0x01].ToString("X4");
            ProductID = dataRead[0x02].ToString("X4");

            if (VendorID == "0403" && ProductID == "6001")
                addr_index = 0x00;
            else
                if (VendorID == "0403")
                addr_index = 0x01;

            //0x04
            byte _MaxPower = (byte)(dataRead[0x04] >> 0x08);
            MaxPower = _MaxPower * 2;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?
            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                SelfPowered = "true";
                BusPowered = "false";
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                RemoteWakeUp = "true";

            if ((dataRead[0x05] & PULL_DOWN_IN_USB_SUSPEND) == PULL_DOWN_IN_USB_SUSPEND)
                IOPullDown = "true";

            if ((dataRead[0x05] & ENABLE_SERIAL_NUMBER) == ENABLE_SERIAL_NUMBER)
                SerialEna = "true";

            // Only the exact value 0x0200 reads as USB 2.0, and anything else is USB 1.1. dataFTBM
            // writes 0x0200 or 0x0110 from the same text.
            if (dataRead[6] == 0x0200)
                USBVersion = "USB 2.0";
            else
                USBVersion = "USB 1.1";

            // Only the low byte of the header is used as the byte length, and length / 2 − 1 is
            // the character count. For example, header 0x0306 holds two characters at 0x0B and
            // 0x0C, so manEnd is 0x0D, where the product header sits.
            byte ManLength = (byte)((dataRead[0x0a] << 8) >> 0x08);
            int iManLength = ManLength;
            iManLength = iManLength / 2 - 1;

            int offset = 0x0b;

            for (i = offset; i < offset + iManLength; i++)
            {
                ManDesc += (char)(dataRead[i]);
            }

            int manEnd = offset + iManLength;

            byte ProdLength = (byte)((dataRead[manEnd] << 8) >> 0x08);
            int iProdLength = ProdLength;
            iProdLength = iProdLength / 2 - 1;

            for (int j = (manEnd + 1); j < (manEnd + 1 + iProdLength); j++)
            {
                ProdDesc += (char)(dataRead[j]);
            }

            // The serial header sits right after the product characters, at manEnd + iProdLength +
            // 1, and its characters start one word later.
            byte SerialLength = (byte)((dataRead[(manEnd + iProdLength) + 1] << 8) >> 0x08);
            int iSerialLength = SerialLength;
            iSerialLength = iSerialLength / 2 - 1;

            for (int k = (manEnd + iProdLength) + 2; k < ((manEnd + iProdLength) + 2) + iSerialLength; k++)
            {
                serial += (char)(dataRead[k]);
            }

            ft.DeviceType = deviceType;
            ft.VID_PID = addr_index;
            ft.VID = VendorID;
            ft.PID = ProductID;
            ft.USBVersion = USBVersion;
            ft.RemoteWakeUp = Convert.ToBoolean(RemoteWakeUp);
            ft.SelfPowered = Convert.ToBoolean(SelfPowered);
            ft.BusPowered = Convert.ToBoolean(BusPowered);
            ft.IOPullDown = Convert.ToBoolean(IOPullDown);
            ft.MaxPower = MaxPower;
            ft.ManufactureDesc = ManDesc;
            ft.ProductDesc = ProdDesc;
            ft.SerialNumEnabled = Convert.ToBoolean(SerialEna);
            ft.SerialNumber = serial;

            try
            {
                ft.SerialNumPrefix = serial.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }
        }

        /// <summary>
        /// The same fixed-layout decode as ParseFTBM, except that word 0x05 and word 0x06 are not
        /// read. Pull-down and serial enable stay false, and USBVersion stays "USB 2.0".
        /// </summary>
        private void ParseFTAM(ref FTDevice ft, ushort[] dataRead)
        {
            String deviceType = "FT232/245AM";
            int addr_index = 0x02;

            String VendorID = "";
            String ProductID = "";
            String USBVersion = "USB 2.0";

            String SerialEna = "false";
            String BusPowered = "true";
            String SelfPowered = "false";
            String IOPullDown = "false";
            String RemoteWakeUp = "false";

            int MaxPower;
            String ManDesc = "";
            String ProdDesc = "";
            String serial = "";

            int i = 0;

            VendorID = dataRead[0x01].ToString("X4");
            ProductID = dataRead[0x02].ToString("X4");

            if (VendorID == "0403" && ProductID == "6001")
                addr_index = 0x00;
            else
                if (VendorID == "0403")
                addr_index = 0x01;

            //0x04
            byte _MaxPower = (byte)(dataRead[0x04] >> 0x08);
            MaxPower = _MaxPower * 2;

            byte _usbConfig = (byte)(dataRead[0x04]);
            //Bus powered device?
            if (((_usbConfig & SELF_POWERED) == SELF_POWERED) && ((_usbConfig & BUS_POWERED) == BUS_POWERED))
            {
                SelfPowered = "true";
                BusPowered = "false";
            }

            if ((_usbConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                RemoteWakeUp = "true";

            byte ManLength = (byte)((dataRead[0x0a] << 8) >> 0x08);
            int iManLength = ManLength;
            iManLength = iManLength / 2 - 1;

            int offset = 0x0b;

            for (i = offset; i < offset + iManLength; i++)
            {
                ManDesc += (char)(dataRead[i]);
            }

            int manEnd = offset + iManLength;

            byte ProdLength = (byte)((dataRead[manEnd] << 8) >> 0x08);
            int iProdLength = ProdLength;
            iProdLength = iProdLength / 2 - 1;

            for (int j = (manEnd + 1); j < (manEnd + 1 + iProdLength); j++)
            {
                ProdDesc += (char)(dataRead[j]);
            }

            byte SerialLength = (byte)((dataRead[(manEnd + iProdLength) + 1] << 8) >> 0x08);
            int iSerialLength = SerialLength;
            iSerialLength = iSerialLength / 2 - 1;

            for (int k = (manEnd + iProdLength) + 2; k < ((manEnd + iProdLength) + 2) + iSerialLength; k++)
            {
                serial += (char)(dataRead[k]);
            }

            ft.DeviceType = deviceType;
            ft.VID_PID = addr_index;
            ft.VID = VendorID;
            ft.PID = ProductID;
            ft.USBVersion = USBVersion;
            ft.RemoteWakeUp = Convert.ToBoolean(RemoteWakeUp);
            ft.SelfPowered = Convert.ToBoolean(SelfPowered);
            ft.BusPowered = Convert.ToBoolean(BusPowered);
            ft.IOPullDown = Convert.ToBoolean(IOPullDown);
            ft.MaxPower = MaxPower;
            ft.ManufactureDesc = ManDesc;
            ft.ProductDesc = ProdDesc;
            ft.SerialNumEnabled = Convert.ToBoolean(SerialEna);
            ft.SerialNumber = serial;

            try
            {
                ft.SerialNumPrefix = serial.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }
        }

        /// <summary>
        /// Decodes a 232H image into ft.FT232H and ft, returning at once if FT232H is null. Mode
        /// and option flags are only set to true here, apart from the UART and VCP/D2XX pair, so a
        /// clear bit leaves the previous value.
        /// </summary>
        private void ParseFT232H(ref FTDevice ft, ushort[] dataRead)
        {
            if (ft.FT232H == null)
                return;

            ft.FT232H.UART = false;

            // Bits 0 to 3 of word 0x00 hold the mode: 0 UART, 1 245 FIFO, 2 CPU FIFO, 4 opto, 8
            // FT1248. Any other value falls back to UART. dataFT232H writes these same bits.
            ushort a = (ushort)(dataRead[0] & 0x0f);

            switch (a)
            {
                case 0x00:
                    ft.FT232H.UART = true;
                    break;
                case 0x01:
                    ft.FT232H.FIFO245 = true;
                    break;
                case 0x02:
                    ft.FT232H.FIFOCPU = true;
                    break;
                case 0x04:
                    ft.FT232H.OPTO = true;
                    break;
                case 0x08:
                    ft.FT232H.FT1248 = true;
                    break;
                default:
                    ft.FT232H.UART = true;
                    break;
            }

            // Bit 4 picks VCP when set and D2XX when clear. Bits 8, 9 and 10 are the three FT1248
            // options, and bit 15 is Suspend_ACBus7.
            a = (ushort)(dataRead[0x00] & 0x10);
            if (a > 0)
            {
                ft.FT232H.VCP = true;
                ft.FT232H.D2XX = false;
            }
            else
            {
                ft.FT232H.VCP = false;
                ft.FT232H.D2XX = true;
            }

            a = (ushort)(dataRead[0x00] & 0x100);
            if (a > 0)
                ft.FT232H.FT1248_ClockPolarity = true;

            a = (ushort)(dataRead[0x00] & 0x200);
            if (a > 0)
                ft.FT232H.FT1248_BORD = true;

            a = (ushort)(dataRead[0x00] & 0x400);
            if (a > 0)
                ft.FT232H.FT1248_FlowCtrl = true;

            a = (ushort)(dataRead[0x00] & 0x8000);
            if (a > 0)
                ft.FT232H.Suspend_ACBus7 = true;

            ft.VID = dataRead[1].ToString("X4");
            ft.PID = dataRead[2].ToString("X4");

            GetUSBConfig(ref ft, dataRead[4]);
            GetDeviceControl(ref ft, dataRead[5]);

            // Port A drive uses the low nibble of word 0x06, with bits 0 and 1 as the
            // DRIVE_STRENGTH index, bit 2 slew and bit 3 Schmitt. Port C uses the nibble at bits 8
            // to 11 with the same layout.
            ushort b = (ushort)(dataRead[6] & 0x03);

            switch (b)
            {
                case 0x00:
                    ft.FT232H.PortA_Drive = "4mA";
                    break;
                case 0x01:
                    ft.FT232H.PortA_Drive = "8mA";
                    break;
                case 0x02:
                    ft.FT232H.PortA_Drive = "12mA";
                    break;
                case 0x03:
                    ft.FT232H.PortA_Drive = "16mA";
                    break;
            }

            b = (ushort)(dataRead[6] & 0x04);
            if (b > 0)
                ft.FT232H.PortA_Slew = true;

            b = (ushort)(dataRead[6] & 0x08);
            if (b > 0)
                ft.FT232H.PortA_Schmitt = true;

            b = (ushort)((dataRead[6] >> 8) & 0x03);
            switch (b)
            {
                case 0x00:
                    ft.FT232H.PortC_Drive = "4mA";
                    break;
                case 0x01:
                    ft.FT232H.PortC_Drive = "8mA";
                    break;
                case 0x02:
                    ft.FT232H.PortC_Drive = "12mA";
                    break;
                case 0x03:
                    ft.FT232H.PortC_Drive = "16mA";
                    break;
            }

            b = (ushort)(dataRead[6] & 0x0400);
            if (b > 0)
                ft.FT232H.PortC_Slew = true;

            b = (ushort)(dataRead[6] & 0x0800);
            if (b > 0)
                ft.FT232H.PortC_Schmitt = true;

            // Each CBUS pin is a four-bit code: C0 to C3 in word 0x0C, C4 to C7 in word 0x0D, and
            // C8 and C9 in the low byte of word 0x0E, lowest nibble first. dataFT232H packs them
            // the same way. For example, word 0x0C = 0x4321 gives C0 code 1 and C3 code 4.
            byte c0 = (byte)(dataRead[0x0C] & 0x0f);
            ft.FT232H.C0 = ft.FT232H.SearchIndexCBUS(c0);

            ushort c1 = (ushort)((dataRead[0x0C] >> 4) & 0x0f);
            ft.FT232H.C1 = ft.FT232H.SearchIndexCBUS(c1);

            ushort c2 = (ushort)((dataRead[0x0C] >> 8) & 0x0f);
            ft.FT232H.C2 = ft.FT232H.SearchIndexCBUS(c2);

            ushort c3 = (ushort)((dataRead[0x0C] >> 12) & 0x0f);
            ft.FT232H.C3 = ft.FT232H.SearchIndexCBUS(c3);

            ushort c4 = (ushort)(dataRead[0x0D] & 0x0f);
            ft.FT232H.C4 = ft.FT232H.SearchIndexCBUS(c4);

            ushort c5 = (ushort)((dataRead[0x0D] >> 4) & 0x0f);
            ft.FT232H.C5 = ft.FT232H.SearchIndexCBUS(c5);

            ushort c6 = (ushort)((dataRead[0x0D] >> 8) & 0x0f);
            // C6 is looked up only when its code is below CBUS_232H.Count. A larger code leaves C6
            // with its previous value.
            if (c6 < ft.FT232H.CBUS_232H.Count)
                ft.FT232H.C6 = ft.FT232H.SearchIndexCBUS(c6);

            ushort c7 = (ushort)((dataRead[0x0D] >> 12) & 0x0f);
            ft.FT232H.C7 = ft.FT232H.SearchIndexCBUS(c7);

            ushort c8 = (ushort)(dataRead[0x0E] & 0x0f);
            ft.FT232H.C8 = ft.FT232H.SearchIndexCBUS(c8);

            ushort c9 = (ushort)((dataRead[0x0E] >> 4) & 0x0f);
            ft.FT232H.C9 = ft.FT232H.SearchIndexCBUS(c9);

            // Descriptors start at 0x50, or at 0x10 on a type-70 part, the same starts dataFT232H
            // uses. From there they are chained through addr, as in ParseFT232R.
            int addr = 0x00;
            int length = 0x50;
            if (ft.EEPROM_Type == 70)
                length = 0x10;
            ft.ManufactureDesc = GetStringDescriptor(length, dataRead, ref addr);
            ft.ProductDesc = GetStringDescriptor(addr, dataRead, ref addr);
            ft.SerialNumber = GetStringDescriptor(addr, dataRead, ref addr);

            ft.USBVersion = "USB 2.0";

            // Same three-way VID_PID rule as ParseFT232R, with PID 0x6014 as the match.
            if (dataRead[0x1] != 0x0403)
            {
                if (dataRead[0x2] != 0x6014)
                    ft.VID_PID = 2;
                else
                    ft.VID_PID = 1;
            }
            else
                if (dataRead[0x1] == 0x0403 && (dataRead[0x2] != 0x6014))
                ft.VID_PID = 1;
            else if (dataRead[0x1] == 0x0403)
                ft.VID_PID = 0;

            ft.DeviceType = "FT232H";

            try
            {
                ft.SerialNumPrefix = ft.SerialNumber.Substring(0, 2);
            }
            catch
            {
                ft.SerialNumPrefix = "FT";
            }
        }

        /// <summary>
        /// Decodes an FT232EX image into ft.FT232EX and ft, returning at once if FT232EX is null.
        /// Flags are only set to true, except VCP/D2XX. The word layout mirrors dataFT232EX: flags
        /// in 0x00, control bits in 0x05, drive in 0x06, I2C fields in 0x0A to 0x0C, CBUS in 0x0D
        /// to 0x10, and VReg in 0x45.
        /// </summary>
        private void ParseFT232EX(ref FTDevice ft, ushort[] dataRead)
        {
            if (ft.FT232EX == null)
                return;

            if ((dataRead[0x00] & BCD_ENABLE) > 0)
                ft.FT232EX.BCD_Enable = true;
            if ((dataRead[0x00] & FORCE_POWER_ENABLE) > 0)
                ft.FT232EX.BCD_Power_Enable = true;
            if ((dataRead[0x00] & DEACTIVATE_SLEEP) > 0)
                ft.FT232EX.BCD_Deactivate_Sleep = true;
            if ((dataRead[0x00] & RS485_ECHO) > 0)
                ft.FT232EX.RS485_Echo_Supr = true;
            if ((dataRead[0x00] & VBUS_SUSPEND) > 0)
                ft.FT232EX.USB_VBus_Sus = true;
            if ((dataRead[0x00] & LOAD_DRIVER) > 0)
            {
                ft.FT232EX.VCP = true;
                ft.FT232EX.D2XX = false;
            }
            else
            {
                ft.FT232EX.VCP = false;
                ft.FT232EX.D2XX = true;
            }

            ft.VID = dataRead[1].ToString("X4");
            ft.PID = dataRead[2].ToString("X4");

            GetUSBConfig(ref ft, dataRead[0x04]);
            GetDeviceControl(ref ft, dataRead[0x05]);

            if ((dataRead[0x05] & FT1248_CLK_POLARITY) > 0)
                ft.FT232EX.FT1248_ClockPolarity = true;
            if ((dataRead[0x05] & FT1248_BIT_ORDER) > 0)
                ft.FT232EX.FT1248_BORD = true;
            if ((dataRead[0x05] & FT1248_FLOW_CTRL) > 0)
                ft.FT232EX.FT1248_FlowCtrl = true;
            if ((dataRead[0x05] & I2C_DISABLE_SCHMITT) > 0)
                ft.FT232EX.I2C_Disable_Schmitt = true;
            if ((dataRead[0x05] & INVERT_TXD) == INVERT_TXD)
                ft.FT232EX.TXD = true;
            if ((dataRead[0x05] & INVERT_RXD) == INVERT_RXD)
                ft.FT232EX.RXD = true;
            if ((dataRead[0x05] & INVERT_RTS) == INVERT_RTS)
                ft.FT232EX.RTS = true;
            if ((dataRead[0x05] & INVERT_CTS) == INVERT_CTS)
                ft.FT232EX.CTS = true;
            if ((dataRead[0X05] & INVERT_DTR) == INVERT_DTR)
                ft.FT232EX.DTR = true;
            if ((dataRead[0x05] & INVERT_DSR) == INVERT_DSR)
                ft.FT232EX.DSR = true;
            if ((dataRead[0x05] & INVERT_DCD) == INVERT_DCD)
                ft.FT232EX.DCD = true;
            if ((dataRead[0x05] & INVERT_RI) == INVERT_RI)
                ft.FT232EX.RI = true;

            // DBUS drive is bits 0 and 1 of word 0x06 with slew in bit 2 and Schmitt in bit 3.
            // CBUS drive is bits 4 and 5 with slew in bit 6 and Schmitt in bit 7. For example,
            // 0x0025 gives DBUS 8mA with slew and CBUS 12mA.
            int a = (dataRead[0x06] & DBUS_DRIVE);
            switch (a)
            {
                case 0x00:
                    ft.FT232EX.DBus_Drive = "4mA";
                    break;
                case 0x01:
                    ft.FT232EX.DBus_Drive = "8mA";
                    break;
                case 0x02:
                    ft.FT232EX.DBus_Drive = "12mA";
                    break;
                case 0x03:
                    ft.FT232EX.DBus_Drive = "16mA";
                    break;
            }

            a = (dataRead[0x06] & 0x004);
            if (a > 0)
                ft.FT232EX.DBus_Slew = true;

            a = (dataRead[0x06] & 0x008);
            if (a > 0)
                ft.FT232EX.DBus_Schmitt = true;

            a = (dataRead[0x06] & CBUS_DRIVE) >> 4;
            switch (a)
            {
                case 0x00:
                    ft.FT232EX.CBus_Drive = "4mA";
                    break;
                case 0x01:
                    ft.FT232EX.CBus_Drive = "8mA";
                    break;
                case 0x02:
                    ft.FT232EX.CBus_Drive = "12mA";
                    break;
                case 0x03:
                    ft.FT232EX.CBus_Drive = "16mA";
                    break;
            }

            a = (dataRead[0x06] & 0x040);
            if (a > 0)
                ft.FT232EX.CBus_Slew = true;

            a = (dataRead[0x06] & 0x080);
            if (a > 0)
                ft.FT232EX.CBus_Schmitt = true;

            // I2C address is the whole of word 0x0A. Device ID bytes 1 and 2 are the low and high
            // bytes of 0x0B, and byte 3 is the low byte of 0x0C.
            ft.FT232EX.I2C_Address = dataRead[0x0A];
            ft.FT232EX.I2C_DevID_1 = (byte)(dataRead[0x0B] & 0xFF);
            ft.FT232EX.I2C_DevID_2 = (byte)((dataRead[0x0B] >> 8) & 0xFF);
            ft.FT232EX.I2C_DevID_3 = (byte)(dataRead[0x0C] & 0xFF);

            // Each CBUS pin takes a whole byte here, two pins per word from 0x0D, low byte first.
            // C6 is the low byte of word 0x10.
            ft.FT232EX.C0 = ft.FT232EX.SearchIndexCBUS(dataRead[0x0D] & 0xFF);
            ft.FT232EX.C1 = ft.FT232EX.SearchIndexCBUS((dataRead[0x0D] >> 8) & 0xFF);
            ft.FT232EX.C2 = ft.FT232EX.SearchIndexCBUS(dataRead[0x0E] & 0xFF);
            ft.FT232EX.C3 = ft.FT232EX.SearchIndexCBUS((dataRead[0x0E] >> 8) & 0xFF);
            ft.FT232EX.C4 = ft.FT232EX.SearchIndexCBUS(dataRead[0x0F] & 0xFF);
            ft.FT232EX.C5 = ft.FT232EX.SearchIndexCBUS((dataRead[0x0F] >> 8) & 0xFF);
            ft.FT232EX.C6 = ft.FT232EX.SearchIndexCBUS(dataRead[0x10] & 0xFF);

            // The regulator setting is the low byte of word 0x45. dataFT232EX writes it with 0xFF
            // in the high byte.
            ft.FT232EX.VReg = (byte)(dataRead[0x45] & 0xFF);

            int addr = 0x00;
            int length;
            // Despite its name, length is the header's word index. The low byte of each pointer
            // word is a byte address, and halving it gives the word, for example 0xA0 gives 0x50.
            // Each descriptor is found through its own pointer, and the end index returned in addr
            // is not used.
            length = (dataRead[0x07] & 0xff) / 2;
            ft.ManufactureDesc = GetStringDescriptor(length, dataRead, ref addr);
            length = (dataRead[0x08] & 0xff) / 2;
            ft.ProductDesc = GetStringDescriptor(length, dataRead, ref addr);
            length = (dataRead[0x09] & 0xff) / 2;
            ft.SerialNumber = GetStringDescriptor(length, dataRead, ref addr);

            ft.USBVersion = "USB 2.0";
        }

        /// <summary>
        /// Takes the low byte of a pointer word, a byte address, and halves it to a word index. For
        /// example, 0x069A gives 0x9A / 2 = 0x4D.
        /// </summary>
        private ushort GetStringPointer(ushort data)
        {
            return (ushort)(((data & 0xff) / 2));
        }

        /// <summary>
        /// Reads a header at addr whose low byte is the byte length including the header, then
        /// length / 2 − 1 characters after it, and returns them. For example, header 0x030A at 0x0C
        /// yields the four characters at 0x0D to 0x10 and sets endAddr to 0x11. A length byte of 2
        /// or 3 yields no characters, and 0 or 1 makes endAddr equal addr.
        /// </summary>
        private String GetStringDescriptor(int addr, ushort[] dataRead, ref int endAddr)
        {
            String temp = "";
            try
            {
                int length = dataRead[addr] & 0x00ff;
                length = length / 2 - 1;
                int end = ++addr + length;
                for (int a = addr; a < end; a++)
                {
                    temp += (char)dataRead[a];
                }
                endAddr = end;
            }
            catch { }

            return temp;
        }

        /// <summary>
        /// Decodes word 0x04: the high byte times two is MaxPower, so 0x2D gives 90. Both power
        /// flags are always assigned, and self-powered needs bits 0x40 and 0x80 together. Remote
        /// wakeup is only set, never cleared.
        /// </summary>
        private void GetUSBConfig(ref FTDevice ft, ushort dataRead)
        {
            byte _MaxPower = (byte)((dataRead >> 8));
            ft.MaxPower = 2 * _MaxPower;
            byte _iConfig = (byte)(dataRead);

            if (((_iConfig & SELF_POWERED) == SELF_POWERED) && ((_iConfig & BUS_POWERED) == BUS_POWERED))
            {
                ft.SelfPowered = true;
                ft.BusPowered = false;
            }
            else
            {
                ft.SelfPowered = false;
                ft.BusPowered = true;
            }

            if ((_iConfig & USB_REMOTE_WAKEUP) == USB_REMOTE_WAKEUP)
                ft.RemoteWakeUp = true;
        }

        /// <summary>
        /// Decodes the two shared bits of word 0x05. Pull-down is only set to true, while serial
        /// enable is assigned in both branches.
        /// </summary>
        private void GetDeviceControl(ref FTDevice ft, ushort dataRead)
        {
            if ((dataRead & PULL_DOWN_IN_USB_SUSPEND) > 0)
                ft.IOPullDown = true;

            if ((dataRead & ENABLE_SERIAL_NUMBER) > 0)
                ft.SerialNumEnabled = true;
            else
                ft.SerialNumEnabled = false;

        }

        #endregion

        #region Write Device

        /// <summary>
        /// Returns the per-type writer's result. It returns false when the open fails or DeviceType
        /// matches no case. EEPROM_Type 70 picks the _46 builders, which lay strings from word 0x0D
        /// or 0x0B and write up to 0x3F. Other types pick the _5666 builders, which use 0x4D or
        /// 0x4B and write up to 0x7F. The handle is closed on every path.
        /// </summary>
        public bool writeDevice(FTDevice ft, RichTextBox rtb)
        {
            bool retStatus = false;

            if (d2xx.IsOpen)
                d2xx.Close();

            uint location = ft.LocationID;
            FTDI.FT_STATUS status = d2xx.OpenByLocation(location);
            if (status == FTDI.FT_STATUS.FT_OK)
            {
                // clear results view and print device programming to screen
                if (rtb != null)
                {
                    rtb.Clear();
                    rtb.AppendText("Programming Device at location: " + location + "\r\n");
                    // The same font is applied to all the text, because the box was just cleared
                    // and holds only this one line.
                    Font font = new Font("Tahoma", 10, FontStyle.Regular);
                    rtb.SelectionStart = 0;
                    rtb.SelectionLength = rtb.Text.Length;
                    rtb.SelectionFont = font;
                    // Pumping messages lets the cleared box repaint before the write, which blocks
                    // the UI thread while the EEPROM is written word by word.
                    Application.DoEvents();
                }

                switch (ft.DeviceType)
                {
                    case "FT2232D/C":
                        if (ft.EEPROM_Type == 70)
                            retStatus = dataFT2232D_46(ft);
                        else
                            retStatus = dataFT2232D_5666(ft);
                        break;
                    case "FT2232H":
                        if (ft.EEPROM_Type == 70)
                            retStatus = dataFT2232H_46(ft);
                        else
                            retStatus = dataFT2232H_5666(ft);
                        break;
                    case "FT4232H":
                        if (ft.EEPROM_Type == 70)
                            retStatus = dataFT4232H_46(ft);
                        else
                            retStatus = dataFT4232H_5666(ft);
                        break;
                    case "FT232R":
                        retStatus = dataFT232R(ft);
                        break;
                    case "FT245R":
                        retStatus = dataFT245R(ft);
                        break;
                    case "FT232H":
                        retStatus = dataFT232H(ft);
                        break;
                    case "FT232EX":
                        retStatus = dataFT232EX(ft);
                        break;
                    case "FT232/245AM":
                        retStatus = dataFTAM(ft);
                        break;
                    case "FT232/245BM":
                        retStatus = dataFTBM(ft);
                        break;
                }
                // BlankDevice is cleared after any write attempt on an opened device, whether or
                // not the writer succeeded.
                ft.BlankDevice = false;
                d2xx.Close();
            }
            else if (status == FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND)
                d2xx.Close();
            else
            {
                // Errors other than device-not-found wait one second before closing. writeDevice
                // then returns false.
                Thread.Sleep(1000);
                d2xx.Close();
            }
           
            return retStatus;
        }

        /// <summary>
        /// Builds the R image on top of the chip's current words and writes it with writeSingle. It
        /// returns false when FT232R is null, when VID or PID parses to zero, or when the final
        /// write fails. A VID or PID that is not valid hex throws FormatException out of this
        /// method.
        /// </summary>
        private bool dataFT232R(FTDevice ft)
        {
            bool status = true;
            // The array is EEPROM_Count words long, which selectDevice sets to 80 for R parts, so
            // the 0x50-word read-back below fills it exactly.
            ushort[] dataToWrite = new ushort[ft.EEPROM_Count];

            if (ft.FT232R == null)
                return false;

            /*Read the EEPROM to keep the unused locations*/
            for (uint i = 0; i < 0x50; i++)
            {
                d2xx.ReadEEPROMLocation(i, ref dataToWrite[i]);
            }

            /* Word offset 0x00 for FT232R*/
            ushort _eeData = (ushort)(dataToWrite[0x00] << 14);
            _eeData >>= 14;
            _eeData |= (ushort)((dataToWrite[0x00] >> 8) << 8);
            if (ft.FT232R.HighIO)
                _eeData |= HIGH_CURRENT_IO;
            if (ft.FT232R.D2XX)
                _eeData |= LOAD_D2XX_DRIVER;

            // The executing assembly's name decides whether a confirmation dialog appears. The
            // command-line build sets the oscillator bit without asking.
            String asm = Assembly.GetExecutingAssembly().GetName().Name;

            if (ft.FT232R.ExtOsc == true)
            {
                if (asm.Equals("FT_PROG-CmdLine"))
                    _eeData |= EXTERNAL_OSCILLATOR;
                else
                {
                    DialogResult a = MessageBox.Show("Are you sure that you wish to use an external oscillator?  \n\nPlease Note: Setting this bit without an external oscillator \nfitted to your design will render the device unusable. ",
                                               "Caution", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    // Cancel clears the oscillator bit and OK sets it. The DialogResult is
                    // compared through its name text.
                    if (a.ToString() == "Cancel")
                        _eeData &= unchecked((ushort)~EXTERNAL_OSCILLATOR);
                    else
                        _eeData |= EXTERNAL_OSCILLATOR;
                    Application.DoEvents();
                }
            }
            else
                _eeData &= unchecked((ushort)~EXTERNAL_OSCILLATOR);

            dataToWrite[0x00] = _eeData;

            //word offset 0x01 and 0x02
            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            // VID and PID are parsed from hex text, so "0403" becomes 0x0403. A value above 0xFFFF
            // is truncated by the ushort cast.
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            //word offset 0x03
            ushort _releaseNumber = 0x0600;
            // The release word is fixed per builder: 0x0600 here and for FT245R, 0x0700 for 2232H,
            // 0x0800 for 4232H, 0x0500 for 2232D, 0x0400 for BM, 0x0200 for AM, 0x0900 for 232H
            // and 0x1000 for FT232EX.
            dataToWrite[0x03] = _releaseNumber;

            //word offset 0x04
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            //word offset 0x05
            ushort _dControl = 0;
            // Word 0x05 is rebuilt from zero, so whatever the read-back held there is replaced by
            // the settings below.
            if (ft.IOPullDown == true)
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            if (ft.SerialNumEnabled == true)
                _dControl |= ENABLE_SERIAL_NUMBER;

            // v walks bits 8 to 15 in the order TXD, RXD, RTS, CTS, DTR, DSR, DCD, RI, matching
            // the INVERT_ masks that ParseFT232R reads. For example, RTS alone adds 1 << 10 =
            // 0x0400.
            int v = 0x08;
            if (ft.FT232R.TXD == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.RXD == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.RTS == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.CTS == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.DTR == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.DSR == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.DCD == true)
                _dControl = (ushort)(_dControl | (1 << (v)));
            v++;
            if (ft.FT232R.RI == true)
                _dControl = (ushort)(_dControl | (1 << (v)));

            dataToWrite[0x05] = _dControl;

            try
            {
                //Word offset 0x0A
                ushort c0 = 0;
                int t = 0;
                // C0 to C3 become nibbles of word 0x0A, with an unknown name taken as option 0.
                // For example, C0 "TXLED#" (3), C1 "RXLED#" (2), C2 "TXDEN" (0) and C3 "PWRON#"
                // (1) give 0x1023.
                int index = CBUS_PINS.IndexOf(ft.FT232R.C0);
                if (index == -1) index = 0;
                t = index;

                int index1 = CBUS_PINS.IndexOf(ft.FT232R.C1);
                if (index1 == -1) index1 = 0;
                index1 <<= 4;
                t += index1;

                int index2 = CBUS_PINS.IndexOf(ft.FT232R.C2);
                if (index2 == -1) index2 = 0;
                index2 <<= 8;
                t += index2;

                int index3 = CBUS_PINS.IndexOf(ft.FT232R.C3);
                if (index3 == -1) index3 = 0;
                index3 <<= 12;
                t += index3;
                c0 = (ushort)(t);
                dataToWrite[0x0A] = c0;
                //Word offset 0x0B
                ushort c1 = 0;
                // C4 takes the whole of word 0x0B as its index, matching ParseFT232R.
                int index4 = CBUS_PINS.IndexOf(ft.FT232R.C4);
                if (index4 == -1) index4 = 0;
                c1 = (ushort)(index4);
                dataToWrite[0x0B] = c1;
            }
            catch
            {
                // If packing throws, only a warning is shown. Words 0x0A and 0x0B keep whatever
                // the read-back or earlier steps left in them.
                MessageBox.Show("The Cbus settings are incorrect, programming default values.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            /* Word Offset 0xC */
            int addr = 0x0c;

            // Strings start at word 0x0C with pointers in words 0x07 to 0x09 and 0x80 added to
            // each pointer. For example, a manufacturer "AB" puts header 0x0306 at 0x0C,
            // characters at 0x0D and 0x0E, and pointer 0x0698 at word 0x07. The product then
            // starts at 0x0F.
            SetStringDescriptor(ft.ManufactureDesc, ref dataToWrite, ref addr, 0x07, true);
            SetStringDescriptor(ft.ProductDesc, ref dataToWrite, ref addr, 0x08, true);
            // With the serial number disabled, no serial string is laid down, and word 0x09 keeps
            // the pointer value read back from the chip.
            if (ft.SerialNumEnabled == true)
                SetStringDescriptor(ft.SerialNumber, ref dataToWrite, ref addr, 0x09, true);
            // Zeros every word from the end of the last string up to 0x3F, so characters left over
            // from longer previous strings are not kept.
            ClearUserDataArea(addr, 0x40, ref dataToWrite);
            
            // The write happens only when both VID and PID are nonzero. Latency is read, set to
            // 0x77 for the write, and restored afterwards on both outcomes.
            byte latency = 0;
            if (dataToWrite[0x01] != 0x0000 && dataToWrite[0x02] != 0x0000)
            {
                if (!d2xx.IsOpen)
                    d2xx.OpenByLocation(ft.LocationID);

                d2xx.GetLatency(ref latency);
                d2xx.SetLatency(0x77);
                // writeSingle writes words 0x00 to 0x3E and a checksum at 0x3F, so image words
                // 0x40 to 0x4F that were read back are not written.
                if (writeSingle(dataToWrite) != true)
                    status = false;
                d2xx.SetLatency(latency);
                d2xx.Close();
                return status;
            }

            return false;
        }

        private bool dataFT245R(FTDevice ft)
        {
            // Every word is read back first, so the chip's own values remain in any word this
            // builder does not set. These include 0x06 to 0x0B and, after ClearUserDataArea,
            // nothing between the strings' end and 0x3F.
            ushort[] dataToWrite = new ushort[ft.EEPROM_Count];

            /*Read the EEPROM to keep the unused locations*/
            for (uint i = 0; i < ft.EEPROM_Count; i++)
            {
                d2xx.ReadEEPROMLocation(i, ref dataToWrite[i]);
            }

            if (ft.FT245R == null)
                return false;

            /* Word offset 0x00 for FT245R*/
            ushort _eeData = (ushort)(dataToWrite[0x00] << 14);
            // Word 0x00 is rebuilt as in dataFT232R: bits 0 and 1 and the high byte are kept, bits
            // 2 to 7 are cleared, and then the HighIO, D2XX and oscillator choices are applied.
            _eeData >>= 14;
            _eeData |= (ushort)((dataToWrite[0x00] >> 8) << 8);
            if (ft.FT245R.HighIO)
                _eeData |= HIGH_CURRENT_IO;
            if (ft.FT245R.D2XX)
                _eeData |= LOAD_D2XX_DRIVER;

            String asm = Assembly.GetExecutingAssembly().GetName().Name;

            if (ft.FT245R.ExtOsc == true)
            {
                if (asm.Equals("FT_PROG-CmdLine"))
                    _eeData |= EXTERNAL_OSCILLATOR;
                else
                {
                    DialogResult a = MessageBox.Show("Are you sure that you wish to use an external oscillator?  \n\nPlease Note: Setting this bit without an external oscillator \nfitted to your design will render the device unusable. ",
                                               "Caution", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (a.ToString() == "Cancel")
                        _eeData &= unchecked((ushort)~EXTERNAL_OSCILLATOR);
                    else
                        _eeData |= EXTERNAL_OSCILLATOR;
                    Application.DoEvents();
                }

            }
            else
                _eeData &= unchecked((ushort)~EXTERNAL_OSCILLATOR);

            dataToWrite[0x00] = _eeData;

            //word offset 0x01 and 0x02
            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            //word offset 0x03
            ushort _releaseNumber = 0x0600;
            dataToWrite[0x03] = _releaseNumber;

            //word offset 0x04
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            //word offset 0x05
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            if (ft.SerialNumEnabled == true)
                _dControl |= ENABLE_SERIAL_NUMBER;
            dataToWrite[0x05] = _dControl;

            /* Word Offset 0xC */
            int addr = 0x0c;

            // Same string layout as dataFT232R: strings from 0x0C, pointers in 0x07 to 0x09 with
            // 0x80 added, and the serial written only when enabled.
            SetStringDescriptor(ft.ManufactureDesc, ref dataToWrite, ref addr, 0x07, true);
            SetStringDescriptor(ft.ProductDesc, ref dataToWrite, ref addr, 0x08, true);
            if (ft.SerialNumEnabled == true)
                SetStringDescriptor(ft.SerialNumber, ref dataToWrite, ref addr, 0x09, true);
            ClearUserDataArea(addr, 0x40, ref dataToWrite);

            byte latency = 0;
            if (dataToWrite[0x01] != 0x0000 && dataToWrite[0x02] != 0x0000)
            {
                if (!d2xx.IsOpen)
                    d2xx.OpenByLocation(ft.LocationID);

                d2xx.GetLatency(ref latency);
                d2xx.SetLatency(0x77);

                // The previous latency is restored on both outcomes of the write, and the handle
                // is closed before returning.
                if (writeSingle(dataToWrite) != true)
                {
                    d2xx.SetLatency(latency);
                    d2xx.Close();
                    return false;
                }
                d2xx.SetLatency(latency);
                d2xx.Close();
                return true;
            }
            d2xx.Close();
            // An image with a zero VID or PID is not written, as on the FT232R.
            return false;
        }

        /// <summary>
        /// Builds a 64-word-layout image in a zeroed 128-word array and writes it with
        /// writeDualQuad_46. No read-back is done, so any word not set here is written as zero, and
        /// only words 0x00 to 0x3E plus the checksum at 0x3F reach the chip.
        /// </summary>
        private bool dataFT2232H_46(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;

            ushort ManLengthStr, ManPointerStr;
            ushort ProdLengthStr;
            ushort SerialLengthStr = 0;

            ushort release;
            ushort eeType;
            if (ft.FT2232H == null)
                return false;

            // When the port is not in UART mode, the mode code is 1 for 245 FIFO, otherwise 2 for
            // CPU FIFO, otherwise 4, which ParseFT2232H reads as opto. Port B uses the same codes
            // shifted into bits 8 to 10.
            if (ft.FT2232H.A_UART == false)
            {
                if (ft.FT2232H.A_245FIFO == true)
                    dataInt |= 0x01;
                else
                    if (ft.FT2232H.A_CPUFIFO == true)
                    dataInt |= 0x02;
                else
                    dataInt |= 0x04;
            }

            if (ft.FT2232H.PortAVirtualCom == true)
                dataInt |= 0x08;

            if (ft.FT2232H.B_UART == false)
            {
                if (ft.FT2232H.B_245FIFO == true)
                    dataInt |= 0x100;
                else
                    if (ft.FT2232H.B_CPUFIFO == true)
                    dataInt |= 0x200;
                else
                    dataInt |= 0x400;
            }

            if (ft.FT2232H.PortBVirtualCom == true)
                dataInt |= 0x800;

            if (ft.FT2232H.DBus7 == true)
                dataInt |= 0x8000;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Release Number*/
            release = 0x0700;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            ushort drive = 0;
            // A drive text not in DRIVE_STRENGTH gives −1, which is taken as 0 (4mA) for AL, AH
            // and BL before it is shifted into its nibble.
            short _AL = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.AL_Drive);
            {
                if (_AL == -1) _AL = 0;
            }
            drive |= (ushort)_AL;

            if (ft.FT2232H.AL_Slew == true)
                drive |= 0x04;

            if (ft.FT2232H.AL_Schmitt == true)
                drive |= 0x08;

            short _AH = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.AH_Drive);
            {
                if (_AH == -1) _AH = 0;
            }
            _AH <<= 4;
            drive |= (ushort)_AH;

            if (ft.FT2232H.AH_Slew == true)
                drive |= 0x40;

            if (ft.FT2232H.AH_Schmitt == true)
                drive |= 0x80;

            short _BL = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.BL_Drive);
            {
                if (_BL == -1) _BL = 0;
            }
            _BL <<= 8;
            drive |= (ushort)_BL;

            if (ft.FT2232H.BL_Slew == true)
                drive |= 0x400;

            if (ft.FT2232H.BL_Schmitt == true)
                drive |= 0x800;

            short _BH = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.BH_Drive);
            _BH <<= 12;
            drive |= (ushort)_BH;

            if (ft.FT2232H.BH_Slew == true)
                drive |= 0x4000;

            if (ft.FT2232H.BH_Schmitt == true)
                drive |= 0x8000;

            ushort tpd = 0;

            // A TPR setting of 0 to 3 becomes 0x0, 0x8, 0x10 or 0x18 in word 0x0B, and any other
            // value writes 0.
            switch (ft.FT2232H.TPRDrv)
            {
                case 0: tpd = 0x0; break;
                case 1: tpd = 0x8; break;
                case 2: tpd = 0x10; break;
                case 3: tpd = 0x18; break;
                default: tpd = 0x0; break;
            }

            // 0x46 is the type byte that sizeofEEPROM maps to EEPROM_Type 70, so a later probe of
            // word 0x0C finds this part's size directly.
            eeType = 0x46;

            // Strings are laid back to back from word 0x0D: each header is (bytes | 0x0300)
            // followed by one char per word. Manufacturer "AB" gives header 0x0306 at 0x0D and
            // pointer 0x069A, where 0x9A = 0x0D × 2 + 0x80. A product "XYZ" follows with header
            // 0x0308 at 0x10 and pointer 0x08A0.
            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            ManLengthStr = (ushort)(temp | 0x0300);
            dataToWrite[0x0D] = ManLengthStr;
            ManPointerStr = (ushort)(((temp) << 8) | 0x9A);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x0E; i < ManStrBytes.Length + 0x0E; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = ((ft.ProductDesc.Length) * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x0E] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            // The product pointer's low byte is the product header word × 2 + 0x80. With a
            // two-character manufacturer: (0x0D + 2 + 1) × 2 + 0x80 = 0xA0, which
            // ParseFT4232H-style decoding turns back into word 0x10.
            ProdLengthStr = (ushort)((temp1 << 8) | (((0x0D + ManStrBytes.Length) + 1) * 2) + 0x80);
            size = 0;
            int c = (0x0E + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            // The serial string and its pointer are written only when enabled. Otherwise word 0x09
            // stays 0.
            if (ft.SerialNumEnabled == true)
            {
                int temp2 = ((ft.SerialNumber.Length) * 2) + 0x02;
                c = c + ProdStrBytes.Length + 1;
                dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

                char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
                SerialLengthStr = (ushort)((temp2 << 8) | (((c - 1) * 2) + 0x80));
                size = 0;
                for (int i = c; i < (SerialStrBytes.Length + c); i++)
                {
                    dataToWrite[i] = SerialStrBytes[size];
                    size++;
                }
            }

            // The pointer words, drive word, TPR word and type word are stored after the strings
            // are laid out, because the pointers depend on the string lengths.
            dataToWrite[0x06] = drive;
            dataToWrite[0x07] = ManPointerStr;
            dataToWrite[0x08] = ProdLengthStr;
            dataToWrite[0x09] = SerialLengthStr;
            dataToWrite[0x0B] = tpd;
            dataToWrite[0x0C] = eeType;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_46(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// The same build as dataFT2232H_46 for larger parts, except that strings start at word
        /// 0x4D and pointers carry no 0x80. The manufacturer pointer low byte 0x9A is 0x4D × 2, so
        /// ParseFT2232H finds it as 0x9A / 2 = 0x4D. Word 0x0C gets EEPROM_Type, for example 86 =
        /// 0x56.
        /// </summary>
        private bool dataFT2232H_5666(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;

            ushort ManLengthStr, ManPointerStr;
            ushort ProdLengthStr;
            ushort SerialLengthStr = 0;

            ushort release;
            if (ft.FT2232H == null)
                return false;

            if (ft.FT2232H.A_UART == false)
            {
                if (ft.FT2232H.A_245FIFO == true)
                    dataInt |= 0x01;
                else
                    if (ft.FT2232H.A_CPUFIFO == true)
                    dataInt |= 0x02;
                else
                    dataInt |= 0x04;
            }

            if (ft.FT2232H.PortAVirtualCom == true)
                dataInt |= 0x08;

            if (ft.FT2232H.B_UART == false)
            {
                if (ft.FT2232H.B_245FIFO == true)
                    dataInt |= 0x100;
                else
                    if (ft.FT2232H.B_CPUFIFO == true)
                    dataInt |= 0x200;
                else
                    dataInt |= 0x400;
            }

            if (ft.FT2232H.PortBVirtualCom == true)
                dataInt |= 0x800;

            if (ft.FT2232H.DBus7 == true)
                dataInt |= 0x8000;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Release Number*/
            release = 0x0700;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            ushort drive = 0;
            short _AL = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.AL_Drive);
            {
                if (_AL == -1) _AL = 0;
            }
            drive |= (ushort)_AL;

            if (ft.FT2232H.AL_Slew == true)
                drive |= 0x04;

            if (ft.FT2232H.AL_Schmitt == true)
                drive |= 0x08;

            short _AH = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.AH_Drive);
            {
                if (_AH == -1) _AH = 0;
            }
            _AH <<= 4;
            drive |= (ushort)_AH;

            if (ft.FT2232H.AH_Slew == true)
                drive |= 0x40;

            if (ft.FT2232H.AH_Schmitt == true)
                drive |= 0x80;

            short _BL = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.BL_Drive);
            {
                if (_BL == -1) _BL = 0;
            }
            _BL <<= 8;
            drive |= (ushort)_BL;

            if (ft.FT2232H.BL_Slew == true)
                drive |= 0x400;

            if (ft.FT2232H.BL_Schmitt == true)
                drive |= 0x800;

            short _BH = (short)DRIVE_STRENGTH.IndexOf(ft.FT2232H.BH_Drive);
            _BH <<= 12;
            drive |= (ushort)_BH;

            if (ft.FT2232H.BH_Slew == true)
                drive |= 0x4000;

            if (ft.FT2232H.BH_Schmitt == true)
                drive |= 0x8000;

            ushort tpd = 0;

            switch (ft.FT2232H.TPRDrv)
            {
                case 0: tpd = 0x0; break;
                case 1: tpd = 0x8; break;
                case 2: tpd = 0x10; break;
                case 3: tpd = 0x18; break;
                default: tpd = 0x0; break;
            }

            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            ManLengthStr = (ushort)(temp | 0x0300);
            dataToWrite[0x4D] = ManLengthStr;
            ManPointerStr = (ushort)(((temp) << 8) | 0x9A);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x4e; i < ManStrBytes.Length + 0x4e; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = ((ft.ProductDesc.Length) * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x4e] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            // The low byte is the product header word × 2. For example, with a two-character
            // manufacturer the header is at 0x50 and the pointer byte is 0xA0.
            ProdLengthStr = (ushort)((temp1 << 8) | (((0x4D + ManStrBytes.Length) + 1) * 2));
            size = 0;
            int c = (0x4E + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            if (ft.SerialNumEnabled == true)
            {
                int temp2 = ((ft.SerialNumber.Length) * 2) + 0x02;
                c = c + ProdStrBytes.Length + 1;
                dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

                char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
                SerialLengthStr = (ushort)((temp2 << 8) | ((c - 1) * 2));
                size = 0;
                int i;
                for (i = c; i < (SerialStrBytes.Length + c); i++)
                {
                    dataToWrite[i] = SerialStrBytes[size];
                    size++;
                }
                // i ends one word past the last serial character, and that word is set to zero
                // after the serial string.
                dataToWrite[i] = 0;
            }

            dataToWrite[0x06] = drive;
            dataToWrite[0x07] = ManPointerStr;
            dataToWrite[0x08] = ProdLengthStr;
            dataToWrite[0x09] = SerialLengthStr;
            dataToWrite[0x0B] = tpd;
            // EEPROM_Type holds the type byte's value, so 86 writes 0x56 and 102 writes 0x66,
            // which sizeofEEPROM recognises on the next probe.
            dataToWrite[0x0C] = (ushort)ft.EEPROM_Type;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_5666(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;

        }

        /// <summary>
        /// Builds a 4232H image for 64-word parts in a zeroed array and writes it through
        /// writeDualQuad_46. VCP bits go to 0x08, 0x80, 0x800 and 0x8000 for ports A, C, B and D.
        /// The RI/RS485 flags go to bits 12 to 15 of word 0x05. The serial string is always
        /// written, whatever SerialNumEnabled says.
        /// </summary>
        private bool dataFT4232H_46(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;

            ushort ManLengthStr, ManPointerStr;
            ushort ProdLengthStr;
            ushort SerialLengthStr = 0;

            ushort release;
            if (ft.FT4232H == null)
                return false;
            // A port whose VCP flag is false gets a clear bit, which ParseFT4232H reads as D2XX
            // for that port.
            if (ft.FT4232H.A_VCP == true)
                dataInt |= 0x08;
            if (ft.FT4232H.C_VCP == true)
                dataInt |= 0x80;
            if (ft.FT4232H.B_VCP == true)
                dataInt |= 0x800;
            if (ft.FT4232H.D_VCP == true)
                dataInt |= 0x8000;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Release Number*/
            release = 0x0800;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }
            if (ft.FT4232H.A_RI_RS485 == true)
            {
                _dControl |= 0x1000;
            }
            if (ft.FT4232H.B_RI_RS485 == true)
            {
                _dControl |= 0x2000;
            }
            if (ft.FT4232H.C_RI_RS485 == true)
            {
                _dControl |= 0x4000;
            }
            if (ft.FT4232H.D_RI_RS485 == true)
            {
                _dControl |= 0x8000;
            }

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            ushort drive = 0;
            // Each port's drive index goes into bits 0 and 1 of its nibble: A in bits 0 to 3, B in
            // 4 to 7, C in 8 to 11, D in 12 to 15, each with slew at bit 2 and Schmitt at bit 3 of
            // its nibble.
            ushort _ADrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.A_Drive);
            drive |= _ADrive;

            if (ft.FT4232H.A_Slew == true)
                drive |= 0x04;

            if (ft.FT4232H.A_Schmitt == true)
                drive |= 0x08;

            ushort _BDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.B_Drive);
            _BDrive <<= 4;
            drive |= _BDrive;

            if (ft.FT4232H.B_Slew == true)
                drive |= 0x40;

            if (ft.FT4232H.B_Schmitt == true)
                drive |= 0x80;

            ushort _CDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.C_Drive);
            _CDrive <<= 8;
            drive |= _CDrive;

            if (ft.FT4232H.C_Slew == true)
                drive |= 0x400;

            if (ft.FT4232H.C_Schmitt == true)
                drive |= 0x800;

            ushort _DDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.D_Drive);
            _DDrive <<= 12;
            drive |= _DDrive;

            if (ft.FT4232H.D_Slew == true)
                drive |= 0x4000;

            if (ft.FT4232H.D_Schmitt == true)
                drive |= 0x8000;

            dataToWrite[0x06] = drive;

            /* [0x0d]*/
            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            // The string layout and pointers are as in dataFT2232H_46: manufacturer header at
            // 0x0D, pointer low byte 0x9A, and each later pointer is its header word × 2 + 0x80.
            ManLengthStr = (ushort)(temp | 0x0300);
            dataToWrite[0x0D] = ManLengthStr;
            ManPointerStr = (ushort)(((temp) << 8) | 0x9A);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x0E; i < ManStrBytes.Length + 0x0E; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = ((ft.ProductDesc.Length) * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x0E] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            ProdLengthStr = (ushort)((temp1 << 8) | (((0x0D + ManStrBytes.Length) + 1) * 2) + 0x80);
            size = 0;
            int c = (0x0E + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            // The serial header follows the product characters. For example, with "AB" and "XYZ"
            // it lands at word 0x14, and its pointer low byte is 0x14 × 2 + 0x80 = 0xA8.
            int temp2 = ((ft.SerialNumber.Length) * 2) + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            SerialLengthStr = (ushort)((temp2 << 8) | (((c - 1) * 2) + 0x80));
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            // Only the strings "0" to "3" set word 0x0B. Any other text leaves it 0.
            switch (ft.FT4232H.TPRDrv)
            {
                case "0":
                    dataToWrite[0x0b] = 0x0;
                    break;
                case "1":
                    dataToWrite[0x0b] = 0x8;
                    break;
                case "2":
                    dataToWrite[0x0b] = 0x10;
                    break;
                case "3":
                    dataToWrite[0x0b] = 0x18;
                    break;
            }
            ushort eetype = 0x00;
            switch (ft.EEPROM_Type)
            {
                case 128:
                    eetype = 0x56;
                    break;
                case 64:
                    eetype = 0x46;
                    break;
                case 256:
                    eetype = 0x66;
                    break;
            }
            dataToWrite[0x0c] = eetype;
            dataToWrite[0x07] = ManPointerStr;
            dataToWrite[0x08] = ProdLengthStr;
            dataToWrite[0x09] = SerialLengthStr;
            dataToWrite[0x0C] = (ushort)ft.EEPROM_Type;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_46(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// The same build as dataFT4232H_46 for larger parts, with strings starting at word 0x4D,
        /// pointers without the 0x80 offset, and the write done by writeDualQuad_5666 up to word
        /// 0x7F.
        /// </summary>
        private bool dataFT4232H_5666(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;

            ushort ManLengthStr, ManPointerStr;
            ushort ProdLengthStr;
            ushort SerialLengthStr = 0;

            ushort release;

            if (ft.FT4232H.A_VCP == true)
                dataInt |= 0x08;
            if (ft.FT4232H.C_VCP == true)
                dataInt |= 0x80;
            if (ft.FT4232H.B_VCP == true)
                dataInt |= 0x800;
            if (ft.FT4232H.D_VCP == true)
                dataInt |= 0x8000;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Release Number*/
            release = 0x0800;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }
            if (ft.FT4232H.A_RI_RS485 == true)
            {
                _dControl |= 0x1000;
            }
            if (ft.FT4232H.B_RI_RS485 == true)
            {
                _dControl |= 0x2000;
            }
            if (ft.FT4232H.C_RI_RS485 == true)
            {
                _dControl |= 0x4000;
            }
            if (ft.FT4232H.D_RI_RS485 == true)
            {
                _dControl |= 0x8000;
            }

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            ushort drive = 0;
            ushort _ADrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.A_Drive);
            drive |= _ADrive;

            if (ft.FT4232H.A_Slew == true)
                drive |= 0x04;

            if (ft.FT4232H.A_Schmitt == true)
                drive |= 0x08;

            ushort _BDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.B_Drive);
            _BDrive <<= 4;
            drive |= _BDrive;

            if (ft.FT4232H.B_Slew == true)
                drive |= 0x40;

            if (ft.FT4232H.B_Schmitt == true)
                drive |= 0x80;

            ushort _CDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.C_Drive);
            _CDrive <<= 8;
            drive |= _CDrive;

            if (ft.FT4232H.C_Slew == true)
                drive |= 0x400;

            if (ft.FT4232H.C_Schmitt == true)
                drive |= 0x800;

            ushort _DDrive = (ushort)DRIVE_STRENGTH.IndexOf(ft.FT4232H.D_Drive);
            _DDrive <<= 12;
            drive |= _DDrive;

            if (ft.FT4232H.D_Slew == true)
                drive |= 0x4000;

            if (ft.FT4232H.D_Schmitt == true)
                drive |= 0x8000;

            dataToWrite[0x06] = drive;

            /* [0x4d]*/
            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            ManLengthStr = (ushort)(temp | 0x0300);
            dataToWrite[0x4D] = ManLengthStr;
            ManPointerStr = (ushort)(((temp) << 8) | 0x9A);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x4e; i < ManStrBytes.Length + 0x4e; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = ((ft.ProductDesc.Length) * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x4e] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            // The product pointer's low byte is its header word × 2. For example, with a
            // four-character manufacturer the product header is at 0x52 and the byte is 0xA4.
            ProdLengthStr = (ushort)((temp1 << 8) | (((0x4D + ManStrBytes.Length) + 1) * 2));
            size = 0;
            int c = (0x4E + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            int temp2 = ((ft.SerialNumber.Length) * 2) + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            SerialLengthStr = (ushort)((temp2 << 8) | ((c - 1) * 2));
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            switch (ft.FT4232H.TPRDrv)
            {
                case "0":
                    dataToWrite[0x0b] = 0x0;
                    break;
                case "1":
                    dataToWrite[0x0b] = 0x8;
                    break;
                case "2":
                    dataToWrite[0x0b] = 0x10;
                    break;
                case "3":
                    dataToWrite[0x0b] = 0x18;
                    break;
            }
            ushort eetype = 0x00;
            switch (ft.EEPROM_Type)
            {
                case 128:
                    eetype = 0x56;
                    break;
                case 64:
                    eetype = 0x46;
                    break;
                case 256:
                    eetype = 0x66;
                    break;
            }
            dataToWrite[0x0c] = eetype;
            dataToWrite[0x07] = ManPointerStr;
            dataToWrite[0x08] = ProdLengthStr;
            dataToWrite[0x09] = SerialLengthStr;
            dataToWrite[0x0C] = (ushort)ft.EEPROM_Type;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_5666(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// Builds a 2232D/C image for 64-word parts in a zeroed array. Word 0x06 holds the USB
        /// version, 0x0200 or 0x0110, and strings start at word 0x0B with a pointer low byte of
        /// 0x96 = 0x0B × 2 + 0x80. After the strings, a 0x0001 word is placed before the image goes
        /// to writeDualQuad_46.
        /// </summary>
        private bool dataFT2232D_46(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;
            // The default 0x0110 is kept unless USBVersion is exactly "USB 2.0", which gives
            // 0x0200. ParseFTBM-style decoding reads the same two values.
            ushort config = 0x0110;

            ushort sManLen, sProdLen;
            ushort sMan;
            ushort sSerialLen = 0x0000;
            ushort ee_if = 0x00000;

            if (ft.FT2232D == null)
                return false;

            if (ft.FT2232D.A_UART == false)
            {
                if (ft.FT2232D.A_245FIFO == true)
                    dataInt |= 0x01;
                else
                    if (ft.FT2232D.A_CPUFIFO == true)
                    dataInt |= 0x02;
                else
                    dataInt |= 0x04;
            }

            // High-current I/O is bit 4 for port A and bit 12 for port B, which ParseFT2232D reads
            // back as A_HighIO and B_HighIO.
            if (ft.FT2232D.A_HighIO == true)
                dataInt |= 0x10;

            if (ft.FT2232D.A_VCP == true)
                dataInt |= 0x08;

            if (ft.FT2232D.B_UART == false)
            {
                if (ft.FT2232D.B_245FIFO == true)
                    dataInt |= 0x100;
                else
                    if (ft.FT2232D.B_CPUFIFO == true)
                    dataInt |= 0x200;
                else
                    dataInt |= 0x400;
            }

            if (ft.FT2232D.B_HighIO == true)
                dataInt |= 0x1000;

            if (ft.FT2232D.B_VCP == true)
                dataInt |= 0x800;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Device Release*/
            ushort release = 0x0500;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }

            // Bit 0x0010 of word 0x05 is always set by this builder, dataFT2232D_5666 and
            // dataFTBM, whatever the settings.
            _dControl |= 0x0010; //HighLowIO Enable

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            if (ft.USBVersion == "USB 2.0")
                config = 0x0200;

            dataToWrite[0x06] = config;

            /* [0x0b]*/
            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            // Manufacturer "AB" gives header 0x0306 at 0x0B, characters at 0x0C and 0x0D, and
            // pointer 0x0696 in word 0x07. The product header then follows at 0x0E with a pointer
            // byte of 0x0E × 2 + 0x80 = 0x9C.
            sManLen = (ushort)(temp | 0x0300);
            dataToWrite[0x0b] = sManLen;
            sMan = (ushort)(((temp) << 8) | 0x96);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x0c; i < ManStrBytes.Length + 0x0c; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = (ft.ProductDesc.Length * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x0c] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            sProdLen = (ushort)((temp1 << 8) | ((((0x0B + ManStrBytes.Length) + 1) * 2) + 0x80));
            size = 0;
            int c = (0x0C + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            // The serial string is always written, and its pointer's low byte is its header word ×
            // 2 + 0x80.
            int temp2 = ft.SerialNumber.Length * 2 + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            sSerialLen = (ushort)((temp2 << 8) | (((c - 1) * 2) + 0x80));
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            // c moves two words past the last serial character. For example, with "AB", "XYZ" and
            // serial "1", the serial character sits at 0x13 and the 0x0001 word lands at 0x15.
            c += SerialStrBytes.Length + 1;

            switch (ft.EEPROM_Type)
            {
                case 64: ee_if = 0x46; break;
                case 128: ee_if = 0x56; break;
                case 256: ee_if = 0x66; break;
            }

            dataToWrite[0x07] = sMan;
            dataToWrite[0x08] = sProdLen;
            dataToWrite[0x09] = sSerialLen;
            dataToWrite[0x0a] = ee_if;
            dataToWrite[0x0a] = (ushort)ft.EEPROM_Type;

            dataToWrite[c] = 0x0001;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_46(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// The same build as dataFT2232D_46 for larger parts: strings start at word 0x4B, pointers
        /// carry no 0x80, the manufacturer pointer byte is 0x96 = 0x4B × 2, and writeDualQuad_5666
        /// writes up to word 0x7F.
        /// </summary>
        private bool dataFT2232D_5666(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort dataInt = 0;
            ushort config = 0x0110;

            ushort sManLen, sProdLen;
            ushort sMan;
            ushort sSerialLen = 0x0000;
            ushort ee_if = 0x00000;

            if (ft.FT2232D == null)
                return false;

            if (ft.FT2232D.A_UART == false)
            {
                if (ft.FT2232D.A_245FIFO == true)
                    dataInt |= 0x01;
                else
                    if (ft.FT2232D.A_CPUFIFO == true)
                    dataInt |= 0x02;
                else
                    dataInt |= 0x04;
            }

            if (ft.FT2232D.A_HighIO == true)
                dataInt |= 0x10;

            if (ft.FT2232D.A_VCP == true)
                dataInt |= 0x08;

            if (ft.FT2232D.B_UART == false)
            {
                if (ft.FT2232D.B_245FIFO == true)
                    dataInt |= 0x100;
                else
                    if (ft.FT2232D.B_CPUFIFO == true)
                    dataInt |= 0x200;
                else
                    dataInt |= 0x400;
            }

            if (ft.FT2232D.B_HighIO == true)
                dataInt |= 0x1000;

            if (ft.FT2232D.B_VCP == true)
                dataInt |= 0x800;

            /*write it to dataToWrite buffer*/
            dataToWrite[0x00] = dataInt;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            /*[0x03] Device Release*/
            ushort release = 0x0500;
            dataToWrite[0x03] = release;

            /*[0x04] */
            SetUSBConfig(ft, ref dataToWrite[0x04]);

            /*[0x05] */
            ushort _dControl = 0;
            if (ft.IOPullDown == true)
            {
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            }
            if (ft.SerialNumEnabled == true)
            {
                _dControl |= ENABLE_SERIAL_NUMBER;
            }

            _dControl |= 0x0010; //HighLowIO Enable

            dataToWrite[0x05] = _dControl;

            /*[0x06]*/
            if (ft.USBVersion == "USB 2.0")
                config = 0x0200;

            dataToWrite[0x06] = config;

            /* [0x4b]*/
            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            sManLen = (ushort)(temp | 0x0300);
            dataToWrite[0x4b] = sManLen;
            sMan = (ushort)(((temp) << 8) | 0x96);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x4c; i < ManStrBytes.Length + 0x4c; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = (ft.ProductDesc.Length * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x4c] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            // The product pointer's low byte is the header word × 2. For example, with a
            // two-character manufacturer the header is at 0x4E and the byte is 0x9C.
            sProdLen = (ushort)((temp1 << 8) | ((((0x4B + ManStrBytes.Length) + 1) * 2)));
            size = 0;
            int c = (0x4C + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            int temp2 = ft.SerialNumber.Length * 2 + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            sSerialLen = (ushort)((temp2 << 8) | ((c - 1) * 2));
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            c += SerialStrBytes.Length + 1;

            switch (ft.EEPROM_Type)
            {
                case 64: ee_if = 0x46; break;
                case 128: ee_if = 0x56; break;
                case 256: ee_if = 0x66; break;
            }

            dataToWrite[0x07] = sMan;
            dataToWrite[0x08] = sProdLen;
            dataToWrite[0x09] = sSerialLen;
            dataToWrite[0x0a] = ee_if;
            dataToWrite[0x0a] = (ushort)ft.EEPROM_Type;

            dataToWrite[c] = 0x0001;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeDualQuad_5666(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// Builds a BM image in a zeroed array, leaving word 0x00 zero, and writes it with
        /// writeSingle up to word 0x3F. Strings start with the manufacturer header at fixed word
        /// 0x0A, which is where ParseFTBM reads it, with pointer low byte 0x94 = 0x0A × 2 + 0x80.
        /// </summary>
        private bool dataFTBM(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];
            ushort config = 0x0110;

            ushort sManLen, sProdLen;
            ushort sMan;
            ushort sSerialLen = 0x0000;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            ushort _releaseNumber = 0x0400;
            dataToWrite[0x03] = _releaseNumber;

            SetUSBConfig(ft, ref dataToWrite[0x04]);

            ushort _dControl = 0;
            if (ft.IOPullDown == true)
                _dControl |= PULL_DOWN_IN_USB_SUSPEND;
            if (ft.SerialNumEnabled == true)
                _dControl |= ENABLE_SERIAL_NUMBER;
            _dControl |= 0x0010; //HighLowIO Enable
            dataToWrite[0x05] = _dControl;

            // Only the exact text "USB 2.0" writes 0x0200. Anything else keeps 0x0110, which
            // ParseFTBM reads as USB 1.1.
            if (ft.USBVersion == "USB 2.0")
                config = 0x0200;
            dataToWrite[0x06] = config;

            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            sManLen = (ushort)(temp | 0x0300);
            dataToWrite[0x0a] = sManLen;
            sMan = (ushort)(((temp) << 8) | 0x94);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x0b; i < ManStrBytes.Length + 0x0b; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = (ft.ProductDesc.Length * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x0b] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            // The product header follows the manufacturer characters, at 0x0B + length. Its
            // pointer byte is that word × 2 + 0x80, for example 0x9A for a two-character
            // manufacturer with its header at 0x0D.
            sProdLen = (ushort)((temp1 << 8) | ((((0x0A + ManStrBytes.Length) + 1) * 2) + 0x80));
            size = 0;
            int c = (0x0B + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            int temp2 = ft.SerialNumber.Length * 2 + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            sSerialLen = (ushort)((temp2 << 8) | (((c - 1) * 2) + 0x80));
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            dataToWrite[0x07] = sMan;
            dataToWrite[0x08] = sProdLen;
            dataToWrite[0x09] = sSerialLen;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeSingle(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// The same image as dataFTBM without word 0x05 or word 0x06, which stay zero. This matches
        /// ParseFTAM, which reads neither word. The release word is 0x0200.
        /// </summary>
        private bool dataFTAM(FTDevice ft)
        {
            ushort[] dataToWrite = new ushort[128];

            ushort sManLen, sProdLen;
            ushort sMan;
            ushort sSerialLen = 0x0000;

            ushort _VID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x01] = _VID;
            ushort _PID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
            dataToWrite[0x02] = _PID;

            ushort _releaseNumber = 0x0200;
            dataToWrite[0x03] = _releaseNumber;

            SetUSBConfig(ft, ref dataToWrite[0x04]);

            int temp = ((ft.ManufactureDesc.Length) * 2) + 2;
            sManLen = (ushort)(temp | 0x0300);
            dataToWrite[0x0a] = sManLen;
            sMan = (ushort)(((temp) << 8) | 0x94);

            char[] ManStrBytes = ft.ManufactureDesc.ToCharArray();
            int size = 0;
            for (int i = 0x0b; i < ManStrBytes.Length + 0x0b; i++)
            {
                dataToWrite[i] = ManStrBytes[size];
                size++;
            }

            int temp1 = (ft.ProductDesc.Length * 2) + 0x02;
            dataToWrite[ManStrBytes.Length + 0x0b] = (ushort)(temp1 | 0x0300);

            char[] ProdStrBytes = ft.ProductDesc.ToCharArray();
            sProdLen = (ushort)((temp1 << 8) | ((((0x0A + ManStrBytes.Length) + 1) * 2) + 0x80));
            size = 0;
            int c = (0x0B + (ManStrBytes.Length + 1));
            for (int i = c; i < (ProdStrBytes.Length + c); i++)
            {
                dataToWrite[i] = ProdStrBytes[size];
                size++;
            }

            int temp2 = ft.SerialNumber.Length * 2 + 0x02;
            c = c + ProdStrBytes.Length + 1;
            dataToWrite[c - 1] = (ushort)(temp2 | 0x0300);
            sSerialLen = (ushort)((temp2 << 8) | (((c - 1) * 2) + 0x80));

            char[] SerialStrBytes = ft.SerialNumber.ToCharArray();
            size = 0;
            for (int i = c; i < (SerialStrBytes.Length + c); i++)
            {
                dataToWrite[i] = SerialStrBytes[size];
                size++;
            }

            dataToWrite[0x07] = sMan;
            dataToWrite[0x08] = sProdLen;
            dataToWrite[0x09] = sSerialLen;

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);

            if (writeSingle(dataToWrite) != true)
            {
                d2xx.Close();
                return false;
            }
            d2xx.Close();
            return true;
        }

        /// <summary>
        /// Builds a 232H image and writes it with writeDualQuad_5666 through the handle writeDevice
        /// opened. Any exception inside, such as VID text that is not valid hex, makes the method
        /// return false. Word 0x0F gets EEPROM_Type, where sizeofEEPROM looks for the type byte of
        /// this chip.
        /// </summary>
        private bool dataFT232H(FTDevice ft)
        {
            try
            {
                ushort[] dataToWrite = new ushort[ft.EEPROM_Count];
                ushort ee_Data = 0;
                ushort vendorID = 0;
                ushort productID = 0;
                ushort release = 0;
                ushort cbus0 = 0;
                ushort cbus2 = 0;

                if (ft.FT232H == null)
                    return false;

                // Only one base mode is written, in the priority 245 FIFO, then CPU FIFO, then
                // opto. UART writes no bits. FT1248 adds 0x08 on its own.
                if (ft.FT232H.FIFO245 == true)
                    ee_Data |= 0x01;
                else
                    if (ft.FT232H.FIFOCPU == true)
                    ee_Data |= 0x02;
                else
                    if (ft.FT232H.OPTO == true)
                    ee_Data |= 0x04;

                if (ft.FT232H.FT1248 == true)
                    ee_Data |= 0x08;

                if (ft.FT232H.VCP == true)
                    ee_Data |= 0x10;

                if (ft.FT232H.FT1248_ClockPolarity == true)
                    ee_Data |= 0x100;

                if (ft.FT232H.FT1248_BORD == true)
                    ee_Data |= 0x200;

                if (ft.FT232H.FT1248_FlowCtrl == true)
                    ee_Data |= 0x400;

                if (ft.FT232H.Suspend_ACBus7 == true)
                    ee_Data |= 0x8000;

                dataToWrite[0x00] = ee_Data;

                vendorID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
                dataToWrite[0x01] = vendorID;
                productID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
                dataToWrite[0x02] = productID;

                release = 0x0900;
                dataToWrite[0x03] = release;

                /*[0x04] */
                SetUSBConfig(ft, ref dataToWrite[0x04]);

                /*[0x05]*/
                if (ft.IOPullDown == true)
                {
                    // Word 0x05 is zero in the fresh array, so OR-ing here leaves only pull-down
                    // and serial-enable set.
                    dataToWrite[0x05] |= PULL_DOWN_IN_USB_SUSPEND;
                }
                if (ft.SerialNumEnabled == true)
                {
                    dataToWrite[0x05] |= ENABLE_SERIAL_NUMBER;
                }

                ushort drive = 0;
                short _ADrive = (short)DRIVE_STRENGTH.IndexOf(ft.FT232H.PortA_Drive);
                {
                    if (_ADrive == -1) _ADrive = 0;
                }
                drive |= (ushort)_ADrive;

                if (ft.FT232H.PortA_Slew == true)
                    drive |= 0x04;

                if (ft.FT232H.PortA_Schmitt == true)
                    drive |= 0x08;

                short _CDrive = (short)DRIVE_STRENGTH.IndexOf(ft.FT232H.PortC_Drive);
                {
                    if (_CDrive == -1) _CDrive = 0;
                }
                _CDrive <<= 8;
                drive |= (ushort)_CDrive;

                if (ft.FT232H.PortC_Slew == true)
                    drive |= 0x0400;

                if (ft.FT232H.PortC_Schmitt == true)
                    drive |= 0x0800;

                dataToWrite[0x06] = drive;

                // Strings start at 0x10 on type-70 parts and at 0x50 otherwise, with pointers
                // holding plain byte addresses. For example, a manufacturer at 0x50 gets a pointer
                // low byte of 0xA0. ParseFT232H uses the same starts.
                int addr = 0x10;
                if (ft.EEPROM_Type > 70)
                    addr = 0x50;
                SetStringDescriptor(ft.ManufactureDesc, ref dataToWrite, ref addr, 0x07, false);
                SetStringDescriptor(ft.ProductDesc, ref dataToWrite, ref addr, 0x08, false);
                if (ft.SerialNumEnabled == true)
                    SetStringDescriptor(ft.SerialNumber, ref dataToWrite, ref addr, 0x09, false);

                // Words 0x0A and 0x0B are cleared explicitly, so they hold zero in the written
                // image.
                dataToWrite[0x0A] = 0;
                dataToWrite[0x0B] = 0;

                try
                {
                    cbus0 = 0;
                    // A name SearchTitleCBUS does not find gives −1 and is taken as 0. C0 to C3
                    // pack into word 0x0C lowest nibble first, C4 to C7 into 0x0D, and C8 and C9
                    // into the low byte of 0x0E. For example, codes 1, 2, 3, 4 for C0 to C3 give
                    // 0x4321.
                    int c0 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C0);
                    if (c0 == -1) c0 = 0;

                    int c1 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C1);
                    if (c1 == -1) c1 = 0;
                    c1 <<= 4;

                    int c2 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C2);
                    if (c2 == -1) c2 = 0;
                    c2 <<= 8;

                    int c3 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C3);
                    if (c3 == -1) c3 = 0;
                    c3 <<= 12;
                    cbus0 = (ushort)(c0 | c1 | c2 | c3);
                    dataToWrite[0x0C] = cbus0;

                    cbus2 = 0;
                    int c4 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C4);
                    if (c4 == -1) c4 = 0;

                    int c5 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C5);
                    if (c5 == -1) c5 = 0;
                    c5 <<= 4;

                    int c6 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C6);
                    if (c6 == -1) c6 = 0;
                    c6 <<= 8;

                    int c7 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C7);
                    if (c7 == -1) c7 = 0;
                    c7 <<= 12;
                    cbus2 = (ushort)(c4 | c5 | c6 | c7);
                    dataToWrite[0x0D] = cbus2;

                    cbus2 = 0;
                    int c8 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C8);
                    if (c8 == -1) c8 = 0;

                    int c9 = ft.FT232H.SearchTitleCBUS(ft.FT232H.C9);
                    if (c9 == -1) c9 = 0;
                    c9 <<= 4;
                    cbus2 = (ushort)(c8 | c9);
                    dataToWrite[0x0E] = cbus2;
                }
                catch
                {
                    // If any lookup throws, all three CBUS words are zeroed after the warning, so
                    // a failed packing never leaves a partial mix.
                    MessageBox.Show("The Cbus settings are incorrect, programming default values.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dataToWrite[0x0C] = 0;
                    dataToWrite[0x0D] = 0;
                    dataToWrite[0x0E] = 0;
                }

                // EEPROM_Type holds the type byte's value, so 86 stores 0x56, and the next probe
                // of word 0x0F in sizeofEEPROM recognises it.
                dataToWrite[0x0F] = (ushort)ft.EEPROM_Type;

                /*0x45*/
                dataToWrite[0x45] = 0x48;

                // A type-70 part gets no write and returns false.
                if (ft.EEPROM_Type == 70)
                    return false;

                // writeDualQuad_5666 writes words 0x00 to 0x7E and the checksum at 0x7F.
                return writeDualQuad_5666(dataToWrite);
            }
            catch { }
            
            return false;
        }

        /// <summary>
        /// Builds an FT232EX image on top of the chip's current words, writes word 0x45 on its own
        /// first, then writes the rest with writeFT232EX. Any exception inside returns false. It
        /// returns false at once when FT232EX is null.
        /// </summary>
        private bool dataFT232EX(FTDevice ft)
        {
            try
            {
                if (ft.FT232EX == null)
                    return false;

                ushort[] dataToWrite = new ushort[ft.EEPROM_Count];

                ushort ee_Data = 0;
                ushort vendorID = 0;
                ushort productID = 0;
                ushort release = 0;

                // The read-back keeps the chip's values in every word this method does not set,
                // for example words 0x11 to 0x3F.
                for (uint i = 0; i < ft.EEPROM_Count; i++)
                {
                    d2xx.ReadEEPROMLocation(i, ref dataToWrite[i]);
                }
                
                // Word 0x00 is rebuilt from zero, so only the flags chosen below remain in it.
                if (ft.FT232EX.BCD_Enable == true)
                    ee_Data |= BCD_ENABLE;
                if (ft.FT232EX.BCD_Power_Enable == true)
                    ee_Data |= FORCE_POWER_ENABLE;
                if (ft.FT232EX.BCD_Deactivate_Sleep == true)
                    ee_Data |= DEACTIVATE_SLEEP;
                if (ft.FT232EX.RS485_Echo_Supr == true)
                    ee_Data |= RS485_ECHO;
                if (ft.FT232EX.USB_VBus_Sus == true)
                    ee_Data |= VBUS_SUSPEND;
                if (ft.FT232EX.VCP == true)
                    ee_Data |= LOAD_DRIVER;

                dataToWrite[0x00] = ee_Data;

                vendorID = (ushort)int.Parse(ft.VID, System.Globalization.NumberStyles.HexNumber);
                dataToWrite[0x01] = vendorID;
                productID = (ushort)int.Parse(ft.PID, System.Globalization.NumberStyles.HexNumber);
                dataToWrite[0x02] = productID;

                release = 0x1000;
                dataToWrite[0x03] = release;

                /*[0x04] */
                SetUSBConfig(ft, ref dataToWrite[0x04]);
                
                // SetDeviceControl only sets bits, so the pull-down and serial bits read back from
                // word 0x05 are joined by the settings, as are the FT1248, I2C and inversion bits
                // below.
                SetDeviceControl(ft, ref dataToWrite[0x05]);

                if (ft.FT232EX.FT1248_ClockPolarity == true)
                    dataToWrite[0x05] |= FT1248_CLK_POLARITY;
                if (ft.FT232EX.FT1248_BORD == true)
                    dataToWrite[0x05] |= FT1248_BIT_ORDER;
                if (ft.FT232EX.FT1248_FlowCtrl == true)
                    dataToWrite[0x05] |= FT1248_FLOW_CTRL;
                if (ft.FT232EX.I2C_Disable_Schmitt == true)
                    dataToWrite[0x05] |= I2C_DISABLE_SCHMITT;
                if (ft.FT232EX.TXD == true)
                    dataToWrite[0x05] |= INVERT_TXD;
                if (ft.FT232EX.RXD == true)
                    dataToWrite[0x05] |= INVERT_RXD;
                if (ft.FT232EX.RTS == true)
                    dataToWrite[0x05] |= INVERT_RTS;
                if (ft.FT232EX.CTS == true)
                    dataToWrite[0x05] |= INVERT_CTS;
                if (ft.FT232EX.DTR == true)
                    dataToWrite[0x05] |= INVERT_DTR;
                if (ft.FT232EX.DSR == true)
                    dataToWrite[0x05] |= INVERT_DSR;
                if (ft.FT232EX.DCD == true)
                    dataToWrite[0x05] |= INVERT_DCD;
                if (ft.FT232EX.RI == true)
                    dataToWrite[0x05] |= INVERT_RI;

                // DBUS drive goes into bits 0 and 1 with slew at 0x04 and Schmitt at 0x08. CBUS
                // drive goes into bits 4 and 5 with slew at 0x40 and Schmitt at 0x80. An unknown
                // drive text counts as 4mA.
                ushort drive = 0;
                short _DBusDrive = (short)DRIVE_STRENGTH.IndexOf(ft.FT232EX.DBus_Drive);
                if (_DBusDrive == -1) _DBusDrive = 0;
                drive |= (ushort)_DBusDrive;

                if (ft.FT232EX.DBus_Slew == true)
                    drive |= 0x04;

                if (ft.FT232EX.DBus_Schmitt == true)
                    drive |= 0x08;

                short _CBusDrive = (short)DRIVE_STRENGTH.IndexOf(ft.FT232EX.CBus_Drive);
                if (_CBusDrive == -1) _CBusDrive = 0;
                _CBusDrive <<= 4;
                drive |= (ushort)_CBusDrive;

                if (ft.FT232EX.CBus_Slew == true)
                    drive |= 0x40;

                if (ft.FT232EX.CBus_Schmitt == true)
                    drive |= 0x80;

                dataToWrite[0x06] = drive;

                // The string layout is as in dataFT232H: strings start at 0x10 or 0x50, with plain
                // byte-address pointers. ParseFT232EX halves the low byte of each pointer to find
                // the header. The serial string is written whether or not it is enabled.
                int addr = 0x10;
                if (ft.EEPROM_Type > 70)
                    addr = 0x50;
                SetStringDescriptor(ft.ManufactureDesc, ref dataToWrite, ref addr, 0x07, false);
                SetStringDescriptor(ft.ProductDesc, ref dataToWrite, ref addr, 0x08, false);
                SetStringDescriptor(ft.SerialNumber, ref dataToWrite, ref addr, 0x09, false);

                // The indices 0x10 − 6 to 0x16 − 6 are words 0x0A to 0x10. The I2C address goes to
                // 0x0A, the device ID bytes to 0x0B (low, then high) and 0x0C, and the CBUS pins
                // two per word in 0x0D to 0x0F, with C6 alone in 0x10, matching ParseFT232EX.
                dataToWrite[0x10 - 6] = ft.FT232EX.I2C_Address; 
                dataToWrite[0x11 - 6] = ft.FT232EX.I2C_DevID_1;
                dataToWrite[0x11 - 6] |= (ushort)(ft.FT232EX.I2C_DevID_2 << 8);
                dataToWrite[0x12 - 6] = ft.FT232EX.I2C_DevID_3;

                int c0 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C0); if (c0 == -1) c0 = 0;
                int c1 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C1); if (c1 == -1) c1 = 0; c1 <<= 8;
                dataToWrite[0x13 - 6] = (ushort)(c0 | c1);

                int c2 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C2); if (c2 == -1) c2 = 0;
                int c3 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C3); if (c3 == -1) c3 = 0; c3 <<= 8;
                dataToWrite[0x14 - 6] = (ushort)(c2 | c3);

                int c4 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C4); if (c4 == -1) c4 = 0;
                int c5 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C5); if (c5 == -1) c5 = 0; c5 <<= 8;
                dataToWrite[0x15 - 6] = (ushort)(c4 | c5);

                int c6 = ft.FT232EX.SearchTitleCBUS(ft.FT232EX.C6); if (c6 == -1) c6 = 0;
                dataToWrite[0x16 - 6] = (ushort)c6;

                // Word 0x45 gets 0xFF in its high byte and VReg in its low byte. It is written on
                // its own and read back into the image, so the checksum in writeFT232EX covers the
                // value the chip returned.
                d2xx.Close();
                d2xx.OpenByLocation(ft.LocationID);
                dataToWrite[0x45] = 0xFF00;
                dataToWrite[0x45] |= ft.FT232EX.VReg; 
                d2xx.WriteEEPROMLocation(0x45, dataToWrite[0x45]);
                d2xx.ReadEEPROMLocation(0x45, ref dataToWrite[0x45]);

                // writeFT232EX writes words 0x00 to 0x11 and 0x40 to 0x7E, so the strings at 0x50
                // and word 0x45 are included. Words 0x12 to 0x3F are not written.
                return writeFT232EX(dataToWrite);

            }
            catch { }

            return false;
        }

        /// <summary>
        /// Zeros the words from saddr up to, but not including, eeprom_size. If saddr is already at
        /// or past eeprom_size, nothing changes.
        /// </summary>
        private void ClearUserDataArea(int saddr, int eeprom_size, ref ushort[] dataToWrite)
        {
            while (saddr < eeprom_size)
            {
                dataToWrite[saddr++] = 0x0000;
            }
        }

        /// <summary>
        /// Writes a descriptor at addrs and stores its pointer word at index pointer. The pointer
        /// is length&lt;&lt;8 plus the byte offset, with 0x80 added when rdevice is set. addrs ends
        /// just after the characters.
        /// </summary>
        private void SetStringDescriptor(String s, ref ushort[] dataToWrite, ref int addrs, int pointer, bool rdevice)
        {
            int size = 0;
            int temp = (s.Length * 2) + 0x02;
            // For "AB" at addrs 0x0C with rdevice set: temp is 6, so the pointer becomes (6 << 8)
            // | 0x18 = 0x0618, and then 0x0698 after the 0x80 is added.
            dataToWrite[pointer] = (ushort)(((temp) << 8) | (addrs * 2));
            if (rdevice)
                dataToWrite[pointer] += 0x80;

            char[] ManStrBytes = s.ToCharArray();
            // The header word is the byte length with 0x03 in the high byte, for example 0x0306
            // for two characters. addrs then moves past it.
            dataToWrite[addrs++] = (ushort)(temp | 0x0300);

            // (temp − 2) / 2 recovers s.Length, so exactly one char per word is stored and addrs
            // ends just after the last one.
            temp -= 0x02;
            temp /= 2;
            while (size < temp)
            {
                dataToWrite[addrs++] = ManStrBytes[size++];
            }
        }

        /// <summary>
        /// Packs word 0x04: MaxPower / 2 in the high byte, and the power and wakeup bits in the low
        /// byte. BUS_POWERED is always set, so self-powered images carry 0xC0, which the parse
        /// paths read as self-powered. For example, MaxPower 100 with bus power gives 0x3280.
        /// </summary>
        private void SetUSBConfig(FTDevice ft, ref ushort dataToWrite)
        {
            ushort _eeConfig = 0;
            Int32 maxPower = 0;

            _eeConfig |= BUS_POWERED; /*Bus powered force set*/
            if (ft.RemoteWakeUp)
                _eeConfig |= USB_REMOTE_WAKEUP;

            if (ft.SelfPowered == true)
                _eeConfig |= SELF_POWERED;

            // MaxPower must lie between 0 and 510 to fit the byte after halving. For example, 512
            // halves to 256, which shifts to 0x10000 and is lost in the ushort cast, leaving the
            // high byte 0.
            maxPower = Convert.ToUInt16(ft.MaxPower);
            maxPower /= 2;
            maxPower = maxPower << 8;
            _eeConfig = (ushort)(maxPower | _eeConfig);

            dataToWrite = _eeConfig;
        }

        /// <summary>
        /// Only sets bits, never clears them, so the result depends on what the word already held.
        /// </summary>
        private void SetDeviceControl(FTDevice ft, ref ushort dataToWrite)
        {
            if (ft.IOPullDown)
                dataToWrite |= PULL_DOWN_IN_USB_SUSPEND;
            if (ft.SerialNumEnabled)
                dataToWrite |= ENABLE_SERIAL_NUMBER;

        }

        /// <summary>
        /// Writes words 0x00 to 0x3E and then a checksum at 0x3F. The checksum starts at 0xAAAA,
        /// and for each word it is XORed with the word and rotated left one bit. For example, a
        /// first word of 0x0000 gives 0x5555. The return value reflects only the status of the
        /// checksum write.
        /// </summary>
        private bool writeSingle(ushort[] dataToWrite)
        {
            ushort tempWord = 0xAAAA;
            ushort tempDword = 0;
            UInt32 Address = 0;
            FTDI.FT_STATUS ftStatus;
            do
            {
                ftStatus = d2xx.WriteEEPROMLocation(Address, dataToWrite[Address]);
                Thread.Sleep(0);
                tempDword = (ushort)(dataToWrite[Address] ^ tempWord);
                tempWord = (ushort)((tempDword << 1) | (tempDword >> 15));
                Address++;

            } while (Address != 0x3F);
            ftStatus = d2xx.WriteEEPROMLocation(0x3F, tempWord);
            
            if (ftStatus.ToString().Equals("FT_OK"))
                return true;
            return false;
        }

        /// <summary>
        /// The same write and checksum as writeSingle over words 0x00 to 0x3E, with the checksum at
        /// 0x3F, used for 64-word dual and quad images.
        /// </summary>
        private bool writeDualQuad_46(ushort[] dataToWrite)
        {
            ushort tempWord = 0xAAAA;
            ushort tempDword = 0;
            UInt32 Address = 0;
            FTDI.FT_STATUS ftStatus;
            do
            {
                ftStatus = d2xx.WriteEEPROMLocation(Address, dataToWrite[Address]);
                Thread.Sleep(0);
                tempDword = (ushort)(dataToWrite[Address] ^ tempWord);
                tempWord = (ushort)((tempDword << 1) | (tempDword >> 15));
                Address++;

            } while (Address != 0x3F);

            ftStatus = d2xx.WriteEEPROMLocation(0x3F, tempWord);

            if (ftStatus.ToString().Equals("FT_OK"))
                return true;
            return false;
        }

        /// <summary>
        /// Writes words 0x00 to 0x7E with the same XOR-and-rotate checksum starting at 0xAAAA, then
        /// stores the checksum at 0x7F. ftStatus is taken from the last loop write, the one to
        /// 0x7E.
        /// </summary>
        private bool writeDualQuad_5666(ushort[] dataToWrite)
        {
            ushort tempWord = 0xAAAA;
            ushort tempDword = 0;
            UInt32 Address = 0;
            FTDI.FT_STATUS ftStatus;
            do
            {
                ftStatus = d2xx.WriteEEPROMLocation(Address, dataToWrite[Address]);
                Thread.Sleep(0);
                tempDword = (ushort)(dataToWrite[Address] ^ tempWord);
                tempWord = (ushort)((tempDword << 1) | (tempDword >> 15));
                Address++;

            } while (Address != 0x7f);

            d2xx.WriteEEPROMLocation(0x7f, tempWord);
            
            if (ftStatus.ToString().Equals("FT_OK"))
                return true;
            return false;
        }

        /// <summary>
        /// Writes words 0x00 to 0x11, jumps to 0x40, and continues to 0x7E. The checksum covers
        /// only the words written, and it is stored at 0x7F.
        /// </summary>
        private bool writeFT232EX(ushort[] dataToWrite)
        {
            ushort tempWord = 0xAAAA;
            ushort tempDword = 0;
            UInt32 Address = 0;
            FTDI.FT_STATUS ftStatus;
            do
            {
                ftStatus = d2xx.WriteEEPROMLocation(Address, dataToWrite[Address]);
                Thread.Sleep(0);
                tempDword = (ushort)(dataToWrite[Address] ^ tempWord);
                tempWord = (ushort)((tempDword << 1) | (tempDword >> 15));
                Address++;

                // Reaching 0x12 jumps the address to 0x40, so words 0x12 to 0x3F are neither
                // written nor folded into the checksum.
                if (Address == 0x12)
                    Address = 0x40;
            } while (Address != 0x7f);

            d2xx.WriteEEPROMLocation(0x7f, tempWord);

            if (ftStatus.ToString().Equals("FT_OK"))
                return true;
            return false;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Opens by LocationID if needed, erases the EEPROM and closes. If anything throws, the
        /// handle is closed and the method returns false.
        /// </summary>
        public bool eraseDevice(FTDevice ft)
        {
            try
            {
                if (!d2xx.IsOpen)
                    d2xx.OpenByLocation(ft.LocationID);
                d2xx.EraseEEPROM();
                d2xx.Close();
                return true;
            }
            catch
            {
                d2xx.Close();
                return false;
            }
        }

        /// <summary>
        /// Reopens the device, cycles its USB port, then blocks for 5000 ms before closing. Pumping
        /// messages on both sides lets the UI repaint around the wait.
        /// </summary>
        public void cycleDevice(FTDevice ft)
        {
            Application.DoEvents();
            if (d2xx.IsOpen)
                d2xx.Close();

            d2xx.OpenByLocation(ft.LocationID);
            d2xx.CyclePort();
            Thread.Sleep(5000);
            d2xx.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads the last word of the EEPROM for its type: 0x7F for types 86 and 102, and 0x3F for
        /// type 70 and every other type, R parts' 80 included. Those are the words where the write
        /// loops store their checksum. 0xFFFF or 0x0000 there counts as blank, and the handle is
        /// closed either way.
        /// </summary>
        public bool checkDeviceBlank(FTDevice ft)
        {
            UInt32 Address = 0;
            ushort dataAddr = 0x0000;
            // The handle is closed first, so the reopen below always runs against ft.LocationID.
            d2xx.Close();

            if (!d2xx.IsOpen)
                d2xx.OpenByLocation(ft.LocationID);
            else
            {
                d2xx.Close();
                d2xx.OpenByLocation(ft.LocationID);
            }
            switch (ft.EEPROM_Type)
            {
                case 86:
                    Address = 0x007f;
                    break;
                case 70:
                    Address = 0x003f;
                    break;
                case 102:
                    Address = 0x007f;
                    break;
                default:
                    Address = 0x003f;
                    break;
            }

            d2xx.ReadEEPROMLocation(Address, ref dataAddr);
            if (dataAddr == 0xffff || dataAddr == 0x0000)
            {
                d2xx.Close();
                return true;
            }

            d2xx.Close();
            return false;
        }

        /// <summary>
        /// Returns the status of a trial open by LocationID and leaves the handle closed whether or
        /// not the open succeeded. A 1 ms pause separates the close and the reopen.
        /// </summary>
        public FTDI.FT_STATUS openbyLocation(FTDevice ft)
        {
            if (d2xx.IsOpen)
                d2xx.Close();
            Thread.Sleep(1);
            FTDI.FT_STATUS retStatus = d2xx.OpenByLocation(ft.LocationID);

            if (d2xx.IsOpen)
                d2xx.Close();

            return retStatus;
        }

        #endregion
    }

}
