using System;
using System.Windows.Forms;
using System.Xml;

namespace FT_Prog
{
    /// <summary>
    /// Main window. Its panels and controls are the ones the device models fill and tag tree
    /// entries with; the console program creates it for GetDeviceType and generateSerialNumber.
    /// </summary>
    public partial class FTDIreprogrammer : Form
    {
        private static Random random = new Random();
        private static char[] serialDigits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

        public FTDIreprogrammer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Chip_Details/Type text of the template, or null when it has none or cannot be read.
        /// </summary>
        public string GetDeviceType(string templatePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(templatePath);
                XmlNode type = doc.SelectSingleNode("//Chip_Details/Type");
                if (type == null || type.InnerText == "")
                    return null;
                return type.InnerText;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A new serial number: the prefix followed by random characters 0-9 and A-Z, up to eight
        /// characters in all.
        /// </summary>
        public string generateSerialNumber(string prefix)
        {
            string serial = prefix;
            while (serial.Length < 8)
                serial += serialDigits[random.Next(serialDigits.Length)];
            return serial;
        }
    }
}
