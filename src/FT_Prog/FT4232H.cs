/*
 * Holds the per-device settings for an FT4232H: a USB signal tuning value, a driver choice and an
 * RI/RS485 flag for each of four ports, and slow-slew, Schmitt and drive-current settings for four
 * IO pin groups. The constructor sets defaults, writes the device identity onto the owning
 * FTDevice and registers six delegates there, so the rest of the program reaches this code through
 * those callbacks. CreateXML writes the settings out as a Hardware_Specific XML subtree. VerifyXML
 * and parse4232H read the same element names back in, and loadFT4232H copies the settings onto the
 * form's controls. ApplyTemplate copies one device's settings onto another, and SetParent changes
 * which FTDevice the callbacks read and write through.
 */
using System;
using System.Windows.Forms;

using FT_Prog;

namespace FT_Prog
{
    /// <summary>
    /// CreateXML, ApplyTemplate and loadFT4232H read through parent.FT4232H rather than this
    /// object's own fields. They reflect this instance's settings only while the parent's FT4232H
    /// refers to it.
    /// </summary>
    public class FT4232H
    {
        /// <summary>
        /// The tuning value is kept as text so it passes into XML unchanged. Only loadFT4232H
        /// converts it, with Convert.ToInt16, when filling the form. It starts at "0".
        /// </summary>
        protected string tprdriveSetting;
        /// <summary>
        /// There is one row per port. The VCP and D2XX flags choose the port's driver and are
        /// written and read as a pair, while the RI/RS485 flag is separate. Each port starts with
        /// VCP on and the other two off.
        /// </summary>
        protected bool portAVcpEnabled, portAD2xxEnabled, portARiRs485Enabled;
        protected bool portBVcpEnabled, portBD2xxEnabled, portBRiRs485Enabled;
        protected bool portCVcpEnabled, portCD2xxEnabled, portCRiRs485Enabled;
        protected bool portDVcpEnabled, portDD2xxEnabled, portDRiRs485Enabled;

        /// <summary>
        /// Each IO group A to D has a slew, Schmitt and drive trio. Drive is a string such as "4mA"
        /// that passes between the XML and the form's combo box text without any parsing.
        /// </summary>
        protected bool aslew, aschmitt;
        protected string adrive;
        protected bool bslew, bschmitt;
        protected string bdrive;
        protected bool cslew, cschmitt;
        protected string cdrive;
        protected bool dslew, dschmitt;
        protected string ddrive;

        /// <summary>
        /// This is the owner that receives the delegates registered in the constructor. SetParent
        /// can replace it later, and every parent.FT4232H access in the callbacks then goes through
        /// the new owner.
        /// </summary>
        protected FTDevice parent;

        /// <summary>
        /// p must not be null, because the constructor writes to it right after storing it. Field
        /// defaults are set first. Then the device identity and the callbacks are assigned onto the
        /// parent, replacing any delegates stored there before.
        /// </summary>
        public FT4232H(FTDevice p)
        {
            parent = p;

            tprdriveSetting = "0";
            portAVcpEnabled = true;
            portAD2xxEnabled = false;
            portARiRs485Enabled = false;

            portBVcpEnabled = true;
            portBD2xxEnabled = false;
            portBRiRs485Enabled = false;

            portCVcpEnabled = true;
            portCD2xxEnabled = false;
            portCRiRs485Enabled = false;

            portDVcpEnabled = true;
            portDD2xxEnabled = false;
            portDRiRs485Enabled = false;

            aslew = false;
            aschmitt = false;
            adrive = "4mA";

            bslew = false;
            bschmitt = false;
            bdrive = "4mA";

            cslew = false;
            cschmitt = false;
            cdrive = "4mA";

            dslew = false;
            dschmitt = false;
            ddrive = "4mA";

            parent.DeviceType = "FT4232H";
            parent.PID = "6011";
            // DefaultPid takes the PID assigned on the line above, so the parent starts with both
            // holding "6011".
            parent.DefaultPid = parent.PID;
            parent.ReadOnly = false;
            parent.Erasable = true;
            // The schema resource is stored on the parent. The delegates below are what the parent
            // calls for this device type's XML writing, XML reading, template copying and form
            // loading.
            parent.XML_Schema = Properties.Resources.FT4232H;
            parent.XML_Create = new FTDevice.CreateXML(CreateXML);
            parent.XML_Parse = new FTDevice.VerifyXML(VerifyXML);
            parent.Set_Parent = new FTDevice.SetParent(SetParent);
            parent.Apply_Device_Template = new FTDevice.ApplyDeviceTemplate(ApplyTemplate);

            // parse4232H is registered for stripping. It reads values from XML into this object
            // without touching any tree node, unlike VerifyXML, which also attaches help panels.
            parent.Strip_Device_XML = new FTDevice.StripDeviceXML(parse4232H);
            parent.Device_Specific_Load = new FTDevice.DeviceLoad(loadFT4232H);
        }

        /// <summary>
        /// Builds the Hardware_Specific subtree under xmlNode from values reached through
        /// parent.FT4232H. Element names and nesting must stay in step with VerifyXML and
        /// parse4232H, which identify each value by its own name plus its parent's name. For
        /// example, Virtual_Com_Port appears four times, and only the enclosing Port_X element
        /// tells them apart.
        /// </summary>
        private void CreateXML(ref System.Xml.XmlDocument xmldoc, System.Xml.XmlNode xmlNode)
        {
            System.Xml.XmlNode hardware_spec = xmldoc.CreateElement("Hardware_Specific");

            // TPRDRV is the first child of Hardware_Specific and holds the tuning text as stored,
            // for example "0" by default.
            System.Xml.XmlNode n_tprdrv = xmldoc.CreateElement("TPRDRV");
            n_tprdrv.InnerText = parent.FT4232H.TPRDrv;
            hardware_spec.AppendChild(n_tprdrv);

            // hardware_spec is attached before its children are created. Nodes appended to it
            // later still end up in the document, because it is the same node object.
            xmlNode.AppendChild(hardware_spec);

            System.Xml.XmlNode port_a = xmldoc.CreateElement("Port_A");
            System.Xml.XmlNode port_b = xmldoc.CreateElement("Port_B");
            System.Xml.XmlNode port_c = xmldoc.CreateElement("Port_C");
            System.Xml.XmlNode port_d = xmldoc.CreateElement("Port_D");
            // The port elements are appended empty and filled below. The A, B, C, D order here is
            // the order in which they appear in the output.
            hardware_spec.AppendChild(port_a);
            hardware_spec.AppendChild(port_b);
            hardware_spec.AppendChild(port_c);
            hardware_spec.AppendChild(port_d);

            System.Xml.XmlNode a_vcp = xmldoc.CreateElement("Virtual_Com_Port");
            // bool.ToString gives "True" or "False". Lowering it gives "true" or "false", which
            // Convert.ToBoolean reads back when the file is parsed.
            a_vcp.InnerText = parent.FT4232H.A_VCP.ToString().ToLower();
            System.Xml.XmlNode a_d2xx = xmldoc.CreateElement("D2XX_Direct");
            a_d2xx.InnerText = parent.FT4232H.A_D2XX.ToString().ToLower();
            System.Xml.XmlNode a_ri = xmldoc.CreateElement("RI_RS485_enable");
            a_ri.InnerText = parent.FT4232H.A_RI_RS485.ToString().ToLower();
            port_a.AppendChild(a_vcp);
            port_a.AppendChild(a_d2xx);
            port_a.AppendChild(a_ri);
            System.Xml.XmlNode b_vcp = xmldoc.CreateElement("Virtual_Com_Port");
            b_vcp.InnerText = parent.FT4232H.B_VCP.ToString().ToLower();
            System.Xml.XmlNode b_d2xx = xmldoc.CreateElement("D2XX_Direct");
            b_d2xx.InnerText = parent.FT4232H.B_D2XX.ToString().ToLower();
            System.Xml.XmlNode b_ri = xmldoc.CreateElement("RI_RS485_enable");
            b_ri.InnerText = parent.FT4232H.B_RI_RS485.ToString().ToLower();
            port_b.AppendChild(b_vcp);
            port_b.AppendChild(b_d2xx);
            port_b.AppendChild(b_ri);
            System.Xml.XmlNode c_vcp = xmldoc.CreateElement("Virtual_Com_Port");
            c_vcp.InnerText = parent.FT4232H.C_VCP.ToString().ToLower();
            System.Xml.XmlNode c_d2xx = xmldoc.CreateElement("D2XX_Direct");
            c_d2xx.InnerText = parent.FT4232H.C_D2XX.ToString().ToLower();
            System.Xml.XmlNode c_ri = xmldoc.CreateElement("RI_RS485_enable");
            c_ri.InnerText = parent.FT4232H.C_RI_RS485.ToString().ToLower();
            port_c.AppendChild(c_vcp);
            port_c.AppendChild(c_d2xx);
            port_c.AppendChild(c_ri);
            System.Xml.XmlNode d_vcp = xmldoc.CreateElement("Virtual_Com_Port");
            d_vcp.InnerText = parent.FT4232H.D_VCP.ToString().ToLower();
            System.Xml.XmlNode d_d2xx = xmldoc.CreateElement("D2XX_Direct");
            d_d2xx.InnerText = parent.FT4232H.D_D2XX.ToString().ToLower();
            System.Xml.XmlNode d_ri = xmldoc.CreateElement("RI_RS485_enable");
            d_ri.InnerText = parent.FT4232H.D_RI_RS485.ToString().ToLower();
            port_d.AppendChild(d_vcp);
            port_d.AppendChild(d_d2xx);
            port_d.AppendChild(d_ri);

            // IO_Pins follows the four port elements inside Hardware_Specific and has one Group_X
            // child per pin group.
            System.Xml.XmlNode io_pins = xmldoc.CreateElement("IO_Pins");
            System.Xml.XmlNode iogroupa = xmldoc.CreateElement("Group_A");
            System.Xml.XmlNode iogroupb = xmldoc.CreateElement("Group_B");
            System.Xml.XmlNode iogroupc = xmldoc.CreateElement("Group_C");
            System.Xml.XmlNode iogroupd = xmldoc.CreateElement("Group_D");
            hardware_spec.AppendChild(io_pins);
            io_pins.AppendChild(iogroupa);
            io_pins.AppendChild(iogroupb);
            io_pins.AppendChild(iogroupc);
            io_pins.AppendChild(iogroupd);

            System.Xml.XmlNode iogroupa_slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode iogroupa_sch = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode iogroupa_Drive = xmldoc.CreateElement("Drive");
            iogroupa_slew.InnerText = parent.FT4232H.A_Slew.ToString().ToLower();
            iogroupa_sch.InnerText = parent.FT4232H.A_Schmitt.ToString().ToLower();
            // Drive text is written unchanged, so whatever string the property holds (default
            // "4mA") goes into the file as is.
            iogroupa_Drive.InnerText = parent.FT4232H.A_Drive;
            iogroupa.AppendChild(iogroupa_slew);
            iogroupa.AppendChild(iogroupa_sch);
            iogroupa.AppendChild(iogroupa_Drive);
            System.Xml.XmlNode iogroupb_slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode iogroupb_sch = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode iogroupb_Drive = xmldoc.CreateElement("Drive");
            iogroupb_slew.InnerText = parent.FT4232H.B_Slew.ToString().ToLower();
            iogroupb_sch.InnerText = parent.FT4232H.B_Schmitt.ToString().ToLower();
            iogroupb_Drive.InnerText = parent.FT4232H.B_Drive;
            iogroupb.AppendChild(iogroupb_slew);
            iogroupb.AppendChild(iogroupb_sch);
            iogroupb.AppendChild(iogroupb_Drive);
            System.Xml.XmlNode iogroupc_slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode iogroupc_sch = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode iogroupc_Drive = xmldoc.CreateElement("Drive");
            iogroupc_slew.InnerText = parent.FT4232H.C_Slew.ToString().ToLower();
            iogroupc_sch.InnerText = parent.FT4232H.C_Schmitt.ToString().ToLower();
            iogroupc_Drive.InnerText = parent.FT4232H.C_Drive;
            iogroupc.AppendChild(iogroupc_slew);
            iogroupc.AppendChild(iogroupc_sch);
            iogroupc.AppendChild(iogroupc_Drive);
            System.Xml.XmlNode iogroupd_slew = xmldoc.CreateElement("SlowSlew");
            System.Xml.XmlNode iogroupd_sch = xmldoc.CreateElement("Schmitt");
            System.Xml.XmlNode iogroupd_Drive = xmldoc.CreateElement("Drive");
            iogroupd_slew.InnerText = parent.FT4232H.D_Slew.ToString().ToLower();
            iogroupd_sch.InnerText = parent.FT4232H.D_Schmitt.ToString().ToLower();
            iogroupd_Drive.InnerText = parent.FT4232H.D_Drive;
            iogroupd.AppendChild(iogroupd_slew);
            iogroupd.AppendChild(iogroupd_sch);
            iogroupd.AppendChild(iogroupd_Drive);
        }
        /// <summary>
        /// Called for each XML node together with its matching tree node. It loads the node's value
        /// into this instance and sets tn.Tag to a Panels object that pairs a form panel with help
        /// text. Element names with no case leave tn.Tag and all settings untouched.
        /// Convert.ToBoolean accepts "true" or "false" in any case with surrounding whitespace and
        /// throws FormatException on other text; nothing in this method catches it.
        /// </summary>
        private void VerifyXML(System.Xml.XmlNode xmlNode, ref System.Windows.Forms.TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    // Container nodes carry only a panel and help text. Their values arrive when
                    // their child nodes are visited.
                    tn.Tag = new Panels(f.p4232H_hardspec, "Hardware Specific Settings\r\rHardware specific settings for this device type.");
                    break;

                case "Port_A":
                    tn.Tag = new Panels(f.p4232H_A, "Port A\r\rThis device has 4 independently configurable ports available.  Expand for options.");
                    break;

                case "Port_B":
                    tn.Tag = new Panels(f.p4232H_B, "Port B\r\rThis device has 4 independently configurable ports available.  Expand for options.");
                    break;

                case "Port_C":
                    tn.Tag = new Panels(f.p4232H_C, "Port C\r\rThis device has 4 independently configurable ports available.  Expand for options.");
                    break;

                case "Port_D":
                    tn.Tag = new Panels(f.p4232H_D, "Port D\r\rThis device has 4 independently configurable ports available.  Expand for options.");
                    break;

                case "TPRDRV":
                    // The tuning value is stored as raw text; the template's schema has already
                    // held it to a number from 0 to 3.
                    TPRDrv = xmlNode.InnerText;
                    tn.Tag = new Panels(f.p4232H_hardspec, "TPRDRV\r\rThis function allows for fine tuning modification to the rise and fall times of the USB signal lines.  The rise and fall times of the USB signals can be system dependant.  This function allows some minor change of these times without the need to modify any hardware.  Please refer to the device data sheet for further information.");
                    break;

                case "Virtual_Com_Port":
                    // The parent element chooses the port. Any parent other than Port_A, Port_B or
                    // Port_C, including an unexpected name, goes to port D. For example,
                    // <Virtual_Com_Port>false</Virtual_Com_Port> under Port_C sets C_VCP to false
                    // and tags the node with the port C panel.
                    if (xmlNode.ParentNode.Name == "Port_A") { A_VCP = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_B") { B_VCP = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_C") { C_VCP = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_C, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else { D_VCP = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_D, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    break;
                case "D2XX_Direct":
                    // This uses the same parent dispatch as Virtual_Com_Port. The D2XX and VCP
                    // nodes for one port share the same panel and help text.
                    if (xmlNode.ParentNode.Name == "Port_A") { A_D2XX = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_B") { B_D2XX = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_C") { C_D2XX = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_C, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else { D_D2XX = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_D, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    break;
                case "RI_RS485_enable":
                    // The RS485 flag reuses the driver help text and the same port panel as the
                    // two driver nodes.
                    if (xmlNode.ParentNode.Name == "Port_A") { A_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_A, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_B") { B_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_B, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else if (xmlNode.ParentNode.Name == "Port_C") { C_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_C, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    else { D_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_D, "Virtual COM Port / D2XX\r\rThe driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option."); }
                    break;

                case "IO_Pins":
                    // IO_Pins is the only case here that gets a null panel. Only its Group_X
                    // children point at a form panel.
                    tn.Tag = new Panels(null, "IO Pins\r\rThe device has 4 independently configurable IO pins.  Expand the tree for further options.");
                    break;
                case "Group_A":
                    tn.Tag = new Panels(f.p4232H_IO_A, "IO Pins\r\rThe device has 4 independently configurable IO pins.  Expand the tree for further options.");
                    break;
                case "Group_B":
                    tn.Tag = new Panels(f.p4232H_IO_B, "IO Pins\r\rThe device has 4 independently configurable IO pins.  Expand the tree for further options.");
                    break;
                case "Group_C":
                    tn.Tag = new Panels(f.p4232H_IO_C, "IO Pins\r\rThe device has 4 independently configurable IO pins.  Expand the tree for further options.");
                    break;
                case "Group_D":
                    tn.Tag = new Panels(f.p4232H_IO_D, "IO Pins\r\rThe device has 4 independently configurable IO pins.  Expand the tree for further options.");
                    break;

                case "SlowSlew":
                    // Group_A to Group_C are matched by name, and every other parent falls through
                    // to group D. For example, <SlowSlew>true</SlowSlew> under Group_B sets B_Slew
                    // to true.
                    if (xmlNode.ParentNode.Name == "Group_A") { A_Slew = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_A, "Slow Slew\r\rThe slow slew function can be selected for slower output driver."); }
                    else if (xmlNode.ParentNode.Name == "Group_B") { B_Slew = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_B, "Slow Slew\r\rThe slow slew function can be selected for slower output driver."); }
                    else if (xmlNode.ParentNode.Name == "Group_C") { C_Slew = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_C, "Slow Slew\r\rThe slow slew function can be selected for slower output driver."); }
                    else { D_Slew = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_D, "Slow Slew\r\rThe slow slew function can be selected for slower output driver."); }
                    break;
                case "Schmitt":
                    if (xmlNode.ParentNode.Name == "Group_A") { A_Schmitt = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_A, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins."); }
                    else if (xmlNode.ParentNode.Name == "Group_B") { B_Schmitt = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_B, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins."); }
                    else if (xmlNode.ParentNode.Name == "Group_C") { C_Schmitt = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_C, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins."); }
                    else { D_Schmitt = Convert.ToBoolean(xmlNode.InnerText); tn.Tag = new Panels(f.p4232H_IO_D, "Schmitt Input\r\rUsed to implement Schmitt trigger function to input pins."); }
                    break;
                case "Drive":
                    // Drive text is stored without parsing. A value outside the four currents
                    // named in the help text is still kept and later placed in the combo box.
                    if (xmlNode.ParentNode.Name == "Group_A") { A_Drive = xmlNode.InnerText; tn.Tag = new Panels(f.p4232H_IO_A, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."); }
                    else if (xmlNode.ParentNode.Name == "Group_B") { B_Drive = xmlNode.InnerText; tn.Tag = new Panels(f.p4232H_IO_B, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."); }
                    else if (xmlNode.ParentNode.Name == "Group_C") { C_Drive = xmlNode.InnerText; tn.Tag = new Panels(f.p4232H_IO_C, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."); }
                    else { D_Drive = xmlNode.InnerText; tn.Tag = new Panels(f.p4232H_IO_D, "Drive Current\r\rThe IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."); }
                    break;
            }
        }
        /// <summary>
        /// Reads the same leaf elements as VerifyXML into this instance but leaves the tree alone.
        /// Container elements such as Port_A, IO_Pins or Group_A match no case and are skipped.
        /// Boolean text that Convert.ToBoolean rejects throws FormatException out to the caller.
        /// </summary>
        private void parse4232H(System.Xml.XmlNode xmlNode)
        {
            switch (xmlNode.Name)
            {
                case "TPRDRV":
                    // TPRDRV is taken as raw text here too; no number check happens until the form
                    // is loaded.
                    TPRDrv = xmlNode.InnerText;
                    break;

                case "Virtual_Com_Port":
                    // The parent name chooses the port as in VerifyXML, and port D takes any
                    // parent not named Port_A, Port_B or Port_C.
                    if (xmlNode.ParentNode.Name == "Port_A") A_VCP = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_B") B_VCP = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_C") C_VCP = Convert.ToBoolean(xmlNode.InnerText);
                    else D_VCP = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "D2XX_Direct":
                    if (xmlNode.ParentNode.Name == "Port_A") A_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_B") B_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_C") C_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    else D_D2XX = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "RI_RS485_enable":
                    if (xmlNode.ParentNode.Name == "Port_A") A_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_B") B_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Port_C") C_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText);
                    else D_RI_RS485 = Convert.ToBoolean(xmlNode.InnerText);
                    break;

                case "SlowSlew":
                    // Group dispatch works the same way: Group_A to Group_C by name, and group D
                    // for anything else.
                    if (xmlNode.ParentNode.Name == "Group_A") A_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_B") B_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_C") C_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    else D_Slew = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Schmitt":
                    if (xmlNode.ParentNode.Name == "Group_A") A_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_B") B_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else if (xmlNode.ParentNode.Name == "Group_C") C_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    else D_Schmitt = Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "Drive":
                    if (xmlNode.ParentNode.Name == "Group_A") A_Drive = xmlNode.InnerText;
                    else if (xmlNode.ParentNode.Name == "Group_B") B_Drive = xmlNode.InnerText;
                    else if (xmlNode.ParentNode.Name == "Group_C") C_Drive = xmlNode.InnerText;
                    else parent.FT4232H.D_Drive = xmlNode.InnerText;
                    break;
            }
        }
        /// <summary>
        /// Only rebinds the owner. The settings, and the delegates already registered on the old
        /// owner, are left as they are.
        /// </summary>
        private void SetParent(FTDevice ft)
        {
            parent = ft;
        }
        /// <summary>
        /// Copies every setting from ft's FT4232H onto parent's FT4232H, and a template with no
        /// FT4232H changes nothing. Any exception, such as one from parent.FT4232H being null, is
        /// swallowed. Assignments made before the exception stay in place.
        /// </summary>
        private void ApplyTemplate(FTDevice ft)
        {
            try
            {
                if (ft.FT4232H != null)
                {
                    // TPRDRV is written to the field directly, while the rest go through their
                    // properties. Both paths store the value unchanged.
                    parent.FT4232H.tprdriveSetting = ft.FT4232H.TPRDrv;
                    parent.FT4232H.A_VCP = ft.FT4232H.A_VCP;
                    parent.FT4232H.A_D2XX = ft.FT4232H.A_D2XX;
                    parent.FT4232H.A_RI_RS485 = ft.FT4232H.A_RI_RS485;
                    parent.FT4232H.B_VCP = ft.FT4232H.B_VCP;
                    parent.FT4232H.B_D2XX = ft.FT4232H.B_D2XX;
                    parent.FT4232H.B_RI_RS485 = ft.FT4232H.B_RI_RS485;
                    parent.FT4232H.C_VCP = ft.FT4232H.C_VCP;
                    parent.FT4232H.C_D2XX = ft.FT4232H.C_D2XX;
                    parent.FT4232H.C_RI_RS485 = ft.FT4232H.C_RI_RS485;
                    parent.FT4232H.D_VCP = ft.FT4232H.D_VCP;
                    parent.FT4232H.D_D2XX = ft.FT4232H.D_D2XX;
                    parent.FT4232H.D_RI_RS485 = ft.FT4232H.D_RI_RS485;

                    // The IO group settings are copied group by group in A, B, C, D order, with
                    // the drive strings assigned as they are.
                    parent.FT4232H.A_Slew = ft.FT4232H.A_Slew;
                    parent.FT4232H.A_Schmitt = ft.FT4232H.A_Schmitt;
                    parent.FT4232H.A_Drive = ft.FT4232H.A_Drive;
                    parent.FT4232H.B_Slew = ft.FT4232H.B_Slew;
                    parent.FT4232H.B_Schmitt = ft.FT4232H.B_Schmitt;
                    parent.FT4232H.B_Drive = ft.FT4232H.B_Drive;
                    parent.FT4232H.C_Slew = ft.FT4232H.C_Slew;
                    parent.FT4232H.C_Schmitt = ft.FT4232H.C_Schmitt;
                    parent.FT4232H.C_Drive = ft.FT4232H.C_Drive;
                    parent.FT4232H.D_Slew = ft.FT4232H.D_Slew;
                    parent.FT4232H.D_Schmitt = ft.FT4232H.D_Schmitt;
                    parent.FT4232H.D_Drive = ft.FT4232H.D_Drive;
                }
            }
            catch { }
        }
        /// <summary>
        /// Pushes the stored settings onto the form's controls. Every step runs inside one try with
        /// an empty catch, so the first failure skips every assignment after it and leaves those
        /// controls at their earlier values.
        /// </summary>
        private void loadFT4232H(FTDIreprogrammer form)
        {
            try
            {
                // TPRDrv is parsed here, so "2" becomes 2. Non-numeric text throws
                // FormatException, and a number outside the control's Minimum and Maximum throws
                // ArgumentOutOfRangeException. Either one ends the load at this first line,
                // leaving every control below unchanged.
                form.nud_FT4232H_TPRDRV.Value = Convert.ToInt16(parent.FT4232H.TPRDrv);

                // Each port's two radio buttons are set from separate flags. The XML and template
                // paths keep the VCP and D2XX values exactly as given, so the pair is shown as
                // stored.
                form.rb_FT4232H_PortA_VCP.Checked = parent.FT4232H.A_VCP;
                form.rb_FT4232H_PortA_D2XX.Checked = parent.FT4232H.A_D2XX;
                form.chb_FT4232H_PortA_RI.Checked = parent.FT4232H.A_RI_RS485;

                form.rb_FT4232H_PortB_VCP.Checked = parent.FT4232H.B_VCP;
                form.rb_FT4232H_PortB_D2XX.Checked = parent.FT4232H.B_D2XX;
                form.chb_FT4232H_PortB_RI.Checked = parent.FT4232H.B_RI_RS485;

                form.rb_FT4232H_PortC_VCP.Checked = parent.FT4232H.C_VCP;
                form.rb_FT4232H_PortC_D2XX.Checked = parent.FT4232H.C_D2XX;
                form.chb_FT4232H_PortC_RI.Checked = parent.FT4232H.C_RI_RS485;

                form.rb_FT4232H_PortD_VCP.Checked = parent.FT4232H.D_VCP;
                form.rb_FT4232H_PortD_D2XX.Checked = parent.FT4232H.D_D2XX;
                form.chb_FT4232H_PortD_RI.Checked = parent.FT4232H.D_RI_RS485;

                form.chb_FT4232H_PortA_Slew.Checked = parent.FT4232H.A_Slew;
                form.chb_FT4232H_PortA_Schmitt.Checked = parent.FT4232H.A_Schmitt;
                // The drive string goes into the combo box Text unchanged, for example "8mA".
                form.cb_FT4232H_PortA_Drive.Text = parent.FT4232H.A_Drive;

                form.chb_FT4232H_PortB_Slew.Checked = parent.FT4232H.B_Slew;
                form.chb_FT4232H_PortB_Schmitt.Checked = parent.FT4232H.B_Schmitt;
                form.cb_FT4232H_PortB_Drive.Text = parent.FT4232H.B_Drive;

                form.chb_FT4232H_PortC_Slew.Checked = parent.FT4232H.C_Slew;
                form.chb_FT4232H_PortC_Schmitt.Checked = parent.FT4232H.C_Schmitt;
                form.cb_FT4232H_PortC_Drive.Text = parent.FT4232H.C_Drive;

                form.chb_FT4232H_PortD_Slew.Checked = parent.FT4232H.D_Slew;
                form.chb_FT4232H_PortD_Schmitt.Checked = parent.FT4232H.D_Schmitt;
                form.cb_FT4232H_PortD_Drive.Text = parent.FT4232H.D_Drive;
            }
            catch { }
        }

        /// <summary>
        /// Raw tuning text. Setting it performs no range or format check, so values are only
        /// checked where loadFT4232H converts them.
        /// </summary>
        public string TPRDrv
        {
            get { return tprdriveSetting; }
            set { tprdriveSetting = value; }
        }
        /// <summary>
        /// The port driver and RS485 properties pass straight through to their fields. Nothing
        /// checks that VCP and D2XX differ.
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
        public bool A_RI_RS485
        {
            get { return portARiRs485Enabled; }
            set { portARiRs485Enabled = value; }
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
        public bool B_RI_RS485
        {
            get { return portBRiRs485Enabled; }
            set { portBRiRs485Enabled = value; }
        }
        public bool C_VCP
        {
            get { return portCVcpEnabled; }
            set { portCVcpEnabled = value; }
        }
        public bool C_D2XX
        {
            get { return portCD2xxEnabled; }
            set { portCD2xxEnabled = value; }
        }
        public bool C_RI_RS485
        {
            get { return portCRiRs485Enabled; }
            set { portCRiRs485Enabled = value; }
        }
        public bool D_VCP
        {
            get { return portDVcpEnabled; }
            set { portDVcpEnabled = value; }
        }
        public bool D_D2XX
        {
            get { return portDD2xxEnabled; }
            set { portDD2xxEnabled = value; }
        }
        public bool D_RI_RS485
        {
            get { return portDRiRs485Enabled; }
            set { portDRiRs485Enabled = value; }
        }

        /// <summary>
        /// The IO group properties are listed A, B, then C, D. Each one maps straight onto its
        /// field with no validation.
        /// </summary>
        public bool A_Slew
        {
            get { return aslew; }
            set { aslew = value; }
        }
        public bool B_Slew
        {
            get { return bslew; }
            set { bslew = value; }
        }
        public bool A_Schmitt
        {
            get { return aschmitt; }
            set { aschmitt = value; }
        }
        public bool B_Schmitt
        {
            get { return bschmitt; }
            set { bschmitt = value; }
        }
        public string A_Drive
        {
            get { return adrive; }
            set { adrive = value; }
        }
        public string B_Drive
        {
            get { return bdrive; }
            set { bdrive = value; }
        }
        public bool C_Slew
        {
            get { return cslew; }
            set { cslew = value; }
        }
        public bool D_Slew
        {
            get { return dslew; }
            set { dslew = value; }
        }
        public bool C_Schmitt
        {
            get { return cschmitt; }
            set { cschmitt = value; }
        }
        public bool D_Schmitt
        {
            get { return dschmitt; }
            set { dschmitt = value; }
        }
        public string C_Drive
        {
            get { return cdrive; }
            set { cdrive = value; }
        }
        public string D_Drive
        {
            get { return ddrive; }
            set { ddrive = value; }
        }
    }
}
