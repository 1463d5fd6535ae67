using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace FT_Prog
{
    /// <summary>
    /// Main window: scans and decodes the devices, shows each one's XML as a tree whose entries
    /// show their panel and help text, opens and saves templates, and programs a device. The
    /// console program creates it too, for GetDeviceType and generateSerialNumber.
    /// </summary>
    public partial class FTDIreprogrammer : Form
    {
        private static Random random = new Random();
        private static char[] serialDigits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

        private ProgramDevice pDev = new ProgramDevice();
        private List<FTDevice> devices = new List<FTDevice>();
        private FTDevice template;

        public FTDIreprogrammer()
        {
            InitializeComponent();
        }

        private void tsbScan_Click(object sender, EventArgs e)
        {
            ScanAndParse();
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Templates (*.xml)|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                    OpenTemplate(dialog.FileName);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Templates (*.xml)|*.xml";
                if (SelectedDevice() != null && dialog.ShowDialog() == DialogResult.OK)
                    SaveTemplate(dialog.FileName);
            }
        }

        private void tsbProgram_Click(object sender, EventArgs e)
        {
            ProgramSelected();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // An entry with no panel of its own (a text entry) shows the nearest one above it.
            TreeNode node = e.Node;
            while (node != null && !(node.Tag is Panels))
                node = node.Parent;
            Panels panels = node == null ? null : (Panels)node.Tag;
            foreach (Control panel in pHost.Controls)
                panel.Visible = panels != null && panel == panels.Panel;
            txtHelp.Text = panels == null || panels.Text == null ? "" : panels.Text.Replace("\r\n", "\r").Replace("\r", Environment.NewLine);

            FTDevice ft = SelectedDevice();
            if (ft.Device_Specific_Load != null)
                ft.Device_Specific_Load(this);
        }

        /// <summary>
        /// Reads and decodes every device into the output box, and shows a tree for each.
        /// </summary>
        internal void ScanAndParse()
        {
            RemoveTrees(false);
            devices.Clear();
            pDev.selectDevice(ref devices, rtbOutput, progressBar);
            for (int i = 0; i < devices.Count; i++)
                AddTree(devices[i], "Device " + i + ": " + devices[i].DeviceType);
        }

        internal void OpenTemplate(string path)
        {
            RemoveTrees(true);
            template = new FTDevice(GetDeviceType(path));
            if (!template.Verify_XML(path))
            {
                template = null;
                return;
            }
            template.Template = true;
            AddTree(template, "Template: " + System.IO.Path.GetFileName(path));
        }

        internal void SaveTemplate(string path)
        {
            SelectedDevice().GenerateXML().Save(path);
        }

        /// <summary>
        /// Writes the selected scanned device, with the open template's settings applied first.
        /// </summary>
        internal bool ProgramSelected()
        {
            FTDevice ft = SelectedDevice();
            if (ft == null || ft.Template)
                return false;
            if (template != null)
            {
                ft.ApplyTemplate(template, ft);
                if (ft.SerialNumber == "")
                    ft.SerialNumber = generateSerialNumber(ft.SerialNumPrefix);
            }
            bool done = pDev.writeDevice(ft, rtbOutput);
            rtbOutput.AppendText(done ? "Programmed successfully.\r\n" : "Programming failed.\r\n");
            return done;
        }

        /// <summary>
        /// The device (or template) of the selected tree entry: the Tag of its top entry.
        /// </summary>
        private FTDevice SelectedDevice()
        {
            TreeNode node = treeView.SelectedNode;
            while (node != null && node.Parent != null)
                node = node.Parent;
            return node == null ? null : (FTDevice)node.Tag;
        }

        private void RemoveTrees(bool templates)
        {
            for (int i = treeView.Nodes.Count - 1; i >= 0; i--)
                if (((FTDevice)treeView.Nodes[i].Tag).Template == templates)
                    treeView.Nodes.RemoveAt(i);
        }

        private void AddTree(FTDevice ft, string title)
        {
            TreeNode root = new TreeNode(title);
            root.Tag = ft;
            AddNode(ft, ft.XML_Document.DocumentElement, root.Nodes);
            treeView.Nodes.Add(root);
            root.Expand();
        }

        /// <summary>
        /// One entry per XML node, text nodes showing their value; ParseXML tags each entry.
        /// </summary>
        private void AddNode(FTDevice ft, XmlNode xmlNode, TreeNodeCollection parent)
        {
            TreeNode tn = new TreeNode(xmlNode.NodeType == XmlNodeType.Text ? xmlNode.Value : xmlNode.Name);
            ft.ParseXML(xmlNode, ref tn, this);
            parent.Add(tn);
            foreach (XmlNode child in xmlNode.ChildNodes)
                AddNode(ft, child, tn.Nodes);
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
