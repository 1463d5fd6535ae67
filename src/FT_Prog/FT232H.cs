/*
 * Holds the editable settings of one FT232H device record and moves them between an XML document,
 * a tree of nodes and the form's controls. The constructor sets defaults, fills the CBUS option
 * table and registers CreateXML, VerifyXML, parse232H, ApplyTemplate, SetParent and loadFT232H as
 * delegates on the parent FTDevice, so the parent's code decides when they run. CreateXML writes
 * the private fields under a Hardware_Specific element, and VerifyXML and parse232H read the same
 * element names back into those fields, with VerifyXML also tagging each tree node. ApplyTemplate
 * copies values from another device's FT232H, and loadFT232H pushes the values reached through
 * parent.FT232H into the form. All state lives in the private fields behind the pass-through
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace FT_Prog
{
    public class FT232H
    {
        /// <summary>
        /// Mode and driver flags. The constructor sets uart and vcp true and the others false,
        /// except ft1248, which is never assigned there and so starts at the bool default of false.
        /// In XML each flag is text "true" or "false".
        /// </summary>
        bool vcp, d2xx, uart, fifo245, fifocpu, opto, ft1248, ft1248cpol, ft1248bord, ft1248fctrl, suspendacbus7;
        /// <summary>
        /// Drive strengths are display text such as "4mA". c0 to c9 hold one CBUS option per pin as
        /// its text, not its index. The default "Tristate" is also the Text of index 0 in
        /// CBUS_232H.
        /// </summary>
        string a_drive, c_drive, c0, c1, c2, c3, c4, c5, c6, c7, c8, c9;
        /// <summary>
        /// Slow slew and Schmitt flags for the two pin groups. The a_ fields pair with GroupAD in
        /// the XML and the c_ fields with GroupAC.
        /// </summary>
        bool a_slew, a_schmitt, c_slew, c_schmitt;
        /// <summary>
        /// Index-to-text table for CBUS options, searched by SearchTitleCBUS and SearchIndexCBUS.
        /// The list is public and mutable, so entries added later also take part in the searches,
        /// and the first match wins.
        /// </summary>
        public List<CBUS232H> CBUS_232H = new List<CBUS232H>(); 
        /// <summary>
        /// Device whose delegate slots this instance fills. loadFT232H reads its values through
        /// parent.FT232H, so the instance it shows depends on what that property points at.
        /// </summary>
        FTDevice parent;
        /// <summary>
        /// p must not be null, because the assignments to parent below dereference it. The defaults
        /// set here are what CreateXML writes if nothing has been loaded.
        /// </summary>
        public FT232H(FTDevice p)
        {
            parent = p;

            vcp = true;
            d2xx = false;
            uart = true;
            fifo245 = false;
            fifocpu = false;
            opto = false;
            ft1248cpol = false;
            ft1248bord = false;
            ft1248fctrl = false;
            suspendacbus7 = false;
            a_drive = "4mA";
            a_slew = false;
            a_schmitt = false;
            c_drive = "4mA";
            c_slew = false;
            c_schmitt = false;
            c0 = "Tristate";
            c1 = "Tristate";
            c2 = "Tristate";
            c3 = "Tristate";
            c4 = "Tristate";
            c5 = "Tristate";
            c6 = "Tristate";
            c7 = "Tristate";
            c8 = "Tristate";
            c9 = "Tristate";

            // Thirteen entries with indexes 0 to 12, each equal to its list position. The searches
            // compare the Index and Text fields, not positions, so reordering the list would not
            // change their results.
            CBUS_232H.Add(new CBUS232H(0, "Tristate"));
            CBUS_232H.Add(new CBUS232H(1, "RXLED"));
            CBUS_232H.Add(new CBUS232H(2, "TXLED"));
            CBUS_232H.Add(new CBUS232H(3, "TX&RXLED"));
            CBUS_232H.Add(new CBUS232H(4, "PWRENn"));
            CBUS_232H.Add(new CBUS232H(5, "SLEEP"));
            CBUS_232H.Add(new CBUS232H(6, "Drive 0"));
            CBUS_232H.Add(new CBUS232H(7, "Drive 1"));
            CBUS_232H.Add(new CBUS232H(8, "I/O Mode"));
            CBUS_232H.Add(new CBUS232H(9, "TXDEN"));
            CBUS_232H.Add(new CBUS232H(10, "CLK30MHz"));
            CBUS_232H.Add(new CBUS232H(11, "CLK15MHz"));
            CBUS_232H.Add(new CBUS232H(12, "CLK7.5MHz"));


            // DefaultPid is copied only after PID is set, so both end up as "6014".
            parent.DeviceType = "FT232H";
            parent.PID = "6014";
            parent.DefaultPid = parent.PID;
            parent.ReadOnly = false;
            parent.Erasable = true;
            parent.XML_Schema = FT_Prog.Properties.Resources.FT232H;
            // Registering the callbacks and setting parent.FT232H to this instance lets the parent
            // call back into this class. loadFT232H relies on parent.FT232H to find the values to
            // show.
            parent.XML_Create = new FTDevice.CreateXML(CreateXML);
            parent.XML_Parse = new FTDevice.VerifyXML(VerifyXML);
            parent.Set_Parent = new FTDevice.SetParent(SetParent);
            parent.FT232H = this;
            parent.Apply_Device_Template = new FTDevice.ApplyDeviceTemplate(ApplyTemplate);
            parent.Strip_Device_XML = new FTDevice.StripDeviceXML(parse232H);
            parent.Device_Specific_Load = new FTDevice.DeviceLoad(loadFT232H);
        }
        /// <summary>
        /// Scans CBUS_232H in order and returns the Index of the first entry whose Text equals
        /// title. The == comparison is exact and case-sensitive: "TXLED" gives 2, but "txled" finds
        /// nothing.
        /// </summary>
        public int SearchTitleCBUS(string title)
        {
            for (int i = 0; i < CBUS_232H.Count; i++)
            {
                CBUS232H cb = CBUS_232H[i];
                if (cb.Text == title)
                    return CBUS_232H[i].Index;
            }
            // With no match the result is 0, the Tristate index, so an unknown title maps the same
            // way as "Tristate".
            return 0;
        }
        /// <summary>
        /// Reverse lookup from index to text, again returning the first match: 10 gives "CLK30MHz".
        /// </summary>
        public string SearchIndexCBUS(int index)
        {
            for (int i = 0; i < CBUS_232H.Count; i++)
            {
                CBUS232H cb = CBUS_232H[i];
                if (cb.Index == index)
                    return CBUS_232H[i].Text;
            }
            // An index outside the table, such as 13 or -1, yields "Tristate". This mirrors the
            // fallback of SearchTitleCBUS, so unknown values from either direction end up on the
            // index 0 entry.
            return "Tristate";
        }
        /// <summary>
        /// Appends the device subtree under xmlNode, in this order: Suspend_ACBus7, Port_A
        /// (Hardware, Driver), FT1248_Settings, IO_Controls and IO_Pins. The element names must
        /// match the case labels in VerifyXML and parse232H, because those methods map values back
        /// by element name alone. Booleans pass through ToString().ToLower(), so true is written as
        /// "true", which Convert.ToBoolean reads back.
        /// </summary>
        void CreateXML(ref XmlDocument xmldoc, XmlNode xmlNode)
        {
            XmlNode devSpec = xmldoc.CreateElement("Hardware_Specific");
            xmlNode.AppendChild(devSpec);
            XmlNode suspAcbus7 = xmldoc.CreateElement("Suspend_ACBus7");
            // bool.ToString gives "True" or "False", and ToLower turns that into "true" or
            // "false". Every boolean element below uses the same form.
            suspAcbus7.InnerText = this.Suspend_ACBus7.ToString().ToLower();
            devSpec.AppendChild(suspAcbus7);

            // Port A Settings
            XmlNode portA = xmldoc.CreateElement("Port_A");
            XmlNode portA_Hardware;
            // Nodes are created first and attached later. Document order comes only from the
            // AppendChild calls, so Hardware precedes Driver under Port_A even though Driver is
            // created first.
            XmlNode portA_Driver = xmldoc.CreateElement("Driver");
            XmlNode portA_VCP = xmldoc.CreateElement("VCP");
            XmlNode portA_D2XX = xmldoc.CreateElement("D2XX");
            portA_VCP.InnerText = this.VCP.ToString().ToLower();
            portA_D2XX.InnerText = this.D2XX.ToString().ToLower();

            portA_Hardware = xmldoc.CreateElement("Hardware");
            XmlNode portA_UART = xmldoc.CreateElement("UART");
            XmlNode portA_245FIFO = xmldoc.CreateElement("_245FIFO");
            XmlNode portA_CPUFIFO = xmldoc.CreateElement("CPUFIFO");
            XmlNode portA_OPTO = xmldoc.CreateElement("OPTO");
            XmlNode portA_FT1248 = xmldoc.CreateElement("FT1248");
            portA_UART.InnerText = this.UART.ToString().ToLower();
            portA_245FIFO.InnerText = this.FIFO245.ToString().ToLower();
            portA_CPUFIFO.InnerText = this.FIFOCPU.ToString().ToLower();
            portA_OPTO.InnerText = this.OPTO.ToString().ToLower();
            portA_FT1248.InnerText = this.FT1248.ToString().ToLower();

            // Port_A is attached to devSpec before its children are filled. Appending children to
            // a node that is already in the tree is fine, because the same node objects are
            // modified in place.
            devSpec.AppendChild(portA);
            portA.AppendChild(portA_Hardware);
            portA.AppendChild(portA_Driver);

            portA_Hardware.AppendChild(portA_UART);
            portA_Hardware.AppendChild(portA_245FIFO);
            portA_Hardware.AppendChild(portA_CPUFIFO);
            portA_Hardware.AppendChild(portA_OPTO);
            portA_Hardware.AppendChild(portA_FT1248);

            // D2XX is appended before VCP, so it comes first in the output. The readers match by
            // name, so this order does not affect loading.
            portA_Driver.AppendChild(portA_D2XX);
            portA_Driver.AppendChild(portA_VCP);

            //FT1248 settings
            XmlNode ft1248Settings = xmldoc.CreateElement("FT1248_Settings");
            // The FT1248 options go in a sibling of Port_A rather than inside it. The readers key
            // on Clock_Polarity, Bit_Order and Flow_Control whatever their parent is.
            XmlNode clockPolarity = xmldoc.CreateElement("Clock_Polarity");
            XmlNode bitOrder = xmldoc.CreateElement("Bit_Order");
            XmlNode flowControl = xmldoc.CreateElement("Flow_Control");
            clockPolarity.InnerText = this.FT1248_ClockPolarity.ToString().ToLower();
            bitOrder.InnerText = this.FT1248_BORD.ToString().ToLower();
            flowControl.InnerText = this.FT1248_FlowCtrl.ToString().ToLower();

            devSpec.AppendChild(ft1248Settings);
            ft1248Settings.AppendChild(clockPolarity);
            ft1248Settings.AppendChild(bitOrder);
            ft1248Settings.AppendChild(flowControl);

            //IO CONTROLS
            XmlNode ioControls = xmldoc.CreateElement("IO_Controls");
            XmlNode ioC0 = xmldoc.CreateElement("C0");
            XmlNode ioC1 = xmldoc.CreateElement("C1");
            XmlNode ioC2 = xmldoc.CreateElement("C2");
            XmlNode ioC3 = xmldoc.CreateElement("C3");
            XmlNode ioC4 = xmldoc.CreateElement("C4");
            XmlNode ioC5 = xmldoc.CreateElement("C5");
            XmlNode ioC6 = xmldoc.CreateElement("C6");
            XmlNode ioC7 = xmldoc.CreateElement("C7");
            XmlNode ioC8 = xmldoc.CreateElement("C8");
            XmlNode ioC9 = xmldoc.CreateElement("C9");

            // Pin texts are written exactly as stored, with no case change. Setting InnerText
            // makes a text node, so an option such as "TX&RXLED" has its & escaped when the
            // document is saved.
            ioC0.InnerText = C0;
            ioC1.InnerText = C1;
            ioC2.InnerText = C2;
            ioC3.InnerText = C3;
            ioC4.InnerText = C4;
            ioC5.InnerText = C5;
            ioC6.InnerText = C6;
            ioC7.InnerText = C7;
            ioC8.InnerText = C8;
            ioC9.InnerText = C9;

            devSpec.AppendChild(ioControls);

            ioControls.AppendChild(ioC0);
            ioControls.AppendChild(ioC1);
            ioControls.AppendChild(ioC2);
            ioControls.AppendChild(ioC3);
            ioControls.AppendChild(ioC4);
            ioControls.AppendChild(ioC5);
            ioControls.AppendChild(ioC6);
            ioControls.AppendChild(ioC7);
            ioControls.AppendChild(ioC8);
            ioControls.AppendChild(ioC9);

            //IO pins
            XmlNode ioPins = xmldoc.CreateElement("IO_Pins");
            // Both groups use the same three child names: SlowSlew, Schmitt and Drive. Only the
            // parent name, GroupAD or GroupAC, tells them apart, which is why both readers check
            // ParentNode.Name.
            XmlNode groupAD = xmldoc.CreateElement("GroupAD");
            XmlNode groupAC = xmldoc.CreateElement("GroupAC");
            XmlNode AD_Slew = xmldoc.CreateElement("SlowSlew");
            XmlNode AD_Schmitt = xmldoc.CreateElement("Schmitt");
            XmlNode AD_Drive = xmldoc.CreateElement("Drive");
            XmlNode AC_Slew = xmldoc.CreateElement("SlowSlew");
            XmlNode AC_Schmitt = xmldoc.CreateElement("Schmitt");
            XmlNode AC_Drive = xmldoc.CreateElement("Drive");
            AD_Slew.InnerText = PortA_Slew.ToString().ToLower();
            AD_Schmitt.InnerText = PortA_Schmitt.ToString().ToLower();
            // Drive strengths are stored as text and written unchanged, for example "4mA", with no
            // lowercasing.
            AD_Drive.InnerText = PortA_Drive;
            AC_Slew.InnerText = PortC_Slew.ToString().ToLower();
            AC_Schmitt.InnerText = PortC_Schmitt.ToString().ToLower();
            AC_Drive.InnerText = PortC_Drive;

            devSpec.AppendChild(ioPins);

            ioPins.AppendChild(groupAD);
            ioPins.AppendChild(groupAC);
            groupAD.AppendChild(AD_Slew);
            groupAD.AppendChild(AD_Schmitt);
            groupAD.AppendChild(AD_Drive);
            groupAC.AppendChild(AC_Slew);
            groupAC.AppendChild(AC_Schmitt);
            groupAC.AppendChild(AC_Drive);
        }
        /// <summary>
        /// Handles one XML node and its tree node per call. A known value element loads its text
        /// into the matching property and sets tn.Tag to a Panels built from one of f's panels plus
        /// help text. Container elements (Hardware_Specific, Port_A, Hardware, Driver,
        /// FT1248_Settings, IO_Controls, GroupAD, GroupAC) only set the tag. IO_Pins and any
        /// unlisted name leave both the state and tn untouched.
        /// </summary>
        void VerifyXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            // Every exception is caught and dropped. Most cases convert before setting the tag, so
            // UART text of "yes" makes Convert.ToBoolean throw FormatException, leaving UART
            // unchanged and tn.Tag unset. The SlowSlew, Schmitt and Drive branches set the tag
            // first, so there the tag is set but the value is not.
            try
            {
                switch (xmlNode.Name)
                {
                    case "Hardware_Specific":
                        tn.Tag = new Panels(f.p232H, "Hardware Specific Settings\r\rHardware specific settings for this device type.");
                        break;
                    case "Port_A":
                        // Port_A gets a Panels with a null panel and text only. FT1248_Settings
                        // below is the reverse, with a panel and null text.
                        tn.Tag = new Panels(null, "Port A\r\n\r\nThis device has one configurable port, expand for more details.");
                        break;
                    case "Hardware":
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;

                    case "Driver":
                        tn.Tag = new Panels(f.p232H_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        break;
                    case "VCP":
                        // Each flag is stored exactly as read. This method never changes the other
                        // driver or mode flags, so the combination in the XML is kept as is.
                        this.VCP = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        break;
                    case "D2XX":
                        this.D2XX = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Driver_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.");
                        break;
                    case "Suspend_ACBus7":
                        this.Suspend_ACBus7 = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H, "Suspend BCBus7\r\nThis option is used when the FT232H is used in self powered mode and is used to prevent forcing current down the USB lines when the host or hub is powered off.");
                        break;
                    case "UART":
                        this.UART = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;
                    case "_245FIFO":
                        this.FIFO245 = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;
                    case "CPUFIFO":
                        this.FIFOCPU = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;
                    case "OPTO":
                        this.OPTO = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;
                    case "FT1248":
                        this.FT1248 = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_Hardware_A, "Hardware\r\rEach channel can be independently configured as RS232 UART/245 FIFO/CPU FIFO/OPTO Isolate or FT1248 mode.  See the Datasheets available from the CALVOLOR website for further details.");
                        break;

                    case "FT1248_Settings":
                        tn.Tag = new Panels(f.p232H_1248, null);
                        break;
                    case "Clock_Polarity":
                        this.FT1248_ClockPolarity = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_1248, "FT1248 Clock Polarity\r\rClock Polariry high.");
                        break;
                    case "Bit_Order":
                        this.FT1248_BORD = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_1248, "FT1248 Bit Order\r\rWith this option checked the data will be LSB first.");
                        break;
                    case "Flow_Control":
                        this.FT1248_FlowCtrl = Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_1248, "FT1248 Flow Control\r\rFlow control active when the device is not selected.");
                        break;

                    case "IO_Controls":
                        tn.Tag = new Panels(f.p232H_IO_0_4, "IO Controls\r\rThe 10 CBUS pins can be independently configured, expand for details.");
                        break;
                    case "C0":
                        // Convert.ToString on a string returns it unchanged, so pin text is stored
                        // verbatim and is not checked against CBUS_232H.
                        this.C0 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_0_4, "C0");
                        break;
                    case "C1":
                        this.C1 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_0_4, "C1");
                        break;
                    case "C2":
                        this.C2 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_0_4, "C2");
                        break;
                    case "C3":
                        this.C3 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_0_4, "C3");
                        break;
                    case "C4":
                        this.C4 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_0_4, "C4");
                        break;
                    case "C5":
                        this.C5 = Convert.ToString(xmlNode.InnerText);
                        // From C5 onward the tag uses p232H_IO_5_9 instead of p232H_IO_0_4. The
                        // help text for each pin is just its name.
                        tn.Tag = new Panels(f.p232H_IO_5_9, "C5");
                        break;
                    case "C6":
                        this.C6 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_5_9, "C6");
                        break;
                    case "C7":
                        this.C7 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_5_9, "C7");
                        break;
                    case "C8":
                        this.C8 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_5_9, "C8");
                        break;
                    case "C9":
                        this.C9 = Convert.ToString(xmlNode.InnerText);
                        tn.Tag = new Panels(f.p232H_IO_5_9, "C9");
                        break;

                    case "GroupAD":
                        tn.Tag = new Panels(f.p232H_IO_A, "GroupAD\r\n\r\n");
                        break;
                    case "GroupAC":
                        tn.Tag = new Panels(f.p232H_IO_C, "GroupAC\r\n\r\n");
                        break;
                    case "SlowSlew":
                        // Any parent other than GroupAD, GroupAC included, is treated as port C.
                        // The same rule applies to Schmitt and Drive below.
                        if (xmlNode.ParentNode.Name == "GroupAD")
                        {
                            tn.Tag = new Panels(f.p232H_IO_A, "Slow Slew\r\rThe slow slew function can be selected for slower output driver.");
                            this.PortA_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        }
                        else
                        {
                            tn.Tag = new Panels(f.p232H_IO_C, "Slow Slew\r\rThe slow slew function can be selected for slower output driver.");
                            this.PortC_Slew = Convert.ToBoolean(xmlNode.InnerText);
                        }
                        break;
                    case "Schmitt":
                        if (xmlNode.ParentNode.Name == "GroupAD")
                        {
                            tn.Tag = new Panels(f.p232H_IO_A, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins.");
                            this.PortA_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        }
                        else
                        {
                            tn.Tag = new Panels(f.p232H_IO_C, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins.");
                            this.PortC_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                        }
                        break;
                    case "Drive":
                        if (xmlNode.ParentNode.Name == "GroupAD")
                        {
                            tn.Tag = new Panels(f.p232H_IO_A, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                            // The drive text is stored as read, without conversion.
                            this.PortA_Drive = xmlNode.InnerText;
                        }
                        else
                        {
                            tn.Tag = new Panels(f.p232H_IO_C, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.");
                            this.PortC_Drive = xmlNode.InnerText;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uses the same name-to-property mapping as VerifyXML but touches no tree node, and
        /// container names fall through untouched. Unlike VerifyXML it has no try/catch. Text such
        /// as "1" or "yes" in a boolean element makes Convert.ToBoolean throw FormatException,
        /// which reaches the caller.
        /// </summary>
        void parse232H(XmlNode xmlNode)
        {
            switch (xmlNode.Name)
            {
                case "VCP":
                    this.VCP = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "D2XX":
                    this.D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Suspend_ACBus7":
                    this.Suspend_ACBus7 = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "UART":
                    this.UART = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "_245FIFO":
                    this.FIFO245 = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "CPUFIFO":
                    this.FIFOCPU = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "OPTO":
                    this.OPTO = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "FT1248":
                    this.FT1248 = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Clock_Polarity":
                    this.FT1248_ClockPolarity = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Bit_Order":
                    this.FT1248_BORD = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Flow_Control":
                    this.FT1248_FlowCtrl = Convert.ToBoolean(xmlNode.InnerText);
                    break;

                case "C0":
                    this.C0 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C1":
                    this.C1 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C2":
                    this.C2 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C3":
                    this.C3 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C4":
                    this.C4 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C5":
                    this.C5 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C6":
                    this.C6 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C7":
                    this.C7 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C8":
                    this.C8 = Convert.ToString(xmlNode.InnerText);
                    break;
                case "C9":
                    this.C9 = Convert.ToString(xmlNode.InnerText);
                    break;

                case "SlowSlew":
                    // Parent-name routing matches VerifyXML: GroupAD goes to port A, and any other
                    // parent goes to port C.
                    if (xmlNode.ParentNode.Name == "GroupAD")
                    {
                        this.PortA_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        this.PortC_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "Schmitt":
                    if (xmlNode.ParentNode.Name == "GroupAD")
                    {
                        this.PortA_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    else
                    {
                        this.PortC_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    }
                    break;
                case "Drive":
                    if (xmlNode.ParentNode.Name == "GroupAD")
                    {
                        this.PortA_Drive = xmlNode.InnerText;
                    }
                    else
                    {
                        this.PortC_Drive = xmlNode.InnerText;
                    }
                    break;
            }
        }
        /// <summary>
        /// Only rebinds the parent reference; the delegates stay registered where the constructor
        /// put them. After this, loadFT232H reads values through ft.FT232H.
        /// </summary>
        void SetParent(FTDevice ft)
        {
            parent = ft;
        }
        /// <summary>
        /// Copies every setting from ft.FT232H straight into this instance's fields, bypassing the
        /// properties. CBUS_232H and parent are not copied. When ft has no FT232H, nothing changes.
        /// When ft.FT232H is this same object, each field is assigned to itself.
        /// </summary>
        void ApplyTemplate(FTDevice ft)
        {
            try
            {
                // The null check is the only guard. Any exception during the copy is swallowed,
                // and fields assigned before it keep their new values.
                if (ft.FT232H != null)
                {
                    suspendacbus7 = ft.FT232H.Suspend_ACBus7;
                    uart = ft.FT232H.UART;
                    fifo245 = ft.FT232H.FIFO245;
                    fifocpu = ft.FT232H.FIFOCPU;
                    opto = ft.FT232H.OPTO;
                    ft1248 = ft.FT232H.FT1248;
                    vcp = ft.FT232H.VCP;
                    d2xx = ft.FT232H.D2XX;
                    ft1248bord = ft.FT232H.FT1248_BORD;
                    ft1248cpol = ft.FT232H.FT1248_ClockPolarity;
                    ft1248fctrl = ft.FT232H.FT1248_FlowCtrl;
                    a_schmitt = ft.FT232H.PortA_Schmitt;
                    c_schmitt = ft.FT232H.PortC_Schmitt;
                    a_slew = ft.FT232H.PortA_Slew;
                    c_slew = ft.FT232H.PortC_Slew;
                    a_drive = ft.FT232H.PortA_Drive;
                    c_drive = ft.FT232H.PortC_Drive;
                    c0 = ft.FT232H.C0;
                    c1 = ft.FT232H.C1;
                    c2 = ft.FT232H.C2;
                    c3 = ft.FT232H.C3;
                    c4 = ft.FT232H.C4;
                    c5 = ft.FT232H.C5;
                    c6 = ft.FT232H.C6;
                    c7 = ft.FT232H.C7;
                    c8 = ft.FT232H.C8;
                    c9 = ft.FT232H.C9;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pushes the settings into form controls: check boxes and radio buttons through Checked,
        /// the drive combo boxes through Text and the pin combo boxes through SelectedItem. Values
        /// come from parent.FT232H, not this, so the form shows whichever instance is registered on
        /// the current parent.
        /// </summary>
        void loadFT232H(FTDIreprogrammer form)
        {
            // An exception stops the remaining assignments but is swallowed. Controls set before
            // it keep their new state, and later ones keep their old state.
            try
            {
                form.chb_FT232H_Suspend.Checked = parent.FT232H.Suspend_ACBus7;
                // If these radio buttons share a container with AutoCheck on, checking one clears
                // the others, so the order of assignment decides what shows when several flags are
                // true. With the defaults (UART true, others false), only UART ends up checked.
                form.rb_FT232H_1248.Checked = parent.FT232H.FT1248;
                form.rb_FT232H_FIFO245.Checked = parent.FT232H.FIFO245;
                form.rb_FT232H_CPU.Checked = parent.FT232H.FIFOCPU;
                form.rb_FT232H_UART.Checked = parent.FT232H.UART;
                form.rb_FT232H_OPTO.Checked = parent.FT232H.OPTO;
                form.rb_FT232H_D2XX.Checked = parent.FT232H.D2XX;
                form.rb_FT232H_VCP.Checked = parent.FT232H.VCP;
                form.chb_FT232H_BOrd.Checked = parent.FT232H.FT1248_BORD;
                form.chb_FT232H_CPol.Checked = parent.FT232H.FT1248_ClockPolarity;
                form.chb_FT232H_FCtrl.Checked = parent.FT232H.FT1248_FlowCtrl;
                form.chb_FT232H_Slew_A.Checked = parent.FT232H.PortA_Slew;
                form.chb_FT232H_Slew_C.Checked = parent.FT232H.PortC_Slew;
                form.chb_FT232H_Schmitt_A.Checked = parent.FT232H.PortA_Schmitt;
                form.chb_FT232H_Schmitt_C.Checked = parent.FT232H.PortC_Schmitt;
                // Text sets the displayed string directly, while SelectedItem goes through the
                // combo box's item list. A drive value outside the list therefore still appears as
                // text.
                form.cb_FT232H_Drive_A.Text = parent.FT232H.PortA_Drive;
                form.cb_FT232H_Drive_C.Text = parent.FT232H.PortC_Drive;
                form.cb_FT232H_C0.SelectedItem = parent.FT232H.C0;
                form.cb_FT232H_C1.SelectedItem = parent.FT232H.C1;
                form.cb_FT232H_C2.SelectedItem = parent.FT232H.C2;
                form.cb_FT232H_C3.SelectedItem = parent.FT232H.C3;
                form.cb_FT232H_C4.SelectedItem = parent.FT232H.C4;
                form.cb_FT232H_C5.SelectedItem = parent.FT232H.C5;
                form.cb_FT232H_C6.SelectedItem = parent.FT232H.C6;
                form.cb_FT232H_C7.SelectedItem = parent.FT232H.C7;
                form.cb_FT232H_C8.SelectedItem = parent.FT232H.C8;
                form.cb_FT232H_C9.SelectedItem = parent.FT232H.C9;
            }
            catch
            {
            }
        }
        /// <summary>
        /// The properties pass straight through to the fields, with no validation or change
        /// notification. VerifyXML, parse232H and loadFT232H use them, while ApplyTemplate writes
        /// the fields directly.
        /// </summary>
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
        public bool UART
        {
            get { return uart; }
            set { uart = value; }
        }
        public bool FIFO245
        {
            get { return fifo245; }
            set { fifo245 = value; }
        }
        public bool FIFOCPU
        {
            get { return fifocpu; }
            set { fifocpu = value; }
        }
        public bool OPTO
        {
            get { return opto; }
            set { opto = value; }
        }
        public bool FT1248
        {
            get { return ft1248; }
            set { ft1248 = value; }
        }
        public bool FT1248_ClockPolarity
        {
            get { return ft1248cpol; }
            set { ft1248cpol = value; }
        }
        public bool FT1248_BORD
        {
            get { return ft1248bord; }
            set { ft1248bord = value; }
        }
        public bool FT1248_FlowCtrl
        {
            get { return ft1248fctrl; }
            set { ft1248fctrl = value; }
        }
        public bool Suspend_ACBus7
        {
            get { return suspendacbus7; }
            set { suspendacbus7 = value; }
        }
        /// <summary>
        /// Drive text for GroupAD, written unchanged into its Drive element by CreateXML and shown
        /// as the combo box Text by loadFT232H.
        /// </summary>
        public string PortA_Drive
        {
            get { return a_drive; }
            set { a_drive = value; }
        }
        public bool PortA_Slew
        {
            get { return a_slew; }
            set { a_slew = value; }
        }
        public bool PortA_Schmitt
        {
            get { return a_schmitt; }
            set { a_schmitt = value; }
        }
        public string PortC_Drive
        {
            get { return c_drive; }
            set { c_drive = value; }
        }
        public bool PortC_Slew
        {
            get { return c_slew; }
            set { c_slew = value; }
        }
        public bool PortC_Schmitt
        {
            get { return c_schmitt; }
            set { c_schmitt = value; }
        }
        /// <summary>
        /// C0 to C9 map one-to-one onto the fields c0 to c9 and the XML elements C0 to C9 under
        /// IO_Controls.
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
        public string C7
        {
            get { return c7; }
            set { c7 = value; }
        }
        public string C8
        {
            get { return c8; }
            set { c8 = value; }
        }
        public string C9
        {
            get { return c9; }
            set { c9 = value; }
        }
    }
}
