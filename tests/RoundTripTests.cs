/*
 * Round-trip tests for each chip family. Every row builds two templates that differ in PID and
 * product, programs them in turn with the console's prog onto one device file, and decodes the
 * words after each pass as scan does. A row passes only if the decoded device produces the same
 * XML as the template, so every setting a family writes must also be read back. Each row fixes the
 * device size, the EEPROM type given to ParseDevice and the starting word 0.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace FT_Prog.Tests
{
    /// <summary>
    /// For each family: a template written by GenerateXML is programmed with prog on a blank
    /// device, then another on the programmed one, and each time the device's words decode
    /// (ParseDevice, as scan does) into the template's settings.
    /// </summary>
    public class RoundTripTests
    {
        /// <summary>
        /// Every field is set away from its default, so a value the decoder drops or misreads shows
        /// up as an XML difference.
        /// </summary>
        static FTDevice Template(string type, string pid, string product)
        {
            FTDevice t = new FTDevice(type);
            t.VID = "0403";
            t.PID = pid;
            t.VID_PID = 1;
            t.SelfPowered = true;
            t.BusPowered = false;
            t.RemoteWakeUp = true;
            t.MaxPower = 90;
            t.ManufactureDesc = "Acme";
            t.ProductDesc = product;
            t.SerialNumber = "AB12CD34";
            t.SerialNumPrefix = "AB";
            // The AM series has no pull-down or serial-enable bits.
            t.IOPullDown = type != "FT232/245AM";
            t.SerialNumEnabled = type != "FT232/245AM";
            // Only the family model that matches the type is assumed to be non-null, so just one
            // of these lines takes effect per row; each sets options that are not defaults.
            if (t.FT245R != null) { t.FT245R.HighIO = true; t.FT245R.D2XX = true; }
            if (t.FT2232D != null) { t.FT2232D.A_UART = false; t.FT2232D.A_CPUFIFO = true; t.FT2232D.B_HighIO = true; t.FT2232D.B_VCP = false; t.FT2232D.B_D2XX = true; }
            if (t.FT2232H != null) { t.FT2232H.A_UART = false; t.FT2232H.A_245FIFO = true; t.FT2232H.PortBVirtualCom = false; t.FT2232H.PortBD2xx = true; t.FT2232H.DBus7 = true; t.FT2232H.TPRDrv = 2; t.FT2232H.AH_Drive = "12mA"; t.FT2232H.BL_Slew = true; t.FT2232H.BH_Schmitt = true; }
            if (t.FT4232H != null) { t.FT4232H.TPRDrv = "3"; t.FT4232H.B_VCP = false; t.FT4232H.B_D2XX = true; t.FT4232H.C_RI_RS485 = true; t.FT4232H.D_Drive = "8mA"; t.FT4232H.A_Slew = true; t.FT4232H.C_Schmitt = true; }
            if (t.FT232H != null) { t.FT232H.UART = false; t.FT232H.FT1248 = true; t.FT232H.VCP = false; t.FT232H.D2XX = true; t.FT232H.FT1248_BORD = true; t.FT232H.Suspend_ACBus7 = true; t.FT232H.PortC_Drive = "16mA"; t.FT232H.PortA_Slew = true; t.FT232H.C3 = "SLEEP"; t.FT232H.C9 = "CLK7.5MHz"; }
            return t;
        }

        [Theory]
        [InlineData("FT232R", "FT_DEVICE_232R", 128, 0x46u, 0x0000)]
        [InlineData("FT245R", "FT_DEVICE_232R", 128, 0x46u, 0xFFFF)]
        [InlineData("FT2232D/C", "FT_DEVICE_2232", 64, 70u, 0xFFFF)]
        [InlineData("FT2232D/C", "FT_DEVICE_2232", 128, 86u, 0xFFFF)]
        [InlineData("FT2232H", "FT_DEVICE_2232H", 64, 70u, 0xFFFF)]
        [InlineData("FT2232H", "FT_DEVICE_2232H", 128, 86u, 0xFFFF)]
        [InlineData("FT4232H", "FT_DEVICE_4232H", 64, 70u, 0xFFFF)]
        [InlineData("FT4232H", "FT_DEVICE_4232H", 128, 86u, 0xFFFF)]
        [InlineData("FT232H", "FT_DEVICE_232H", 128, 86u, 0xFFFF)]
        [InlineData("FT232/245AM", "FT_DEVICE_AM", 64, 0x46u, 0xFFFF)]
        [InlineData("FT232/245BM", "FT_DEVICE_BM", 64, 0x46u, 0xFFFF)]
        public void Prog_writes_what_scan_decodes_again(string type, string node, int size, uint eepromType, int word0)
        {
            using (Bench bench = new Bench())
            {
                // The device starts with all words FFFF except word 0, which comes from the row.
                ushort[] blank = Enumerable.Repeat((ushort)0xFFFF, size).ToArray();
                blank[0] = (ushort)word0;
                bench.Add("d", node, 16, size, blank);
                // The second template is programmed over the first, so the row checks rewriting a
                // programmed device as well as a blank one.
                foreach (FTDevice t in new[] { Template(type, "6099", "Bridge X"), Template(type, "6098", "Second bridge") })
                {
                    string path = Path.Combine(bench.Folder, "t.xml");
                    t.GenerateXML().Save(path);

                    string output;
                    Assert.Equal(0, Bench.Run(out output, "scan", "prog", "0", path));
                    Assert.Contains("Device 0 programmed successfully!", output);

                    // The EEPROM type is passed as the row gives it; 0x46u and 70u are the same
                    // value.
                    FTDevice d = bench.Decode("d", type, eepromType);
                    // Comparing the whole XML checks every field at once and names no single
                    // mismatch.
                    Assert.Equal(t.GenerateXML().OuterXml, d.GenerateXML().OuterXml);
                }
            }
        }
    }
}
