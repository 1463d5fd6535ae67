/*
 * Holds three hardware options for a single-port device, high-current I/O, a D2XX-only driver and
 * an external oscillator, and attaches them to an FTDevice through the same delegate hooks that
 * FT2232D uses. CreateXML writes the flags as lowercase text, flat under Hardware_Specific.
 * VerifyXML and parse245R read them back by element name alone, and VerifyXML also attaches the
 * p245R panel and help text to tree nodes. ApplyTemplate copies the flags from a template device,
 * and loadFT245R shows them as check boxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace FT_Prog
{
    public class FT245R
    {
        protected bool highio;
        protected bool d2xx;
        protected bool extosc;
        protected bool read_only;
        


        protected FTDevice parent;

        /// <summary>
        /// p must not be null. All three options default to off. The parent is marked read-only and
        /// not erasable, the reverse of the FT2232D settings.
        /// </summary>
        public FT245R(FTDevice p)
        {
            parent = p;
            highio = false;
            d2xx = false;
            extosc = false;
            read_only = true;

            parent.DeviceType = "FT245R";
            parent.PID = "6001";
            parent.DefaultPid = parent.PID;
            parent.ReadOnly = true;
            parent.Erasable = false;
            
            parent.XML_Schema = FT_Prog.Properties.Resources.FT245R;
            parent.XML_Create = new FTDevice.CreateXML(CreateXML);
            parent.XML_Parse = new FTDevice.VerifyXML(VerifyXML);
            parent.Set_Parent = new FTDevice.SetParent(SetParent);
            // Registering on the parent lets loadFT245R reach these values through parent.FT245R.
            parent.FT245R = this;
            parent.Apply_Device_Template = new FTDevice.ApplyDeviceTemplate(ApplyTemplate);
            parent.Strip_Device_XML = new FTDevice.StripDeviceXML(parse245R);
            parent.Device_Specific_Load = new FTDevice.DeviceLoad(loadFT245R);

        }

        /// <summary>
        /// There are no per-port branches here, so the three elements sit directly under
        /// Hardware_Specific. ToLower turns the bool text into "true" or "false", which
        /// Convert.ToBoolean reads back either way.
        /// </summary>
        void CreateXML(ref XmlDocument xmldoc, XmlNode xmlNode)
        {
            // Create the Elements.
            XmlNode HardwareSpecific = xmldoc.CreateElement("Hardware_Specific");
            xmlNode.AppendChild(HardwareSpecific);

            XmlNode HighIO = xmldoc.CreateElement("HighIO");
            XmlNode D2xxDriver = xmldoc.CreateElement("D2XXDriver");
            XmlNode ExtOsc = xmldoc.CreateElement("ExternalOscillator");
            


            HighIO.InnerText = this.HighIO.ToString().ToLower();
            D2xxDriver.InnerText = this.D2XX.ToString().ToLower();           
            ExtOsc.InnerText = this.ExtOsc.ToString().ToLower();
            
            HardwareSpecific.AppendChild(HighIO);
            HardwareSpecific.AppendChild(D2xxDriver);
            HardwareSpecific.AppendChild(ExtOsc);
            
        }

        /// <summary>
        /// Unlike FT2232D, the Hardware_Specific container gets the real p245R panel rather than
        /// null. Unknown names leave tn unchanged. Leaf text that is not a boolean throws from
        /// Convert.ToBoolean.
        /// </summary>
        void VerifyXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {

            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    {
                        tn.Tag = new Panels(f.p245R, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                    }
                    break;
                case "HighIO":
                    {
                        this.HighIO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p245R, "High Current I/O's\r\rSetting this option will enable the high output drive level. The UART IO pins will drive out at 12mA instead of their normal 4mA.");
                    }
                    break;
                case "D2XXDriver":
                    {
                        this.D2XX = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p245R, "D2XX Driver\r\rIf checked the device will only load the D2XX driver and not the VCP driver.");
                    }
                    break;
                case "ExternalOscillator":
                    {
                        this.ExtOsc = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p245R, "External Oscillator\r\n\r\nIf you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.");
                    }
                    break;

            }
        }

        /// <summary>
        /// Matches leaves by name only, because this device's XML has a single level under
        /// Hardware_Specific. Other names are ignored.
        /// </summary>
        void parse245R(XmlNode xmlNode)
        {

            switch (xmlNode.Name)
            {
                case "HighIO":
                    {
                        this.HighIO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "D2XXDriver":
                    {
                        this.D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "ExternalOscillator":
                    {
                        this.ExtOsc = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;


            }
        }

        void SetParent(FTDevice ft)
        {
            parent = ft;
        }

        /// <summary>
        /// Copies the three option flags from the template's FT245R, if it has one. read_only is
        /// not copied. Exceptions, such as a null ft, are swallowed and leave the values unchanged.
        /// </summary>
        void ApplyTemplate(FTDevice ft)
        {
            // Apply the loaded template over the Device.

            try
            {
                if (ft.FT245R != null)
                {
                    this.highio = ft.FT245R.HighIO;
                    this.d2xx = ft.FT245R.D2XX;
                    this.extosc = ft.FT245R.ExtOsc;
                }
            }
            catch { }

        }

        /// <summary>
        /// Sets the three check boxes from parent.FT245R. An exception stops the remaining
        /// assignments silently.
        /// </summary>
        void loadFT245R(FTDIreprogrammer form)
        {
            try
            {
                form.chb_FT245R_HighIO.Checked = parent.FT245R.HighIO;
                form.chb_FT245R_D2XX.Checked = parent.FT245R.D2XX;
                form.chb_FT245R_ExtOsc.Checked = parent.FT245R.ExtOsc;
              
            }
            catch { }

        }

        public bool D2XX
        {
            get { return d2xx; }
            set { d2xx = value; }
        }

        public bool HighIO
        {
            get { return highio; }
            set { highio = value; }
        }

        public bool ExtOsc
        {
            get { return extosc; }
            set { extosc = value; }
        }


    }
}
