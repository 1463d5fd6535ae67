/*
 * Holds one device's two-port configuration and moves it between a Hardware_Specific XML subtree,
 * a template device and the controls of an FTDIreprogrammer form. The constructor sets defaults
 * and plugs its private methods into delegate slots on the owning FTDevice. The parent then calls
 * back here to write XML (CreateXML), to read XML into fields while tagging tree nodes with help
 * panels (VerifyXML), to read XML with no UI (parse2232H), to copy from a template (ApplyTemplate)
 * and to fill the form (loadFT2232H). All of these share one set of private fields. The element
 * names CreateXML writes are the names both parsers switch on, so renaming an element means
 * changing all three methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace FT_Prog
{
    /// <summary>
    /// Plain settings holder: fields start at the constructor's defaults and are overwritten by
    /// whichever path runs later, whether a template copy, an XML parse or a property set from
    /// outside.
    /// </summary>
    public class FT2232H
    {
        //Device class variables
        protected bool dbus7;                                                   //Suspend DBUS7
        /// <summary>
        /// Integer adjustment written to XML as decimal text (3 becomes "3") and read back with
        /// Convert.ToInt32; no method in this class limits its range.
        /// </summary>
        protected int tprAdjustment;                                            //Adjustment to the rise and fall times of the USB signal lines
        /// <summary>
        /// Port A's four hardware mode flags are stored and serialized independently, one XML
        /// element each, so nothing here forces exactly one of them to be true.
        /// </summary>
        protected bool auart;                                                   //RS232 UART Mode
        protected bool a245fifo;                                                //245 FIFO Mode
        protected bool acpufifo;                                                //CPU FIFO Mode
        protected bool aopto;                                                   //Opto Isolate E2000 Mode
        /// <summary>
        /// Port A's driver choice is kept as two separate flags, written as the VirtualCOM and D2XX
        /// elements under Port_A/Driver.
        /// </summary>
        protected bool aVirtualComEnabled;                                      //Virtual COM Port Driver
        protected bool aD2xxEnabled;                                            //D2XX Direct Driver
        /// <summary>
        /// Port B mirrors port A field for field; the parsers send any port that is not named
        /// Port_A into these fields.
        /// </summary>
        protected bool buart;                                                   //RS232 UART Mode
        protected bool b245fifo;                                                //245 FIFO Mode
        protected bool bCpuFifoEnabled;                                         //CPU FIFO Mode
        protected bool bopto;                                                   //Opto Isolate E2000 Mode
        protected bool bVirtualComEnabled;                                      //Virtual COM Port Driver
        protected bool bD2xxEnabled;                                            //D2XX Direct Driver
        /// <summary>
        /// Pin group AL settings: slew and Schmitt flags plus a drive string; AH, BL and BH below
        /// follow the same three-field pattern.
        /// </summary>
        protected bool alslew;                                                  //Slow slew output
        protected bool alschmitt;                                               //Schmitt trigger input
        /// <summary>
        /// Drive strength is kept as display text such as "4mA" and copied verbatim into the Drive
        /// element and into the form's combo box, with no conversion to a number.
        /// </summary>
        protected string aldrive;                                               //Output drive current
        protected bool ahSlewEnabled;                                           //Slow slew output
        protected bool ahschmitt;                                               //Schmitt trigger input
        protected string ahdrive;                                               //Output drive current
        protected bool blslew;                                                  //Slow slew output
        protected bool blschmitt;                                               //Schmitt trigger input
        protected string bldrive;                                               //Output drive current
        protected bool bhSlewEnabled;                                           //Slow slew output
        protected bool bhschmitt;                                               //Schmitt trigger input
        protected string bhdrive;                                               //Output drive current
        /// <summary>
        /// Owning device whose delegate slots the constructor points at this object's methods;
        /// SetParent can replace it later.
        /// </summary>
        protected FTDevice parent;                                              //Parent class object

        /// <summary>
        /// Constructor, initialises a FT2232H object
        /// </summary>
        /// <param name="p">Parent class object</param>
        public FT2232H(FTDevice p)
        {
            // Stored first because every statement after the defaults writes into the parent.
            parent = p;

            // Defaults: both ports in UART mode with the Virtual COM driver, TPRDRV 0, and every
            // pin group fast slew, no Schmitt and "4mA"; these hold until a template, an XML file
            // or a property set replaces them.
            dbus7 = false;                                                      //DBUS7_NOT_SUSPENDED
            tprAdjustment = 0;                                                  //Typical rise/fall times of USB signal lines
            auart = true;                                                       //RS232 UART Mode
            a245fifo = false;                                                   //245 FIFO Mode
            acpufifo = false;                                                   //CPU FIFO Mode
            aopto = false;                                                      //Opto Isolate E2000 Mode
            aVirtualComEnabled = true;                                          //Virtual COM Port Driver
            aD2xxEnabled = false;                                               //D2XX Direct Driver
            buart = true;                                                       //RS232 UART Mode
            b245fifo = false;                                                   //245 FIFO Mode
            bCpuFifoEnabled = false;                                            //CPU FIFO Mode
            bopto = false;                                                      //Opto Isolate E2000 Mode
            bVirtualComEnabled = true;                                          //Virtual COM Port Driver
            bD2xxEnabled = false;                                               //D2XX Direct Driver
            alslew = false;                                                     //Fast slew output
            alschmitt = false;                                                  //Non Schmitt trigger input
            aldrive = "4mA";                                                    //Output drive current
            ahSlewEnabled = false;                                              //Fast slew output
            ahschmitt = false;                                                  //Non Schmitt trigger input
            ahdrive = "4mA";                                                    //Output drive current
            blslew = false;                                                     //Fast slew output
            blschmitt = false;                                                  //Non Schmitt trigger input
            bldrive = "4mA";                                                    //Output drive current
            bhSlewEnabled = false;                                              //Fast slew output
            bhschmitt = false;                                                  //Non Schmitt trigger input
            bhdrive = "4mA";                                                    //Output drive current

            //Overload the parent class virtual functions with the appropriate functions for the FT2232H
            parent.DeviceType = "FT2232H";
            // PID is kept as text, and DefaultPid is copied from it here so both start equal.
            parent.PID = "6010";
            parent.DefaultPid = parent.PID;

            // Marks the device as writable and erasable for the parent, and loads the XML schema
            // stored in the project resources under the device name.
            parent.ReadOnly = false;
            parent.Erasable = true;
            parent.XML_Schema = FT_Prog.Properties.Resources.FT2232H;

            // XML_Create routes the parent's XML writing to CreateXML, and XML_Parse routes
            // reading to VerifyXML, which handles one XML node and its TreeNode per call.
            parent.XML_Create = new FTDevice.CreateXML(this.CreateXML);
            parent.XML_Parse = new FTDevice.VerifyXML(this.VerifyXML);

            //Point the parent class to this child class for setting the hardware specific details
            parent.FT2232H = this;

            // Template application, re-parenting, tree-less node parsing and form loading are
            // routed here the same way, so the parent never needs to know this class's field
            // names.
            parent.Apply_Device_Template = new FTDevice.ApplyDeviceTemplate(this.ApplyTemplate);

            parent.Set_Parent = new FTDevice.SetParent(this.SetParent);

            // Strip_Device_XML goes to parse2232H, which sets fields only and never touches a
            // TreeNode or a form.
            parent.Strip_Device_XML = new FTDevice.StripDeviceXML(this.parse2232H);
            parent.Device_Specific_Load = new FTDevice.DeviceLoad(this.loadFT2232H);
        }

        /// <summary>
        /// Construct a device specific XML document in the appropriate format for the device
        /// </summary>
        /// <param name="xmldoc">XML doc object</param>
        /// <param name="xmlNode">XML node object</param>
        private void CreateXML(ref System.Xml.XmlDocument xmldoc, System.Xml.XmlNode xmlNode)
        {
            // Builds Hardware_Specific holding Suspend_DBUS7 and TPRDRV, then Port_A and Port_B,
            // each with Hardware (UART, _245FIFO, CPUFIFO, OPTO) and Driver (VirtualCOM, D2XX),
            // then IO_Pins with Group_AL, Group_AH, Group_BL and Group_BH, each holding SlowSlew,
            // Schmitt and Drive.
            System.Xml.XmlNode devSpec = xmldoc.CreateElement("Hardware_Specific");
            System.Xml.XmlNode portA;
            System.Xml.XmlNode portA_Hardware;
            System.Xml.XmlNode portA_Driver;
            System.Xml.XmlNode portB;
            System.Xml.XmlNode portB_Hardware;
            System.Xml.XmlNode portB_Driver;

            //Create the Suspend_DBUS7 node
            System.Xml.XmlNode suspDbus7 = xmldoc.CreateElement("Suspend_DBUS7");
            // bool.ToString gives "True" or "False"; ToLower turns that into "true" or "false",
            // which Convert.ToBoolean in both parsers reads back.
            suspDbus7.InnerText = DBus7.ToString().ToLower();

            //Create the tprdrv node
            System.Xml.XmlNode tprDrv = xmldoc.CreateElement("TPRDRV");
            // ToLower leaves an int's digits unchanged: TPRDrv 3 is written as "3" and -2 as "-2".
            tprDrv.InnerText = TPRDrv.ToString().ToLower();

            //Append the two nodes to the device specific node
            devSpec.AppendChild(suspDbus7);
            devSpec.AppendChild(tprDrv);

            // Both ports get children named Hardware and Driver, so the parsers can tell the ports
            // apart only by the names of ancestor elements.
            portA = xmldoc.CreateElement("Port_A");
            portA_Hardware = xmldoc.CreateElement("Hardware");
            portA_Driver = xmldoc.CreateElement("Driver");
            portB = xmldoc.CreateElement("Port_B");
            portB_Hardware = xmldoc.CreateElement("Hardware");
            portB_Driver = xmldoc.CreateElement("Driver");

            //Append the ports to the main xml doc
            xmlNode.AppendChild(devSpec);
            devSpec.AppendChild(portA);
            portA.AppendChild(portA_Hardware);
            portA.AppendChild(portA_Driver);

            devSpec.AppendChild(portB);
            portB.AppendChild(portB_Hardware);
            portB.AppendChild(portB_Driver);

            //** PORT A **//
            //Hardware
            System.Xml.XmlNode portA_UART = xmldoc.CreateElement("UART");
            // The leading underscore is needed because an XML element name cannot start with a
            // digit; the parsers match the same "_245FIFO" spelling.
            System.Xml.XmlNode portA_245FIFO = xmldoc.CreateElement("_245FIFO");
            System.Xml.XmlNode portA_CPUFIFO = xmldoc.CreateElement("CPUFIFO");
            System.Xml.XmlNode portA_OPTO = xmldoc.CreateElement("OPTO");

            // Each mode flag is written as stored: if two flags are true, both elements say
            // "true".
            portA_UART.InnerText = A_UART.ToString().ToLower();
            portA_245FIFO.InnerText = A_245FIFO.ToString().ToLower();
            portA_CPUFIFO.InnerText = A_CPUFIFO.ToString().ToLower();
            portA_OPTO.InnerText = A_OPTO.ToString().ToLower();

            portA_Hardware.AppendChild(portA_UART);
            portA_Hardware.AppendChild(portA_245FIFO);
            portA_Hardware.AppendChild(portA_CPUFIFO);
            portA_Hardware.AppendChild(portA_OPTO);

            //Driver
            System.Xml.XmlNode portA_VCP = xmldoc.CreateElement("VirtualCOM");
            System.Xml.XmlNode portA_D2XX = xmldoc.CreateElement("D2XX");

            // Port A's two driver flags are written side by side, so a file can record both or
            // neither as true.
            portA_VCP.InnerText = PortAVirtualCom.ToString().ToLower();
            portA_D2XX.InnerText = PortAD2xx.ToString().ToLower();

            portA_Driver.AppendChild(portA_VCP);
            portA_Driver.AppendChild(portA_D2XX);

            //** PORT B **//
            //Hardware
            System.Xml.XmlNode portB_UART = xmldoc.CreateElement("UART");
            // Port B's elements reuse port A's names exactly; only their Port_B ancestor tells
            // them apart on reading.
            System.Xml.XmlNode portB_245FIFO = xmldoc.CreateElement("_245FIFO");
            System.Xml.XmlNode portB_CPUFIFO = xmldoc.CreateElement("CPUFIFO");
            System.Xml.XmlNode portB_OPTO = xmldoc.CreateElement("OPTO");

            portB_UART.InnerText = B_UART.ToString().ToLower();
            portB_245FIFO.InnerText = B_245FIFO.ToString().ToLower();
            portB_CPUFIFO.InnerText = B_CPUFIFO.ToString().ToLower();
            portB_OPTO.InnerText = B_OPTO.ToString().ToLower();

            portB_Hardware.AppendChild(portB_UART);
            portB_Hardware.AppendChild(portB_245FIFO);
            portB_Hardware.AppendChild(portB_CPUFIFO);
            portB_Hardware.AppendChild(portB_OPTO);

            //Driver
            System.Xml.XmlNode portB_VCP = xmldoc.CreateElement("VirtualCOM");
            System.Xml.XmlNode portB_D2XX = xmldoc.CreateElement("D2XX");

            portB_VCP.InnerText = PortBVirtualCom.ToString().ToLower();
            portB_D2XX.InnerText = PortBD2xx.ToString().ToLower();

            portB_Driver.AppendChild(portB_VCP);
            portB_Driver.AppendChild(portB_D2XX);

            // IO_Pins is appended after Port_B, so it comes last among Hardware_Specific's five
            // children.
            System.Xml.XmlNode ioPins = xmldoc.CreateElement("IO_Pins");
            System.Xml.XmlNode pinAL = xmldoc.CreateElement("Group_AL");
            System.Xml.XmlNode pinAH = xmldoc.CreateElement("Group_AH");
            System.Xml.XmlNode pinBL = xmldoc.CreateElement("Group_BL");
            System.Xml.XmlNode pinBH = xmldoc.CreateElement("Group_BH");

            devSpec.AppendChild(ioPins);
            ioPins.AppendChild(pinAL);
            ioPins.AppendChild(pinAH);
            ioPins.AppendChild(pinBL);
            ioPins.AppendChild(pinBH);

            //**Port A AL**//
            System.Xml.XmlNode AL_Slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode AL_Schmitt = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode AL_Drive = xmldoc.CreateElement("Drive");
            AL_Slew.InnerText = this.AL_Slew.ToString().ToLower();
            AL_Schmitt.InnerText = this.AL_Schmitt.ToString().ToLower();
            // Drive text is written unchanged, so "8mA" in the field becomes "8mA" in the element.
            AL_Drive.InnerText = this.AL_Drive;

            pinAL.AppendChild(AL_Slew);
            pinAL.AppendChild(AL_Schmitt);
            pinAL.AppendChild(AL_Drive);

            //**Port A AH**//
            System.Xml.XmlNode AH_Slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode AH_Schmitt = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode AH_Drive = xmldoc.CreateElement("Drive");
            AH_Slew.InnerText = this.AH_Slew.ToString().ToLower();
            AH_Schmitt.InnerText = this.AH_Schmitt.ToString().ToLower();
            AH_Drive.InnerText = this.AH_Drive;

            pinAH.AppendChild(AH_Slew);
            pinAH.AppendChild(AH_Schmitt);
            pinAH.AppendChild(AH_Drive);

            //**Port B BL**//
            System.Xml.XmlNode BL_Slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode BL_Schmitt = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode BL_Drive = xmldoc.CreateElement("Drive");
            BL_Slew.InnerText = this.BL_Slew.ToString().ToLower();
            BL_Schmitt.InnerText = this.BL_Schmitt.ToString().ToLower();
            BL_Drive.InnerText = this.BL_Drive;

            pinBL.AppendChild(BL_Slew);
            pinBL.AppendChild(BL_Schmitt);
            pinBL.AppendChild(BL_Drive);

            //**Port B BH**//
            System.Xml.XmlNode BH_Slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode BH_Schmitt = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode BH_Drive = xmldoc.CreateElement("Drive");
            BH_Slew.InnerText = this.BH_Slew.ToString().ToLower();
            BH_Schmitt.InnerText = this.BH_Schmitt.ToString().ToLower();
            BH_Drive.InnerText = this.BH_Drive;

            pinBH.AppendChild(BH_Slew);
            pinBH.AppendChild(BH_Schmitt);
            pinBH.AppendChild(BH_Drive);
        }

        /// <summary>
        /// Copies every setting from the template's FT2232H object into this object's fields,
        /// reading through the template's properties; the empty catch means a null _template, which
        /// throws on its first access, is silently ignored.
        /// </summary>
        private void ApplyTemplate(FTDevice _template)
        {
            try
            {
                // A template with no FT2232H object changes nothing here, so every field keeps its
                // current value.
                if (_template.FT2232H != null)
                {
                    dbus7 = _template.FT2232H.DBus7;
                    // TPRDrv is copied without any range check, like every other value in this
                    // block.
                    tprAdjustment = _template.FT2232H.TPRDrv;
                    auart = _template.FT2232H.A_UART;
                    a245fifo = _template.FT2232H.A_245FIFO;
                    acpufifo = _template.FT2232H.A_CPUFIFO;
                    aopto = _template.FT2232H.A_OPTO;
                    aVirtualComEnabled = _template.FT2232H.PortAVirtualCom;
                    aD2xxEnabled = _template.FT2232H.PortAD2xx;
                    buart = _template.FT2232H.B_UART;
                    b245fifo = _template.FT2232H.B_245FIFO;
                    bCpuFifoEnabled = _template.FT2232H.B_CPUFIFO;
                    bopto = _template.FT2232H.B_OPTO;
                    bVirtualComEnabled = _template.FT2232H.PortBVirtualCom;
                    bD2xxEnabled = _template.FT2232H.PortBD2xx;
                    alslew = _template.FT2232H.AL_Slew;
                    alschmitt = _template.FT2232H.AL_Schmitt;
                    aldrive = _template.FT2232H.AL_Drive;
                    ahSlewEnabled = _template.FT2232H.AH_Slew;
                    ahschmitt = _template.FT2232H.AH_Schmitt;
                    ahdrive = _template.FT2232H.AH_Drive;
                    blslew = _template.FT2232H.BL_Slew;
                    blschmitt = _template.FT2232H.BL_Schmitt;
                    bldrive = _template.FT2232H.BL_Drive;
                    bhSlewEnabled = _template.FT2232H.BH_Slew;
                    bhschmitt = _template.FT2232H.BH_Schmitt;
                    bhdrive = _template.FT2232H.BH_Drive;
                }
            }
            catch { }
        }

        /// <summary>
        /// Pushes the current settings into the form's FT2232H controls, reading them through
        /// parent.FT2232H, which the constructor set to this object. Controls are set in the order
        /// shown, and the empty catch stops at the first assignment that throws, leaving every
        /// later control as it was.
        /// </summary>
        private void loadFT2232H(FTDIreprogrammer form)
        {
            try
            {
                form.chb_FT2232H_BusSuspend.Checked = parent.FT2232H.DBus7;
                // NumericUpDown.Value throws ArgumentOutOfRangeException when TPRDrv is outside
                // the control's Minimum..Maximum, which a template's schema keeps it within. The
                // catch below then skips every control after this one.
                form.nud_FT2232H_TPRDRV.Value = parent.FT2232H.TPRDrv;
                // Each radio button receives its flag directly; with the usual WinForms
                // auto-check, setting one true clears its siblings in the same container, so if
                // two flags are true the later assignment is the one shown.
                form.rb_FT2232H_PortA_UART.Checked = parent.FT2232H.A_UART;
                form.rb_FT2232H_PortA_FIFO245.Checked = parent.FT2232H.A_245FIFO;
                form.rb_FT2232H_PortA_FIFOCPU.Checked = parent.FT2232H.A_CPUFIFO;
                form.rb_FT2232H_PortA_OPTO.Checked = parent.FT2232H.A_OPTO;
                // The driver radio buttons follow the same rule: if both driver flags are true,
                // the D2XX assignment comes last.
                form.rb_FT2232H_PortA_VCP.Checked = parent.FT2232H.PortAVirtualCom;
                form.rb_FT2232H_PortA_D2XX.Checked = parent.FT2232H.PortAD2xx;
                form.rb_FT2232H_PortB_UART.Checked = parent.FT2232H.B_UART;
                form.rb_FT2232H_PortB_FIFO245.Checked = parent.FT2232H.B_245FIFO;
                form.rb_FT2232H_PortB_FIFOCPU.Checked = parent.FT2232H.B_CPUFIFO;
                form.rb_FT2232H_PortB_OPTO.Checked = parent.FT2232H.B_OPTO;
                form.rb_FT2232H_PortB_VCP.Checked = parent.FT2232H.PortBVirtualCom;
                form.rb_FT2232H_PortB_D2XX.Checked = parent.FT2232H.PortBD2xx;

                // The pin groups map in order AL, AH, BL, BH onto the form's PortA, PortB, PortC
                // and PortD controls.
                form.chb_FT2232H_PortA_Slew.Checked = parent.FT2232H.AL_Slew;
                form.chb_FT2232H_PortA_Schmitt.Checked = parent.FT2232H.AL_Schmitt;
                // SelectedItem is given the stored string, so the combo box's items must contain
                // the same text, for example "4mA", for the value to show.
                form.cb_FT2232H_PortA_Drive.SelectedItem = parent.FT2232H.AL_Drive;

                form.chb_FT2232H_PortB_Slew.Checked = parent.FT2232H.AH_Slew;
                form.chb_FT2232H_PortB_Schmitt.Checked = parent.FT2232H.AH_Schmitt;
                form.cb_FT2232H_PortB_Drive.SelectedItem = parent.FT2232H.AH_Drive;

                form.chb_FT2232H_PortC_Slew.Checked = parent.FT2232H.BL_Slew;
                form.chb_FT2232H_PortC_Schmitt.Checked = parent.FT2232H.BL_Schmitt;
                form.cb_FT2232H_PortC_Drive.SelectedItem = parent.FT2232H.BL_Drive;

                form.chb_FT2232H_PortD_Slew.Checked = parent.FT2232H.BH_Slew;
                form.chb_FT2232H_PortD_Schmitt.Checked = parent.FT2232H.BH_Schmitt;
                form.cb_FT2232H_PortD_Drive.SelectedItem = parent.FT2232H.BH_Drive;
            }
            catch { }
        }

        /// <summary>
        /// Verify the device specific XML entries in ths file, and process them as the
        /// FT2232H device class variables
        /// </summary>
        /// <param name="xmlNode">XML node object</param>
        /// <param name="tn">TreeNode object</param>
        /// <param name="f">FTDIreprogrammer object</param>
        private void VerifyXML(System.Xml.XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            //Look for the searchterm, then add a TreeView panel appropriately
            switch (xmlNode.Name)
            {
                // Handles one node per call: value elements update a property from InnerText, and
                // every handled name sets tn.Tag to a Panels pairing a form panel with help text.
                // A name with no case falls through the switch and leaves tn.Tag unchanged.
                // Hardware_Specific itself only gets the general p2232H panel.
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.p2232H, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                        "COM Port or D2XX Direct option.");
                    break;

                case "Suspend_DBUS7":
                    // Convert.ToBoolean accepts "true" or "false" in any case and throws
                    // FormatException on other text; nothing here catches it, so the exception
                    // reaches the caller before tn.Tag is set.
                    DBus7 = Convert.ToBoolean(xmlNode.InnerText);
                    tn.Tag = new Panels(f.p2232H, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                        "COM Port or D2XX Direct option.");
                    break;

                case "TPRDRV":
                    // Convert.ToInt32 throws on text such as "3.5" or an empty string; a parsed
                    // value is stored without a range check.
                    TPRDrv = Convert.ToInt32(xmlNode.InnerText);
                    tn.Tag = new Panels(f.p2232H, "TPRDRV" + "\r\r" +
                        "This function allows for fine tuning modification to the rise and fall times of the USB signal lines." +
                        "  The rise and fall times of the USB signals can be system dependant.  This function allows some minor change of these times without the need to modify any hardware." +
                        "  Please refer to the device data sheet for further information.");
                    break;

                case "Port_A":
                    // Port containers get a null panel, so only their help text is attached.
                    tn.Tag = new Panels(null, "Port A" + "\r\r" + "This device has 2 independently configurable ports available.  Expand for options.");
                    break;

                case "Port_B":
                    tn.Tag = new Panels(null, "Port B" + "\r\r" + "This device has 2 independently configurable ports available.  Expand for options.");
                    break;

                case "Hardware":
                    // Hardware and Driver sit directly under a port, so the parent's name decides;
                    // any parent other than Port_A is treated as port B.
                    if (xmlNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.p2232H_Hardware_A, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    else tn.Tag = new Panels(f.p2232H_Hardware_B, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    break;

                case "Driver":
                    if (xmlNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.p2232H_Driver_A, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                        "COM Port or D2XX Direct option.");
                    else tn.Tag = new Panels(f.p2232H_Driver_B, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                        "COM Port or D2XX Direct option.");
                    break;

                //Port A / Port B
                case "UART":
                    // Mode elements sit two levels below the port (Port_A/Hardware/UART), so the
                    // grandparent's name picks the port; any other grandparent name falls to port
                    // B.
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_UART = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_A, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    else
                    {
                        B_UART = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_B, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    break;
                // Same grandparent rule and the same hardware panel and help text as UART.
                case "_245FIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_A, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    else
                    {
                        B_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_B, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    break;
                // CPUFIFO follows the same rule; setting it does not clear the other mode flags.
                case "CPUFIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_A, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    else
                    {
                        B_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_B, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    break;
                // OPTO follows the same rule as the other three mode flags.
                case "OPTO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_A, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    else
                    {
                        B_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Hardware_B, "Hardware" + "\r\r" + "Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "  See the Datasheets available from the FTDI website for further details.");
                    }
                    break;
                case "VirtualCOM":
                    // VirtualCOM and D2XX sit under Port_x/Driver, so the grandparent again picks
                    // the port and the driver panel for that port.
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        PortAVirtualCom = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Driver_A, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                            "COM Port or D2XX Direct option.");
                    }
                    else
                    {
                        PortBVirtualCom = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Driver_B, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                            "COM Port or D2XX Direct option.");
                    }
                    break;
                case "D2XX":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        PortAD2xx = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Driver_A, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                            "COM Port or D2XX Direct option.");
                    }
                    else
                    {
                        PortBD2xx = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_Driver_B, "Virtual COM Port / D2XX" + "\r\r" + "The driver that is installed and used by each channel can be set by selecting Virtual " +
                           "COM Port or D2XX Direct option.");
                    }
                    break;

                //IO Pins
                case "IO_Pins":
                    // IO_Pins gets a null panel; each Group_ node below points at its own IO
                    // panel.
                    tn.Tag = new Panels(null, "IO Pins" + "\r\r" + "The device has 2 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                    //Group_AL - AL
                case "Group_AL":
                    // The four group cases differ only in the panel: each group node points at its
                    // own IO panel on the form while sharing one help text.
                    tn.Tag = new Panels(f.p2232H_IO_AL, "IO Pins" + "\r\r" + "The device has 2 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                case "Group_AH":
                    tn.Tag = new Panels(f.p2232H_IO_AH, "IO Pins" + "\r\r" + "The device has 2 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                case "Group_BL":
                    tn.Tag = new Panels(f.p2232H_IO_BL, "IO Pins" + "\r\r" + "The device has 2 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                case "Group_BH":
                    tn.Tag = new Panels(f.p2232H_IO_BH, "IO Pins" + "\r\r" + "The device has 2 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                case "SlowSlew":
                    // Pin settings sit directly under their group, so the parent's name picks it;
                    // any parent that is not Group_AL, Group_AH or Group_BL, including an
                    // unexpected name, is stored as BH.
                    if (xmlNode.ParentNode.Name == "Group_AL")
                    {
                        AL_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_AL, "Slow Slew" + "\r\r" + "The slow slew function can be selected for slower output driver.");
                    }
                    else if (xmlNode.ParentNode.Name == "Group_AH")
                    {
                        AH_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_AH, "Slow Slew" + "\r\r" + "The slow slew function can be selected for slower output driver.");
                    }
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                    {
                        BL_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_BL, "Slow Slew" + "\r\r" + "The slow slew function can be selected for slower output driver.");
                    }

                    else
                    {
                        BH_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_BH, "Slow Slew" + "\r\r" + "The slow slew function can be selected for slower output driver.");
                    }

                    break;
                case "Schmitt":
                    // Schmitt uses the same parent-name rule and BH fallback as SlowSlew.
                    if (xmlNode.ParentNode.Name == "Group_AL")
                    {
                        AL_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_AL, "Schmitt Input" + "\r\r" + "Used to implement Schmitt trigger function to input pins.");
                    }
                    else if (xmlNode.ParentNode.Name == "Group_AH")
                    {
                        AH_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_AH, "Schmitt Input" + "\r\r" + "Used to implement Schmitt trigger function to input pins.");
                    }
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                    {
                        BL_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_BL, "Schmitt Input" + "\r\r" + "Used to implement Schmitt trigger function to input pins.");
                    }
                    else
                    {
                        BH_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p2232H_IO_BH, "Schmitt Input" + "\r\r" + "Used to implement Schmitt trigger function to input pins.");
                    }
                    break;
                case "Drive":
                    if (xmlNode.ParentNode.Name == "Group_AL")
                    {
                        // Drive text is stored exactly as found, such as "12mA", without checking
                        // it against the values listed in the help text.
                        AL_Drive = xmlNode.InnerText;
                        tn.Tag = new Panels(f.p2232H_IO_AL, "Drive Current" + "\r\r" + "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                    }

                    else if (xmlNode.ParentNode.Name == "Group_AH")
                    {
                        AH_Drive = xmlNode.InnerText;
                        tn.Tag = new Panels(f.p2232H_IO_AH, "Drive Current" + "\r\r" + "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                    }
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                    {
                        BL_Drive = xmlNode.InnerText;
                        tn.Tag = new Panels(f.p2232H_IO_BL, "Drive Current" + "\r\r" + "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                    }

                    else
                    {
                        BH_Drive = xmlNode.InnerText;
                        tn.Tag = new Panels(f.p2232H_IO_BH, "Drive Current" + "\r\r" + "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                    }
                    break;


            }

        }

        /// <summary>
        /// Applies the same value handling as VerifyXML without touching a tree node or form.
        /// Container names such as Hardware_Specific, Port_A and IO_Pins have no case and are
        /// ignored. Conversion exceptions from malformed text propagate to the caller as in
        /// VerifyXML.
        /// </summary>
        private void parse2232H(System.Xml.XmlNode xmlNode)
        {
            //Look for the searchterm, then store its value
            switch (xmlNode.Name)
            {
                //FT2232H Specific
                case "Suspend_DBUS7":
                    // Suspend_DBUS7 and TPRDRV sit directly under Hardware_Specific, so no
                    // ancestor check is needed.
                    DBus7 = Convert.ToBoolean(xmlNode.InnerText);
                    break;

                case "TPRDRV":
                    TPRDrv = Convert.ToInt32(xmlNode.InnerText);
                    break;

                //Port A / Port B
                case "UART":
                    // Same ancestor rules as VerifyXML: the grandparent picks the port for mode
                    // and driver elements, and anything other than Port_A goes to port B.
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_UART = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        B_UART = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "_245FIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        B_245FIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "CPUFIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        B_CPUFIFO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "OPTO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        A_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        B_OPTO = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "VirtualCOM":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        PortAVirtualCom = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        PortBVirtualCom = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "D2XX":                    
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                    {
                        PortAD2xx = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        PortBD2xx = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;

                    //IO Pins
                case "SlowSlew":
                    // The parent picks the pin group, and group BH is the fallback for any other
                    // parent name.
                    if (xmlNode.ParentNode.Name == "Group_AL")
                        AL_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_AH")
                        AH_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                        BL_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else
                        BH_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Schmitt":
                    if (xmlNode.ParentNode.Name == "Group_AL")
                        AL_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_AH")
                        AH_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                        BL_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else
                        BH_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Drive":
                    if (xmlNode.ParentNode.Name == "Group_AL")
                        AL_Drive = xmlNode.InnerText;
                    else if (xmlNode.ParentNode.Name == "Group_AH")
                        AH_Drive = xmlNode.InnerText;
                    else if (xmlNode.ParentNode.Name == "Group_BL")
                        BL_Drive = xmlNode.InnerText;
                    else
                        BH_Drive = xmlNode.InnerText;
                    break;  
            }

        }

        /// <summary>
        /// Only repoints this object's parent; it does not set the new parent's FT2232H, so
        /// loadFT2232H, which reads parent.FT2232H, afterwards reads whatever that parent holds.
        /// </summary>
        private void SetParent(FTDevice ft)
        {
            parent = ft;
        }

        //Access methods for the FT2232H variables
        public bool DBus7
        {
            // Every property below is a plain pass-through with no validation; the parsers,
            // ApplyTemplate, CreateXML and loadFT2232H all go through them, so a check added here
            // applies on every path.
            get { return dbus7; }
            set { dbus7 = value; }
        }

        /// <summary>
        /// Any int is accepted, including negatives; CreateXML writes it back as decimal text.
        /// </summary>
        public int TPRDrv
        {
            get { return tprAdjustment; }
            set { tprAdjustment = value; }
        }

        /// <summary>
        /// Setting one mode flag leaves the other three as they are.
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

        public bool PortAVirtualCom
        {
            get { return aVirtualComEnabled; }
            set { aVirtualComEnabled = value; }
        }

        public bool PortAD2xx
        {
            get { return aD2xxEnabled; }
            set { aD2xxEnabled = value; }
        }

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

        public bool B_CPUFIFO
        {
            get { return bCpuFifoEnabled; }
            set { bCpuFifoEnabled = value; }
        }

        public bool B_OPTO
        {
            get { return bopto; }
            set { bopto = value; }
        }

        public bool PortBVirtualCom
        {
            get { return bVirtualComEnabled; }
            set { bVirtualComEnabled = value; }
        }

        public bool PortBD2xx
        {
            get { return bD2xxEnabled; }
            set { bD2xxEnabled = value; }
        }

        public bool AL_Slew
        {
            get { return alslew; }
            set { alslew = value; }
        }

        public bool AH_Slew
        {
            get { return ahSlewEnabled; }
            set { ahSlewEnabled = value; }
        }

        public bool AL_Schmitt
        {
            get { return alschmitt; }
            set { alschmitt = value; }
        }

        public bool AH_Schmitt
        {
            get { return ahschmitt; }
            set { ahschmitt = value; }
        }

        /// <summary>
        /// Accepts any string; CreateXML writes it and loadFT2232H selects it in the combo box as
        /// is.
        /// </summary>
        public string AL_Drive
        {
            get { return aldrive; }
            set { aldrive = value; }
        }

        public string AH_Drive
        {
            get { return ahdrive; }
            set { ahdrive = value; }
        }

        public bool BL_Slew
        {
            get { return blslew; }
            set { blslew = value; }
        }

        public bool BH_Slew
        {
            get { return bhSlewEnabled; }
            set { bhSlewEnabled = value; }
        }

        public bool BL_Schmitt
        {
            get { return blschmitt; }
            set { blschmitt = value; }
        }

        public bool BH_Schmitt
        {
            get { return bhschmitt; }
            set { bhschmitt = value; }
        }

        public string BL_Drive
        {
            get { return bldrive; }
            set { bldrive = value; }
        }

        public string BH_Drive
        {
            get { return bhdrive; }
            set { bhdrive = value; }
        }
    }
}
