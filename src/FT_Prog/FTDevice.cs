/*
 * Holds the EEPROM settings that every supported chip shares (device and configuration
 * descriptors, power flags, string descriptors and serial-number options) and converts them to and
 * from an XML document. NewDevice picks a schema and default PID for the generic types, or builds
 * the matching per-chip object with this instance as its argument. Per-chip code plugs in through
 * the delegate properties: GenerateXML appends device-specific elements, ParseXML and StripXML
 * forward nodes they do not fully handle, and ApplyTemplate forwards template copying. Verify_XML
 * loads a file, validates it against XML_Schema and caches the result in the same field that
 * XML_Document fills lazily from GenerateXML.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace FT_Prog
{
    /// <summary>
    /// Each delegate this class invokes is checked for null before the call, so a device created
    /// for "None", AM or BM still generates, parses and strips the common settings without any
    /// chip-specific hooks.
    /// </summary>
    public class FTDevice
    {
        private string title;        
        /// <summary>
        /// NewDevice sets this only in the AM and BM cases, so it stays "None" for the generic
        /// case. ParseXML and StripXML overwrite it from the Type element, and GenerateXML writes
        /// it back out as Chip_Details/Type.
        /// </summary>
        private string devicetype = "None";  // Store the type of CALVOLOR device in use. - this is readonly

        /// <summary>
        /// NewDevice reads this only when VID_PID is still 0, and copies it into PID before
        /// ResetSettings runs.
        /// </summary>
        private string defaultpid;  // The default PID used when a new device is created

        // Device Descriptors
        private int vid_pid;   // The vendor ID and Product ID combined.  The VID is stored in the MSW and the PID is stored in the LSW
        /// <summary>
        /// Held as text and never compared with VID_PID. ResetSettings puts "0403" here, and
        /// GenerateXML writes the string unchanged as idVendor.
        /// </summary>
        private string vid;    // Vendor ID.
        /// <summary>
        /// ResetSettings does not touch this, so the value that NewDevice gives it from DefaultPid
        /// survives the reset.
        /// </summary>
        private string pid;    // Product ID       
        /// <summary>
        /// A display string such as "USB 2.0" (the ResetSettings default) rather than a numeric
        /// version. It is written verbatim into bcdUSB and read back verbatim.
        /// </summary>
        private string usbversion;   // USB version: USB 1.1 or USB 2.0

        /// <summary>
        /// Not reset by ResetSettings, not written by GenerateXML and not copied by ApplyTemplate,
        /// so it keeps whatever its owner last set.
        /// </summary>
        private bool isusbversionenabled;  // Enable the USB version control

        // Configuration Descriptors        
        private bool remotewakeup;  // Remote wakeup
        private bool selfpowered;   // Self powered
        private bool buspowered;    // Bus powered
        private bool iopulldown;    // IO pull down

        /// <summary>
        /// Defaults to 100 in ResetSettings. Nothing here checks its range; GenerateXML writes it
        /// as decimal text and ParseXML reads it back with Convert.ToInt32.
        /// </summary>
        private int maxpower;       // Max power

        // Device Strings
        private string manufacturerdesc;   // Manufacturer Description
        private string productdesc;        // Product Description
        /// <summary>
        /// Serialised as lower-case "true"/"false" under SerialNumber_Enabled. ResetSettings turns
        /// it on.
        /// </summary>
        private bool serialnumenabled;     // Enable/disable serialnumber
        private string serialnumber;       // Serial number
        /// <summary>
        /// ResetSettings sets "FT". It travels with the other string descriptors through
        /// GenerateXML, ParseXML, StripXML and ApplyTemplate.
        /// </summary>
        private string serialprefix;       // Serial number prefix.

        /// <summary>
        /// Only stored here. It is neither written to XML nor copied by ApplyTemplate.
        /// </summary>
        private uint locationid;  // Device location id.
        // Other vars
        private bool read_only;   // Read only file.
        /// <summary>
        /// Only stored here. ResetSettings and ApplyTemplate leave it unchanged.
        /// </summary>
        private bool template;   // The current document is a template.

        /// <summary>
        /// Starts true. ApplyTemplate copies it, but GenerateXML does not serialise it, so it is
        /// lost when a document is saved and reopened.
        /// </summary>
        private bool generate_serialno = true;      // If set to true then FT Prog will generate the serial number rather than the user.
        /// <summary>
        /// Starts true and is handled like generate_serialno: copied by ApplyTemplate, absent from
        /// the XML.
        /// </summary>
        private bool auto_generate_serialno = true; // If set to true then FT Prog will generate the serial number rather than the user.

        /// <summary>
        /// Only stored here. Nothing in this class sets it when a property changes.
        /// </summary>
        private bool edited;    // EEPROM has been edited.
        /// <summary>
        /// Cache behind XML_Document. GenerateXML fills it on first read, and Verify_XML replaces
        /// it after a successful load.
        /// </summary>
        private XmlDocument xmldocument;  // XML document of the device.  

        /// <summary>
        /// Stored and returned through EEPROM_Type; no logic in this class reads it.
        /// </summary>
        private uint eeprom_type;  // The type of eeprom being used.
        private uint eeprom_count;  // Is the attached eeprom large enough to support the device.

        /// <summary>
        /// Starts true. ResetSettings does not reset it.
        /// </summary>
        private bool erasable = true;   // Is the attached eeprom erasable?

        // True when a blank device is detected.
        private bool blankdevice;

        /// <summary>
        /// XSD text that Verify_XML writes to temp.xsd. When it is null, Verify_XML loads the
        /// document without validating it.
        /// </summary>
        private string xml_schema;

        /// <summary>
        /// Receives the document by ref together with the FT_EEPROM root, so a hook can append chip
        /// elements under root. GenerateXML returns whatever document the ref holds after the call.
        /// </summary>
        public delegate void CreateXML(ref XmlDocument xmldoc, XmlNode root);  // Create device specific XMl data.
        /// <summary>
        /// Invoked by ParseXML for every node after the common switch, including nodes the switch
        /// already handled. The tree node is passed by ref.
        /// </summary>
        public delegate void VerifyXML(XmlNode xmldoc, ref TreeNode tn, FTDIreprogrammer f);  // Parse the device specific XML node.
        public delegate void SetParent(FTDevice p);

        /// <summary>
        /// Receives the source device. It is called on the destination only when both devices
        /// report the same DeviceType.
        /// </summary>
        public delegate void ApplyDeviceTemplate(FTDevice ft);  // Apply device template.
        /// <summary>
        /// Receives every node with children that StripXML does not recognise. That includes the
        /// document node, the FT_EEPROM root and group elements such as Chip_Details.
        /// </summary>
        public delegate void StripDeviceXML(XmlNode xmlNode);   // Used to stripp out the device from the document.

        public delegate void DeviceLoad(FTDIreprogrammer f);  // Device Load delegte.
        
        /// <summary>
        /// Invoked at the end of GenerateXML when set.
        /// </summary>
        private CreateXML xml_device_specific;  // Device specific function for generating XML data.
        /// <summary>
        /// Backing field for XML_Parse; ParseXML checks it for null before each call.
        /// </summary>
        private VerifyXML xml_device_specific_parse;  // Device specific function for parsing XML data.

        private SetParent set_parent;

        private ApplyDeviceTemplate apply_device_template;
        /// <summary>
        /// Backing field for Strip_Device_XML, used from StripXML's default branch.
        /// </summary>
        private StripDeviceXML strip_device_xml;

        private DeviceLoad device_specific_load;  // Device specific function to be called on loading of the device page.

        /// <summary>
        /// NewDevice creates at most one of these per call, the one matching the type string, and
        /// passes this instance to its constructor. The others stay null unless assigned through
        /// their properties.
        /// </summary>
        private FT245R ft245r;
        private FT232R ft232r;
        private FT232H ft232h;
        private FT2232H ft2232h;
        private FT4232H ft4232h;
        private FT2232D ft2232d;
        private FT232EX ft232ex;
                     

        /// <summary>
        /// Same as passing "None": schema FTAM, default PID "6001" and DeviceType left at its
        /// initial "None".
        /// </summary>
        public FTDevice()
        {
            NewDevice("None");  // Create a new instance of a generic device.
        }
        /// <summary>
        /// An unrecognised type string matches no case, so no schema or default PID is set before
        /// ResetSettings runs.
        /// </summary>
        public FTDevice(string _deviceType)  // Create a new instance of a device.
        {
            NewDevice(_deviceType);
        }

        // Create a new device.
        public void NewDevice(string _deviceType)
        {
            // Check the type of device so that the correct control file can be loaded.
            switch (_deviceType)
            {
                // Unlike the AM and BM cases, this branch does not assign DeviceType and relies on
                // the field's current value.
                case "None":
                    XML_Schema = Properties.Resources.FTAM;
                    DefaultPid = "6001";
                    Device_Specific_Load = null;
                    break;
                // AM and "None" share the FTAM schema and default PID "6001". They differ only in
                // the DeviceType string written to the XML.
                case "FT232/245AM":
                    DeviceType = "FT232/245AM";
                    XML_Schema = Properties.Resources.FTAM;
                    DefaultPid = "6001";
                    Device_Specific_Load = null;
                    break;
                // Same as the AM case, but with the FTBM schema.
                case "FT232/245BM":
                    DeviceType = "FT232/245BM";
                    XML_Schema = Properties.Resources.FTBM;
                    DefaultPid = "6001";
                    Device_Specific_Load = null;
                    break;
                // For these chip types, no schema, default PID or load hook is set here; only the
                // per-chip object is constructed.
                case "FT232R":
                    ft232r = new FT232R(this);                    
                    break;
                case "FT245R":
                    ft245r = new FT245R(this);
                    break;
                case "FT232EX":
                    ft232ex = new FT232EX(this);
                    break;
                case "FT2232D/C":
                    ft2232d = new FT2232D(this);                    
                    break;
                case "FT232H":
                    ft232h = new FT232H(this);
                    break;
                case "FT2232H":
                    ft2232h = new FT2232H(this);
                    break;
                case "FT4232H":
                    ft4232h = new FT4232H(this);
                    break;                
            }

            // Runs before ResetSettings, so VID_PID is still whatever it held on entry, or
            // whatever a per-chip constructor above put there. If it is 0, PID takes DefaultPid;
            // if DefaultPid was never set, PID becomes null.
            if (VID_PID == 0)  // Check if the default for VID/PID has been set by the constructor.  If not default to the standard value.
            {
                PID = DefaultPid;
            }

            // Must come last. It zeroes VID_PID and restores the common defaults, but it never
            // touches PID, DeviceType or the schema chosen above.
            ResetSettings();           
        }

        /// <summary>
        /// Resets only Title, the common descriptor, power and string values, and ReadOnly.
        /// Template, isEdited, the serial-generation flags, the EEPROM fields, LocationID and
        /// isUSBVersionEnabled keep their current values.
        /// </summary>
        private void ResetSettings()
        {
            Title = "";
            VID_PID = 0;
            VID = "0403";
            USBVersion = "USB 2.0";
            RemoteWakeUp = false;
            SelfPowered = false;
            BusPowered = true;
            IOPullDown = false;
            MaxPower = 100;

            ManufactureDesc = "CALVOLOR";
            ProductDesc = "USB <-> Serial Converter";
            SerialNumEnabled = true;
            SerialNumber = "";
            SerialNumPrefix = "FT";          

            ReadOnly = false;
        }

        // Set the parent form to display in the description box.
        public SetParent Set_Parent
        {
            set { set_parent = value; }
        }

        #region Device Public Properties

        /// <summary>
        /// Returns the instance itself.
        /// </summary>
        public FTDevice ftdevice
        {
            get { return this; }
        }

        public bool Erasable
        {
            get { return erasable; }
            set { erasable = value; }
        }
        
        public uint EEPROM_Type
        {
            get { return eeprom_type; }
            set { eeprom_type = value; }
        }
        
        public uint EEPROM_Count
        {
            get { return eeprom_count; }
            set { eeprom_count = value; }
        }

        // Complete XML representation of the device.
        public XmlDocument XML_Document
        {
            // Built on the first read and then cached. Later property changes are not reflected
            // until the cache is replaced or set to null.
            get {
                if (xmldocument == null)
                {
                    xmldocument = GenerateXML();
                }
                return xmldocument; }
            // Assigning null makes the next read rebuild the document from the current properties
            // through GenerateXML.
            set { xmldocument = value; }
        }

        /// <summary>
        /// Holds XSD text, not a file path; Verify_XML writes it to disk before validating.
        /// </summary>
        public string XML_Schema
        {
            get { return xml_schema; }
            set
            {
                xml_schema = value;
            }
        }

        #region Device Specific Functions

        // Device specific treeview & XML construction/parsing
        // Create XML data.
        public CreateXML XML_Create
        {
            get { return xml_device_specific; }
            set
            {
                xml_device_specific = value;
            }
        }

        // Device specific parsing of XML.
        public VerifyXML XML_Parse
        {
            get { return xml_device_specific_parse; }
            set
            {
                xml_device_specific_parse = value;
            }
        }

        // Device specific XML data for templates.
        public ApplyDeviceTemplate Apply_Device_Template
        {
            get { return apply_device_template; }
            set
            {
                apply_device_template = value;
            }
        }

        /// <summary>
        /// Used only from StripXML's default branch. Assigning null means unrecognised nodes are
        /// silently skipped.
        /// </summary>
        public StripDeviceXML Strip_Device_XML
        {
            get { return strip_device_xml; }
            set
            {
                strip_device_xml = value;
            }
        }


        // Device specific load function.
        public DeviceLoad Device_Specific_Load
        {
            get { return device_specific_load; }
            set
            {
                device_specific_load = value;
            }
        }

        #endregion

        // Check if the current document is a template.
        public bool Template
        {
            get { return template; }
            set { template = value; }
        }
        
        // This is used to check if the attached device is a blank device or possibly an unrecognsied EEPROM.
        public bool BlankDevice
        {
            get { return blankdevice; }
            set { blankdevice = value; }
        }

        // True or false to generate a new unique serial number
        public bool GenerateSerial
        {
            get { return generate_serialno; }
            set { generate_serialno = value; }
        }

        // True or false to generate a new unique serial number
        public bool AutoGenerateSerial
        {
            get { return auto_generate_serialno; }
            set { auto_generate_serialno = value; }
        }

        // Document title.
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        // Type of device.  This is set on instantiation of the class.
        public string DeviceType
        {
            get { return devicetype; }
            set { devicetype = value; }
        }

        // Device id including VID and PID
        public int VID_PID
        {
            // Written and read as a plain decimal int, independently of the VID and PID strings.
            // Nothing here keeps the three in step.
            get { return vid_pid; }
            set { vid_pid = value; }
        }

        // Vendor id
        public string VID
        {
            get { return vid; }
            set { vid = value; }
        }

        // Product id
        public string PID
        {
            get { return pid; }
            set { pid = value; }
        }

        // Default PID of device
        // Modify this when a new type of FT device ships with a new standard PID.
        public string DefaultPid
        {
            // Read only by NewDevice, and only when VID_PID is 0.
            get { return defaultpid; }
            set { defaultpid = value; }
        }

        // USB Version.
        public string USBVersion
        {
            get { return usbversion; }
            set { usbversion = value; }
        }

        public bool isUSBVersionEnabled
        {
            get { return isusbversionenabled; }
            set { isusbversionenabled = value; }
        }

        // Remote wakup enable/disable
        public bool RemoteWakeUp
        {
            get { return remotewakeup; }
            set { remotewakeup = value; }
        }

        // Self powered enable/disable
        public bool SelfPowered
        {
            get { return selfpowered; }
            set { selfpowered = value; }
        }

        // Bus powered enable/disable
        public bool BusPowered
        {
            get { return buspowered; }
            set { buspowered = value; }
        }

        // IO pull down
        public bool IOPullDown
        {
            get { return iopulldown; }
            set { iopulldown = value; }
        }

        // Maximum power consumption
        public int MaxPower
        {
            get { return maxpower; }
            set { maxpower = value; }
        }

        // Manufacturer string descriptor
        public string ManufactureDesc
        {
            get { return manufacturerdesc; }
            set { manufacturerdesc = value; }
        }

        // Product description
        public string ProductDesc
        {
            get { return productdesc; }
            set { productdesc = value; }
        }

        // Enable/disable serial number
        public bool SerialNumEnabled
        {
            get { return serialnumenabled; }
            set { serialnumenabled = value; }
        }

        // Serial number
        public string SerialNumber
        {
            get { return serialnumber; }
            set { serialnumber = value; }
        }

        // Prefix for serial number
        public string SerialNumPrefix
        {
            get { return serialprefix; }
            set { serialprefix = value; }
        }

        /// Other public functions
        // This is the device's USB location ID.  It should be unique per USB port and therefore can be used to
        // identify connected devices.
        public uint LocationID
        {
            get { return locationid; }
            set { locationid = value; }
        }

        // Indicates whether the device is read only.
        public bool ReadOnly
        {
            // ResetSettings clears it to false.
            get { return read_only; }
            set { read_only = value; }
        }


        // Has the file been edited?
        public bool isEdited
        {
            // Only stored here; the class itself never sets it.
            get { return edited; }
            set { edited = value; }
        }

        #endregion


        #region Device Specific Public Variables

        // Class reference for FT232H device.
        public FT232H FT232H
        {
            // Each of these per-chip references is null unless NewDevice created that chip type or
            // a caller assigned it.
            get { return ft232h; }
            set { ft232h = value; }
        }

        // Class reference for FT2232H device.
        public FT2232H FT2232H
        {
            get { return ft2232h; }
            set { ft2232h = value; }
        }

        // Class reference for FT4232H device.
        public FT4232H FT4232H
        {
            get { return ft4232h; }
            set { ft4232h = value; }
        }

        // Class reference for FT232R device.
        public FT232R FT232R
        {
            get { return ft232r; }
            set { ft232r = value; }
        }

        // Class reference for FT245R device.
        public FT245R FT245R
        {
            get { return ft245r; }
            set { ft245r = value; }
        }

        // Class reference for FT2232D device.
        public FT2232D FT2232D
        {
            get { return ft2232d; }
            set { ft2232d = value; }
        }

        // Class reference for FT232EX device.
        public FT232EX FT232EX
        {
            get { return ft232ex; }
            set { ft232ex = value; }
        }

        #endregion

       
        // Applies the template
        public bool ApplyTemplate(FTDevice _src, FTDevice _des)
        {
            // Works only on its two arguments, not on the instance it is called on. It copies the
            // common descriptor, power, string and serial-generation settings. DeviceType, Title,
            // ReadOnly, Template, LocationID, the EEPROM fields and isUSBVersionEnabled are left
            // untouched.
            _des.VID_PID = _src.VID_PID;
            _des.VID = _src.VID;
            _des.PID = _src.PID;
            _des.USBVersion = _src.USBVersion;
            _des.RemoteWakeUp = _src.RemoteWakeUp;
            _des.SelfPowered = _src.SelfPowered;
            _des.BusPowered = _src.BusPowered;
            _des.IOPullDown = _src.IOPullDown;
            _des.MaxPower = _src.MaxPower;

            _des.ManufactureDesc = _src.ManufactureDesc;
            _des.ProductDesc = _src.ProductDesc;
            _des.SerialNumber = _src.SerialNumber;
            _des.SerialNumEnabled = _src.SerialNumEnabled;
            _des.SerialNumPrefix = _src.SerialNumPrefix;

            _des.GenerateSerial = _src.GenerateSerial;
            _des.AutoGenerateSerial = _src.AutoGenerateSerial;

            // The device-specific hook runs only when the type strings match exactly, so applying
            // an AM template to a BM device copies just the common fields above.
            if (_des.DeviceType == _src.DeviceType)
            {
                if (_des.Apply_Device_Template != null)  // Check to ensure the instance of the function is set.
                {
                    _des.Apply_Device_Template(_src);
                }
            }            

            // Returns true in every case; callers cannot detect a partial copy from this result.
            return true;
        }


        /// <summary>
        /// Build XML document
        /// </summary>
        /// <returns>XmlNode</returns>
        public XmlDocument GenerateXML()
        {
            // Declaration
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            // The declaration is appended first so that it precedes the root element in the saved
            // file.
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);

            // Every section below hangs off this root. The same root is handed to the
            // device-specific hook at the end.
            XmlNode root = doc.CreateElement("FT_EEPROM");
            doc.AppendChild(root);            

            // FT Eprom
            // Type of device
            XmlNode eprom = doc.CreateElement("Chip_Details");
            root.AppendChild(eprom);

            XmlNode type = doc.CreateElement("Type");
            eprom.AppendChild(type);
            // Uses the field directly, so the type string written here is exactly what ParseXML
            // and StripXML later copy back into DeviceType.
            type.InnerText = devicetype;

            //************************************************************** 
            // USBDevice Descriptors
            XmlNode usbdd = doc.CreateElement("USB_Device_Descriptor");
            root.AppendChild(usbdd);
            
            //VID/PID=====================================================
            XmlNode vid_pid = doc.CreateElement("VID_PID");
            // Written as decimal text because ParseXML and StripXML read it back with
            // Convert.ToInt32. For example, 0 is stored as "0".
            vid_pid.InnerText = System.Convert.ToString(this.VID_PID);

            XmlNode vid = doc.CreateElement("idVendor");
            vid.InnerText = this.vid;

            XmlNode pid = doc.CreateElement("idProduct");
            pid.InnerText = this.pid;

            XmlNode usbversion = doc.CreateElement("bcdUSB");

            usbversion.InnerText = this.usbversion;

            // Children are appended in the order VID_PID, idVendor, idProduct, bcdUSB; a schema
            // used by Verify_XML may depend on this order.
            usbdd.AppendChild(vid_pid);
            usbdd.AppendChild(vid);
            usbdd.AppendChild(pid);
            usbdd.AppendChild(usbversion);
           
            // USB Config Descriptors===============================================================
            XmlNode usbcfg = doc.CreateElement("USB_Config_Descriptor");
            root.AppendChild(usbcfg);

            //bmAttribute
            XmlNode bmAttribs = doc.CreateElement("bmAttributes");
            usbcfg.AppendChild(bmAttribs);

            // Create the power settings within bmAttributes tree.
            XmlNode wakeup = doc.CreateElement("RemoteWakeupEnabled");
            XmlNode selfpower = doc.CreateElement("SelfPowered");
            XmlNode buspower = doc.CreateElement("BusPowered");

            // Store the values within the cells.
            buspower.InnerText = this.buspowered.ToString().ToLower();            
            // Booleans are lower-cased so the output reads "true"/"false". Convert.ToBoolean
            // accepts these when the file is parsed again.
            selfpower.InnerText = this.selfpowered.ToString().ToLower();            
            wakeup.InnerText = this.remotewakeup.ToString().ToLower();            

            // Appended in the order wakeup, self-powered, bus-powered, regardless of the order in
            // which the text was assigned above.
            bmAttribs.AppendChild(wakeup);
            bmAttribs.AppendChild(selfpower);
            bmAttribs.AppendChild(buspower);           

            // IO pull down
            XmlNode iopdown = doc.CreateElement("IOpullDown");
            XmlNode maxpower = doc.CreateElement("MaxPower");

            iopdown.InnerText = this.iopulldown.ToString().ToLower();
            // Uses the current culture's integer formatting; Convert.ToInt32 reads it back on
            // parsing.
            maxpower.InnerText = this.maxpower.ToString();
            usbcfg.AppendChild(iopdown);
            usbcfg.AppendChild(maxpower);
                        
            // USB string descriptors==========================================================
            XmlNode strings = doc.CreateElement("USB_String_Descriptors");
            root.AppendChild(strings);            

            // Strings
            XmlNode manu = doc.CreateElement("Manufacturer");
            XmlNode desc = doc.CreateElement("Product_Description");
            XmlNode serialenable = doc.CreateElement("SerialNumber_Enabled");
            XmlNode serial = doc.CreateElement("SerialNumber");
            XmlNode prefix = doc.CreateElement("SerialNumberPrefix");

            // Inner text for all of the strings.
            manu.InnerText = this.manufacturerdesc;
            desc.InnerText = this.productdesc;
            // Like the other flags, stored lower-case so the round trip through Convert.ToBoolean
            // works.
            serialenable.InnerText = this.serialnumenabled.ToString().ToLower();
            serial.InnerText = this.serialnumber;
            prefix.InnerText = this.serialprefix;

            strings.AppendChild(manu);
            strings.AppendChild(desc);
            strings.AppendChild(serialenable);
            strings.AppendChild(serial);
            strings.AppendChild(prefix);

            // Device specific XML
            if (xml_device_specific != null)
            {
                // Build the XML tree.
                xml_device_specific(ref doc, root);
            }
                        
            // Returns the document held after the hook, which may differ from the one created at
            // the top because the hook receives it by ref.
            return doc;
        }

        // This function is used to verify the XML data.
        public bool Verify_XML(string xmldoc)
        {
            // The argument is passed to XmlDocument.Load, so it is a file path or URI, not XML
            // text. On success the loaded document replaces the cached one; on failure the
            // previous cache is kept.
            XmlDocument xmld = new XmlDocument();
            // With no resolver, external resources referenced by the file, such as a DTD or
            // external entities, are not fetched during Load.
            xmld.XmlResolver = null;

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Creates or overwrites temp.xsd in the process's current directory before the
                // schema is known to exist.
                TextWriter tw = new StreamWriter("temp.xsd");

                // When XML_Schema is set, the file is closed immediately so the schema set below
                // can read it.
                if (XML_Schema != null)
                {
                    tw.Write(XML_Schema);
                    tw.Close();
                }
                else  // No schema checker available.
                {
                    // Path with no schema: the file only has to be well-formed XML, and any load
                    // error falls through to the catch below.
                    xmld.Load(xmldoc);

                    xmldocument = xmld;

                    tw.Close();

                    // Removes the empty temp.xsd created above, since no schema was written to it.
                    File.Delete("temp.xsd");

                    return true;
                }

                // A null target namespace tells the schema set to use the one declared inside the
                // XSD.
                settings.Schemas.Add(null, "temp.xsd");

                settings.ValidationType = ValidationType.Schema;
                                
                xmld.Load(xmldoc);

                // The loaded document is re-serialised through InnerXml and read by a validating
                // reader, so validation runs on the in-memory content rather than on the original
                // file.
                XmlReader reader = XmlReader.Create(new StringReader(xmld.InnerXml), settings);

                while (reader.Read()) ;  // Load the document.

                // tw is never null at this point, so the temporary schema file is always deleted
                // on the success path.
                if (tw != null)
                {
                    // Delete the xsd file.
                    File.Delete("temp.xsd");
                }

                // The document is cached only after the reader has consumed it without throwing.
                // No validation handler is registered, so a schema violation raises an exception
                // and skips this line.
                xmldocument = xmld;

                return true;
            }
            catch
            {
                // Any failure reaches this handler: a missing file, malformed XML, an unreadable
                // schema or a validation error. Each one shows the same template-mismatch warning
                // and returns false.
                MessageBox.Show("This template did not open correctly.\r\n\r\n" +
                        "The template did not match the FT_Prog schema and therefore may not appear correctly.\r\n" +
                        "This template may have been created with an old version of FT_Prog.", "Template did not match schema.",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
        }


        /// Parse the device XML file.  This function is used when opening templates.
        public bool ParseXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)  // Function to parse XML data.
        {
            // Handles one node per call and attaches a Panels help entry to the matching tree
            // node. Leaf elements also copy their text into the matching property.
            try
            {
                // Check the device type
                switch (xmlNode.Name)
                {
                    // Parent tree folder.
                    case "Chip_Details":
                        // Group elements only get a panel and help text here; they change no
                        // settings.
                        tn.Tag = new Panels(f.pChipDetails, "Chip Details\r" + "\r" + "Determines the type of CALVOLOR device.");

                        break;
                    case "FT_EEPROM":
                        tn.Tag = new Panels(f.pDeviceOverview, "FT EEPROM\r\n\r\n" +
                            "Structural representation of the contents of the EEPROM of an CALVOLOR device.");
                        break;
                    // Device type.        
                    case "Type":
                        // Changes only the type string. It neither re-runs NewDevice nor creates a
                        // per-chip object for the new type.
                        this.DeviceType = xmlNode.InnerText;
                        tn.Tag = new Panels(f.pChipDetails, "Device Type \r\n\r\n" +
                            "Specifies the current chip type.  This value can only be altered on templates.");
                        break;

                    // Device strings  
                    case "USB_Device_Descriptor":

                        tn.Tag = new Panels(f.pDeviceDescriptors, "USB Device Descriptors\r" + "\r" +
                            "Allows the user to alter the Vendor ID/Product ID as well as the USB version.");
                        break;
                    case "VID_PID":
                        // A non-numeric value throws here before the tree node's Tag is set, so
                        // the catch returns false and the node has no panel.
                        this.VID_PID = System.Convert.ToInt32(xmlNode.InnerText);

                        tn.Tag = new Panels(f.pDeviceDescriptors, "Vendor ID & Product ID\r\n" + "\r\n" +
                            "The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will " +
                            "require the .inf files within the driver to be changed in order to install the device.");
                        break;
                    case "idVendor":
                        this.VID = xmlNode.InnerText;

                        tn.Tag = new Panels(f.pDeviceDescriptors, "Vendor ID & Product ID\r\n" + "\r\n" +
                            "The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will " +
                            "require the .inf files within the driver to be changed in order to install the device.");
                        break;
                    case "idProduct":
                        this.PID = xmlNode.InnerText;

                        tn.Tag = new Panels(f.pDeviceDescriptors, "Vendor ID & Product ID\r\n" + "\r\n" +
                            "The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will " +
                            "require the .inf files within the driver to be changed in order to install the device.");
                        break;
                    case "bcdUSB":
                        this.USBVersion = xmlNode.InnerText;

                        tn.Tag = new Panels(f.pDeviceDescriptors, "USB Version\r" + "\r" +
                            "The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB " +
                            "2.0. This has no effect on the functionality of the devices, however for USB compliance " +
                            "testing we recommend that you choose USB 2.0.  The AM series of devices have a hard " +
                            "coded USB version 1.1.");
                        break;
                    case "USB_Config_Descriptor":
                        tn.Tag = new Panels(f.pConfigDescriptors, "USB Config Descriptors\r" + "\r" +
                            "Power settings for the device.");
                        break;
                    case "bmAttributes":
                        tn.Tag = new Panels(f.pConfigDescriptors, "bmAttributes\r\n" + "\r\n" +
                            "Specifies the power parameters for the configuration.");
                        break;
                    case "RemoteWakeupEnabled":
                        // Convert.ToBoolean accepts "true"/"false" in any case. Any other text
                        // throws and makes this method return false.
                        this.RemoteWakeUp = System.Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pConfigDescriptors, "USB Remote Wakeup\r" + "\r" +
                            "Resume a PC from the USB suspend (sleep) state.  This option is not available on the FT8U245AM chip.");
                        break;
                    case "SelfPowered":
                        this.SelfPowered = System.Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pConfigDescriptors, "Self Powered\r\n" + "\r\n" +
                            "If the device requires no current from the USB port then enter 0 in the Max Power field.  If " +
                            "this is a hybrid device that requires power drawn from the port then enter the value within the max power field.");
                        break;
                    case "BusPowered":
                        this.BusPowered = System.Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pConfigDescriptors, "Bus Powered USB Device\r\n" + "\r\n" +
                            "Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.\r\n" +
                            "High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.");
                        break;
                    case "IOpullDown":
                        this.IOPullDown = System.Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pConfigDescriptors, "Pull Down IO Pins In USB Suspend\r" + "\r" +
                            "Select this option to minimize the USB suspend current.");
                        break;
                    case "MaxPower":
                        this.MaxPower = System.Convert.ToInt32(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pConfigDescriptors, "Max Power\r\n" + "\r\n" +
                            "The max current drawn through the USB port when the device is connected.  If this is a true self " +
                            "powered device then leave the field blank.  Maximum value 500mAmps.");
                        break;

                    case "USB_String_Descriptors":
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "USB String Descriptors\r" + "\r" +
                            "Allows the user to alter the manufacturer, product description and serial number strings.");
                        break;
                    case "Manufacturer":
                        this.ManufactureDesc = xmlNode.InnerText;
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "Manufacturer\r\n" + "\r\n" +
                            "The manufacturer string that will appear in the EEPROM, default is 'CALVOLOR'.  Product Description " +
                            "+ Manufacturer + Serial Number cannot be more than 46 characters.");
                        break;
                    case "Product_Description":
                        // Assigns the field directly; this has the same effect as the property,
                        // whose setter only stores the value.
                        productdesc = xmlNode.InnerText;
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "Product Description\r\n" + "\r\n" + 
                            "The product description that will appear in the EEPROM, default " +
                            "is 'USB <-> Serial Cable'.  Product Description + Manufacturer + Serial Number cannot be more than 46 characters.");
                        break;
                    case "SerialNumber_Enabled":
                        this.SerialNumEnabled = System.Convert.ToBoolean(xmlNode.InnerText);
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "Serial Number\r\n" + "\r\n" +
                            "The serial number to be programmed into the EEPROM.  If the serial number text box is left blank, FT Prog " +
                            "will generate a unique serial number for each device.  Alternatively you can specify the " +
                            "first two characters of the serial number in the prefix box and FT Prog will generate the rest.  Max number " +
                            "of characters is 16.");
                        break;
                    case "SerialNumber":
                        this.SerialNumber = xmlNode.InnerText;
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "Serial Number\r\n" + "\r\n" +
                            "The serial number to be programmed into the EEPROM.  If the serial number text box is left blank, FT Prog " +
                            "will generate a unique serial number for each device.  Alternatively you can specify the " +
                            "first two characters of the serial number in the prefix box and FT Prog will generate the rest.  Max number " +
                            "of characters is 16.");
                        break;
                    case "SerialNumberPrefix":
                        this.SerialNumPrefix = xmlNode.InnerText;
                        tn.Tag = new Panels(f.pUSBStringDescriptors, "Serial Number\r\n" + "\r\n" +
                            "The serial number to be programmed into the EEPROM.  If the serial number text box is left blank, FT Prog " +
                            "will generate a unique serial number for each device.  Alternatively you can specify the " +
                            "first two characters of the serial number in the prefix box and FT Prog will generate the rest.  Max number " +
                            "of characters is 16.");
                        break;                    
                }

                // Called for every node, including those matched above, so a device hook can add
                // its own data or replace the Tag that was just set.
                if (XML_Parse != null)  // Check if a device specific XML function exists.
                {
                    XML_Parse(xmlNode, ref tn, f);
                }

                // Unknown node names are not an error: with no hook set they are ignored and the
                // method still returns true.
                return true;
            }
            catch
            {
                // Any conversion or hook exception ends up here as false. Settings assigned
                // earlier in the same call are not rolled back.
                return false;
            }
        }

        #region Strip XML Data

        /// <summary>
        /// Reloads settings from a saved file by walking every node. Values set before a failure
        /// keep their new values, because the error only shows a message.
        /// </summary>
        public void StripDataXML(string xmlpath)
        {
            try 
            {
                XmlDocument xmld = new XmlDocument();
                xmld.XmlResolver = null;
                // Loads from a path; no schema check is done, unlike Verify_XML.
                xmld.Load(xmlpath);

                // Starts the walk at the document node itself, which has children and therefore
                // also reaches StripXML's default branch.
                Stripper(xmld);
            }
            catch
            {
                MessageBox.Show("Failed to strip data!");
            }
        }

        /// <summary>
        /// Depth-first pre-order walk. A node is handled before its children, and nodes without
        /// children are never passed to StripXML.
        /// </summary>
        private void Stripper(XmlNode xmlNode)
        {
            // An element with text has a child text node, so it qualifies. An empty element such
            // as <SerialNumber/> has no children and is skipped, so that setting keeps its
            // previous value.
            if (xmlNode.HasChildNodes)
            {
                StripXML(xmlNode);
            }

            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                Stripper(node);
            }
        }

        /// <summary>
        /// Mirrors ParseXML's value assignments without touching the tree view, writing most fields
        /// directly rather than through properties.
        /// </summary>
        private void StripXML(XmlNode xmlNode)
        {
            switch (xmlNode.Name)
            {
                case "Type":
                    DeviceType = xmlNode.InnerText;
                    break;
                case "VID_PID":
                    // Parsed from decimal text, as GenerateXML writes it. Non-numeric text throws
                    // and ends the whole strip in StripDataXML's catch.
                    VID_PID = System.Convert.ToInt32(xmlNode.InnerText);
                    break;
                case "idVendor":
                    vid = xmlNode.InnerText;
                    break;
                case "idProduct":
                    pid = xmlNode.InnerText;
                    break;
                case "bcdUSB":
                    usbversion = xmlNode.InnerText;
                    break;
                case "RemoteWakeupEnabled":
                    remotewakeup = System.Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "SelfPowered":
                    selfpowered = System.Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "BusPowered":
                    buspowered = System.Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "IOpullDown":
                    iopulldown = System.Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "MaxPower":
                    maxpower = System.Convert.ToInt32(xmlNode.InnerText);
                    break;

                case "Manufacturer":
                    manufacturerdesc = xmlNode.InnerText;
                    break;
                case "Product_Description":
                    productdesc = xmlNode.InnerText;
                    break;
                case "SerialNumber_Enabled":
                    serialnumenabled = System.Convert.ToBoolean(xmlNode.InnerText);
                    break;
                case "SerialNumber":
                    serialnumber = xmlNode.InnerText;
                    break;
                case "SerialNumberPrefix":
                    serialprefix = xmlNode.InnerText;
                    break;
                // Listed only to keep this group element away from the device hook; other group
                // elements such as Chip_Details still reach it.
                case "USB_String_Descriptors":
                    break;
                // Every other node name, including the document node, FT_EEPROM and the descriptor
                // groups, goes to the device-specific stripper when one is set.
                default:
                    if (strip_device_xml != null)  // Strip device specific XML data.
                    {
                        strip_device_xml(xmlNode);
                    }
                    break;
            }
        }

        #endregion
    }
}
