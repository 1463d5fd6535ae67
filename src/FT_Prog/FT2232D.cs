/*
 * Stores the hardware-mode and driver flags for each of the two ports of a two-port device, and
 * attaches them to an FTDevice through delegates so generic device code can use them without
 * knowing the device type. The constructor sets defaults, registers this object on the parent and
 * installs its handlers. CreateXML writes the flags into a Hardware_Specific tree with Port_A and
 * Port_B branches, each holding a Hardware and a Driver branch. VerifyXML and parse2232D read that
 * same tree back node by node, and VerifyXML also tags tree nodes with form panels and help text.
 * ApplyTemplate copies flags from another device, and loadFT2232D pushes them onto the form's
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace FT_Prog
{
    /// <summary>
    /// Each port has a set of mode flags and a set of driver flags. All of them are stored and
    /// serialized independently, so nothing in this class keeps exactly one mode or one driver
    /// selected per port.
    /// </summary>
    public class FT2232D
    {
        /// <summary>
        /// Port A mode flags. The constructor sets auart to true and the rest to false.
        /// </summary>
        protected bool auart;
        protected bool a245fifo;
        protected bool acpufifo;
        protected bool aopto;
        protected bool ahighio;
        /// <summary>
        /// Port A driver selection. It defaults to the virtual COM port driver with D2XX off.
        /// </summary>
        protected bool portAVcpEnabled;
        protected bool portAD2xxEnabled;

        /// <summary>
        /// Port B flags mirror port A's, but the field names are not uniform. For example,
        /// B_CPUFIFO is backed by portBCpuFifoEnabled, so go through the properties when matching
        /// fields to XML names.
        /// </summary>
        protected bool buart;
        protected bool b245fifo;
        protected bool portBCpuFifoEnabled;
        protected bool bopto;
        protected bool bhighio;
        protected bool portBVcpEnabled;
        protected bool portBD2xxEnabled;

        /// <summary>
        /// The device this object is attached to. SetParent can replace it, and loadFT2232D reads
        /// its values back through parent.FT2232D rather than through this.
        /// </summary>
        protected FTDevice parent;

        /// <summary>
        /// p must not be null, because it is dereferenced immediately. Building this object both
        /// configures the parent as this device type and wires the parent's hooks to this instance.
        /// </summary>
        public FT2232D(FTDevice p)
        {
            parent = p;

            // Both ports default to UART mode with the virtual COM port driver. Every other option
            // starts off.
            auart = true;
            a245fifo = false;
            acpufifo = false;
            aopto = false;
            ahighio = false;
            portAVcpEnabled = true;
            portAD2xxEnabled = false;

            buart = true;
            b245fifo = false;
            portBCpuFifoEnabled = false;
            bopto = false;
            bhighio = false;
            portBVcpEnabled = true;
            portBD2xxEnabled = false;


            // Registering on the parent makes parent.FT2232D return this object. loadFT2232D
            // depends on that link to find the values to display.
            parent.FT2232D = this;
            parent.DeviceType = "FT2232D/C";
            // The PID is stored as text. DefaultPid is copied from it, so both start as "6010".
            parent.PID = "6010";
            parent.DefaultPid = parent.PID;
            // This device type is marked writable and erasable. FT245R sets the opposite values on
            // its parent.
            parent.ReadOnly = false;
            parent.Erasable = true;
            

            // Each delegate is bound to this instance's methods, so later calls through the parent
            // read and write this object's flags.
            parent.XML_Schema = FT_Prog.Properties.Resources.FT2232D;
            parent.XML_Create = new FTDevice.CreateXML(CreateXML);
            parent.XML_Parse = new FTDevice.VerifyXML(VerifyXML);
            parent.Set_Parent = new FTDevice.SetParent(SetParent);
            parent.Apply_Device_Template = new FTDevice.ApplyDeviceTemplate(ApplyTemplate);
            parent.Strip_Device_XML = new FTDevice.StripDeviceXML(parse2232D);
            parent.Device_Specific_Load = new FTDevice.DeviceLoad(loadFT2232D);
         

        }


        /// <summary>
        /// Appends a Hardware_Specific subtree under xmlNode. Values go through
        /// Convert.ToString(bool), which writes "True" or "False". Convert.ToBoolean in VerifyXML
        /// and parse2232D accepts these case-insensitively, so the output reads back unchanged.
        /// </summary>
        void CreateXML(ref XmlDocument xmldoc, XmlNode xmlNode)
        {
            // Create the Elements.
            XmlNode HardwareSpecific = xmldoc.CreateElement("Hardware_Specific");
            // Both ports get child elements with the same names, Hardware and Driver. Readers
            // therefore have to tell the ports apart by the ancestor element's name, not by the
            // element's own name.
            XmlNode PortA = xmldoc.CreateElement("Port_A");
            XmlNode a_hardware = xmldoc.CreateElement("Hardware");
            XmlNode a_driver = xmldoc.CreateElement("Driver");
            XmlNode PortB = xmldoc.CreateElement("Port_B");
            XmlNode b_hardware = xmldoc.CreateElement("Hardware");
            XmlNode b_driver = xmldoc.CreateElement("Driver");

            // Append order sets document order: Port_A comes before Port_B, and within each port,
            // Hardware comes before Driver.
            xmlNode.AppendChild(HardwareSpecific);

            HardwareSpecific.AppendChild(PortA);
            PortA.AppendChild(a_hardware);
            PortA.AppendChild(a_driver);
            HardwareSpecific.AppendChild(PortB);
            PortB.AppendChild(b_hardware);
            PortB.AppendChild(b_driver);

            // Create each piece of data

            

            XmlNode A_UART = xmldoc.CreateElement("UART");
            // The leading underscore is required because XML element names may not begin with a
            // digit, and CreateElement rejects such a name.
            XmlNode A_245FIFO = xmldoc.CreateElement("_245FIFO");
            XmlNode A_CPUFIFO = xmldoc.CreateElement("CPUFIFO");
            XmlNode A_OPTO = xmldoc.CreateElement("OPTO");
            XmlNode A_HighIO = xmldoc.CreateElement("HighIO");

            // For example, with auart true and a245fifo false, the two elements get the text
            // "True" and "False".
            A_UART.InnerText = Convert.ToString(this.A_UART);
            A_245FIFO.InnerText = Convert.ToString(this.A_245FIFO);
            A_CPUFIFO.InnerText = Convert.ToString(this.A_CPUFIFO);
            A_OPTO.InnerText = Convert.ToString(this.A_OPTO);
            A_HighIO.InnerText = Convert.ToString(this.A_HighIO);

            a_hardware.AppendChild(A_UART);
            a_hardware.AppendChild(A_245FIFO);
            a_hardware.AppendChild(A_CPUFIFO);
            a_hardware.AppendChild(A_OPTO);
            a_hardware.AppendChild(A_HighIO);

            // The driver choice goes under the port's Driver element, separate from the mode flags
            // under Hardware.
            XmlNode A_VCP = xmldoc.CreateElement("Virtual_Com_Port");
            XmlNode A_D2XX = xmldoc.CreateElement("D2XX_Direct");

            A_VCP.InnerText = Convert.ToString(this.A_VCP);
            A_D2XX.InnerText = Convert.ToString(this.A_D2XX);

            a_driver.AppendChild(A_VCP);
            a_driver.AppendChild(A_D2XX);

            // Port B reuses port A's element names exactly. Only its position under Port_B
            // distinguishes it.
            XmlNode B_UART = xmldoc.CreateElement("UART");
            XmlNode B_245FIFO = xmldoc.CreateElement("_245FIFO");
            XmlNode B_CPUFIFO = xmldoc.CreateElement("CPUFIFO");
            XmlNode B_OPTO = xmldoc.CreateElement("OPTO");
            XmlNode B_HighIO = xmldoc.CreateElement("HighIO");

            B_UART.InnerText = Convert.ToString(this.B_UART);
            B_245FIFO.InnerText = Convert.ToString(this.B_245FIFO);
            B_CPUFIFO.InnerText = Convert.ToString(this.B_CPUFIFO);
            B_OPTO.InnerText = Convert.ToString(this.B_OPTO);
            B_HighIO.InnerText = Convert.ToString(this.B_HighIO);

            b_hardware.AppendChild(B_UART);
            b_hardware.AppendChild(B_245FIFO);
            b_hardware.AppendChild(B_CPUFIFO);
            b_hardware.AppendChild(B_OPTO);
            b_hardware.AppendChild(B_HighIO);

            XmlNode B_VCP = xmldoc.CreateElement("Virtual_Com_Port");
            XmlNode B_D2XX = xmldoc.CreateElement("D2XX_Direct");

            B_VCP.InnerText = Convert.ToString(this.B_VCP);
            B_D2XX.InnerText = Convert.ToString(this.B_D2XX);

            b_driver.AppendChild(B_VCP);
            b_driver.AppendChild(B_D2XX);
    
        }

        /// <summary>
        /// Called once per XML node. For leaf nodes it stores the parsed value in the matching
        /// flag, and it always sets tn.Tag to a Panels that pairs a form panel with help text.
        /// Names not listed leave both the flags and tn untouched. Leaf text other than true or
        /// false, in any letter case, makes Convert.ToBoolean throw a FormatException, which is not
        /// caught here.
        /// </summary>
        void VerifyXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    {
                        // Container nodes get a null panel, so only their help text is attached.
                        tn.Tag = new Panels(null, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                    }
                    break;
                case "Port_A":
                    {
                        tn.Tag = new Panels(null, "Port A\r\rThis device has 2 independently configurable ports available.  Expand for options.");
                    }
                    break;
                case "Port_B":
                    {
                        tn.Tag = new Panels(null, "Port B\r\rThis device has 2 independently configurable ports available.  Expand for options.");
                    }
                    break;
                case "Hardware":
                    {
                        // Hardware and Driver sit directly under a port, so the parent's name
                        // picks the panel. Any parent other than Port_A falls through to port B's
                        // panel.
                        if (xmlNode.ParentNode.Name == "Port_A")
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        else
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                    }
                    break;

                case "Driver":
                    {
                        if (xmlNode.ParentNode.Name == "Port_A")
                            tn.Tag = new Panels(f.p2232D_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        else
                            tn.Tag = new Panels(f.p2232D_Driver_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                    }
                    break;

                case "UART":
                    {
                        // Leaf values sit two levels below the port. For example, in
                        // Port_A/Hardware/UART the grandparent is Port_A, so A_UART is set. Any
                        // other grandparent name sets B_UART.
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_UART = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                        else
                        {
                            this.B_UART = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                    }
                    break;

                case "_245FIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                        else
                        {
                            this.B_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                    }
                    break;

                case "CPUFIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                        else
                        {
                            this.B_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                    }
                    break;

                case "OPTO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                        else
                        {
                            this.B_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "Hardware\r\rEach channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate.  See the Datasheets available from the CALVOLOR website for further details.");
                        }
                    }
                    break;

                case "HighIO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_HighIO = Convert.ToBoolean(xmlNode.InnerText);
                            // HighIO shares the hardware panel with the mode flags but shows its
                            // own help text.
                            tn.Tag = new Panels(f.p2232D_Hardware_A, "High Current I/O's\r\rSetting this option will enable the high output drive level. The UART IO pins will drive out at 12mA instead of their normal 4mA.");
                        }
                        else
                        {
                            this.B_HighIO = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Hardware_B, "High Current I/O's\r\rSetting this option will enable the high output drive level. The UART IO pins will drive out at 12mA instead of their normal 4mA.");
                        }
                    }
                    break;

                case "Virtual_Com_Port":
                    {
                        // Driver leaves sit under Port_x/Driver, so the same grandparent test
                        // picks the port.
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_VCP = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        }
                        else
                        {
                            this.B_VCP = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Driver_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        }
                    }
                    break;

                case "D2XX_Direct":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            this.A_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        }
                        else
                        {
                            this.B_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                            tn.Tag = new Panels(f.p2232D_Driver_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Reads leaf values exactly as VerifyXML does, using the same grandparent test, but
        /// touches no UI. Container nodes and unknown names fall through the switch unchanged.
        /// Invalid boolean text throws just as it does in VerifyXML.
        /// </summary>
        void parse2232D(XmlNode xmlNode)
        {
            switch (xmlNode.Name)
                {
                case "UART":
                    {
                        // As in VerifyXML, a grandparent named anything other than Port_A sends
                        // the value to port B.
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_UART = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_UART = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "_245FIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "CPUFIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "OPTO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "HighIO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_HighIO = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_HighIO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "Virtual_Com_Port":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_VCP = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_VCP = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                case "D2XX_Direct":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                            this.A_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                        else
                            this.B_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
            }
         
        }

        /// <summary>
        /// Only rebinds the parent reference; it does not register this object on the new parent.
        /// loadFT2232D then shows whatever the new parent's FT2232D holds.
        /// </summary>
        void SetParent(FTDevice ft)
        {
            parent = ft;
        }

        /// <summary>
        /// Overwrites all fourteen flags with those of the template device's FT2232D. If the
        /// template has no FT2232D, nothing changes. Any exception, including ft itself being null,
        /// is swallowed, so the flags keep their previous values.
        /// </summary>
        void ApplyTemplate(FTDevice ft)
        {
            // Apply the loaded template over the Device.
            
            try
            {
                if (ft.FT2232D != null)
                {
                    // Writing the backing fields directly has the same effect as using the
                    // setters, because those setters only assign.
                    this.auart = ft.FT2232D.A_UART;
                    this.a245fifo = ft.FT2232D.A_245FIFO;
                    this.acpufifo = ft.FT2232D.A_CPUFIFO;
                    this.aopto = ft.FT2232D.A_OPTO;
                    this.ahighio = ft.FT2232D.A_HighIO;
                    this.portAVcpEnabled = ft.FT2232D.A_VCP;
                    this.portAD2xxEnabled = ft.FT2232D.A_D2XX;

                    this.buart = ft.FT2232D.B_UART;
                    this.b245fifo = ft.FT2232D.B_245FIFO;
                    this.portBCpuFifoEnabled = ft.FT2232D.B_CPUFIFO;
                    this.bopto = ft.FT2232D.B_OPTO;
                    this.bhighio = ft.FT2232D.B_HighIO;
                    this.portBVcpEnabled = ft.FT2232D.B_VCP;
                    this.portBD2xxEnabled = ft.FT2232D.B_D2XX;
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the flags, read through parent.FT2232D, onto the form's controls in order. An
        /// exception is swallowed, so a failure partway through leaves the remaining controls as
        /// they were. If several mode flags are true at once, what the form finally shows depends
        /// on how its radio buttons are grouped.
        /// </summary>
        void loadFT2232D(FTDIreprogrammer form)
        {
            try
            {
                form.rb_FT2232D_PortA_UART.Checked = parent.FT2232D.A_UART;
                form.rb_FT2232D_PortA_FIFO245.Checked = parent.FT2232D.A_245FIFO;
                form.rb_FT2232D_PortA_FIFOCPU.Checked = parent.FT2232D.A_CPUFIFO;
                form.rb_FT2232D_PortA_OPTO.Checked = parent.FT2232D.A_OPTO;
                // HighIO is shown with a check box, so it is set independently of the port's mode
                // radio buttons.
                form.chb_FT2232D_PortA_HighIO.Checked = parent.FT2232D.A_HighIO;
                form.rb_FT2232D_PortA_VCP.Checked = parent.FT2232D.A_VCP;
                form.rb_FT2232D_PortA_D2XX.Checked = parent.FT2232D.A_D2XX;

                form.rb_FT2232D_PortB_UART.Checked = parent.FT2232D.B_UART;
                form.rb_FT2232D_PortB_FIFO245.Checked = parent.FT2232D.B_245FIFO;
                form.rb_FT2232D_PortB_FIFOCPU.Checked = parent.FT2232D.B_CPUFIFO;
                form.rb_FT2232D_PortB_OPTO.Checked = parent.FT2232D.B_OPTO;
                form.chb_FT2232D_PortB_HighIO.Checked = parent.FT2232D.B_HighIO;
                form.rb_FT2232D_PortB_VCP.Checked = parent.FT2232D.B_VCP;
                form.rb_FT2232D_PortB_D2XX.Checked = parent.FT2232D.B_D2XX;

            }
            catch { }
        }

       


        /// <summary>
        /// These properties are plain pass-throughs with no validation. VerifyXML, parse2232D,
        /// ApplyTemplate and loadFT2232D all use these names rather than the fields.
        /// </summary>
        public bool A_UART
        {
            get { return auart; }
            set { auart = value; }
        }

        public bool A_245FIFO
        {
            get { return a245fifo; }
            set { a245fifo = value; }
        }

        public bool A_CPUFIFO
        {
            get { return acpufifo; }
            set { acpufifo = value; }
        }

        public bool A_OPTO
        {
            get { return aopto; }
            set { aopto = value; }
        }

        public bool A_HighIO
        {
            get { return ahighio; }
            set { ahighio = value; }
        }

        /// <summary>
        /// Port A's driver choice is backed by portAVcpEnabled and portAD2xxEnabled.
        /// </summary>
        public bool A_VCP
        {
            get { return portAVcpEnabled; }
            set { portAVcpEnabled = value; }
        }

        public bool A_D2XX
        {
            get { return portAD2xxEnabled; }
            set { portAD2xxEnabled = value; }
        }



        /// <summary>
        /// Port B's properties map onto the b and portB fields in the same way as port A's.
        /// </summary>
        public bool B_UART
        {
            get { return buart; }
            set { buart = value; }
        }

        public bool B_245FIFO
        {
            get { return b245fifo; }
            set { b245fifo = value; }
        }

        /// <summary>
        /// This is the one port B mode property whose backing field does not follow the short b
        /// naming.
        /// </summary>
        public bool B_CPUFIFO
        {
            get { return portBCpuFifoEnabled; }
            set { portBCpuFifoEnabled = value; }
        }

        public bool B_OPTO
        {
            get { return bopto; }
            set { bopto = value; }
        }

        public bool B_HighIO
        {
            get { return bhighio; }
            set { bhighio = value; }
        }

        public bool B_VCP
        {
            get { return portBVcpEnabled; }
            set { portBVcpEnabled = value; }
        }

        public bool B_D2XX
        {
            get { return portBD2xxEnabled; }
            set { portBD2xxEnabled = value; }
        }
    }
}
