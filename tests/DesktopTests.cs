/*
 * Drives the desktop window directly: it scans a temporary bench, selects tree entries and opens,
 * saves and programs templates, then checks the tree, the controls and the device words. The gui
 * alias keeps the desktop assembly's types apart from the same-named types the tests otherwise
 * use, such as FTDevice. Templates built with the unaliased FTDevice are opened by the window, and
 * a template the window saves is programmed by the console. Every test needs a fresh Bench before
 * the window scans, because ScanAndParse reads the folder that the Bench points the stub at.
 */
extern alias gui;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Window = gui::FT_Prog.FTDIreprogrammer;

namespace FT_Prog.Tests
{
    /// <summary>
    /// The desktop program's jobs, run through its window's own methods on a temporary bench.
    /// </summary>
    public class DesktopTests
    {
        /// <summary>
        /// Shows the window, because a WinForms control reports Visible as false while its form is
        /// hidden, and the panel checks depend on Visible.
        /// </summary>
        static Window Open()
        {
            Window window = new Window();
            window.Show();
            return window;
        }

        /// <summary>
        /// Descends one tree level for each path element, matching on exact text; Single throws if
        /// an element matches no entry or more than one.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, params string[] path)
        {
            TreeNode node = nodes.Cast<TreeNode>().Single(n => n.Text == path[0]);
            return path.Length == 1 ? node : Find(node.Nodes, path.Skip(1).ToArray());
        }

        /// <summary>
        /// Lists every node depth-first, each parent before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        [Fact]
        public void Scan_and_parse_gives_each_device_a_tree_whose_entries_carry_panels()
        {
            using (Bench bench = new Bench())
            using (Window window = Open())
            {
                bench.Add("a", "FT_DEVICE_2232H", 16);
                bench.Add("b", "FT_DEVICE_232H", 32);
                bench.Add("c", "FT_DEVICE_2232", 48, 64);
                // Chips of types the scan does not know, one of them named by a number only, are
                // skipped and take no device number.
                bench.Add("d", "FT_DEVICE_NEW", 64);
                // Enum.TryParse accepts a bare number, so "9" gives an FT_DEVICE value that is
                // none of the named members.
                bench.Add("e", "9", 80);
                bench.Add("f", "FT_DEVICE_232H", 96);
                window.ScanAndParse();
                // Chip f becomes Device 3 because d and e are skipped. FT_DEVICE_2232 shows as
                // "FT2232D/C", and the two-interface FT2232H gets a single entry.
                Assert.Equal(new[] { "Device 0: FT2232H", "Device 1: FT232H", "Device 2: FT2232D/C", "Device 3: FT232H" },
                    window.treeView.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("Read EEPROM Device 3", window.rtbOutput.Text);
                Assert.DoesNotContain("Read EEPROM Device 4", window.rtbOutput.Text);
                // Every element entry, except the FT232H's IO_Pins group, which its model leaves
                // without a panel of its own.
                Assert.All(All(window.treeView.Nodes).Where(n => n.Level > 0 && n.Nodes.Count > 0 && !n.FullPath.EndsWith("FT232H\\FT_EEPROM\\Hardware_Specific\\IO_Pins")),
                    n => Assert.True(n.Tag is gui::FT_Prog.Panels, n.FullPath));
            }
        }

        [Fact]
        public void Selecting_an_entry_shows_its_panel_and_text_and_loads_the_device_into_the_controls()
        {
            using (Bench bench = new Bench())
            using (Window window = Open())
            {
                ushort[] words = new ushort[128];
                words[0x00] = 0x0001;  // port A in 245 FIFO mode
                words[0x0C] = 0x0056;  // a 128-word EEPROM
                words[0x7F] = 0x1234;  // not blank
                bench.Add("a", "FT_DEVICE_2232H", 16, 128, words);
                window.ScanAndParse();
                // Setting SelectedNode fires the window's own selection handling, as a click
                // would.
                window.treeView.SelectedNode = Find(window.treeView.Nodes, "Device 0: FT2232H", "FT_EEPROM", "Hardware_Specific", "Port_A", "Hardware");
                // Only port A's hardware panel is shown, not port B's.
                Assert.True(window.p2232H_Hardware_A.Visible);
                Assert.False(window.p2232H_Hardware_B.Visible);
                Assert.StartsWith("Hardware", window.txtHelp.Text);
                Assert.True(window.rb_FT2232H_PortA_FIFO245.Checked);
                Assert.False(window.rb_FT2232H_PortA_UART.Checked);
                Assert.True(window.rb_FT2232H_PortA_D2XX.Checked);
            }
        }

        [Fact]
        public void A_saved_template_reopens_and_the_console_programs_with_it()
        {
            using (Bench bench = new Bench())
            using (Window window = Open())
            {
                bench.Add("a", "FT_DEVICE_2232H", 16);
                window.ScanAndParse();
                // Selects the scanned device's entry before saving, and the test then reopens the
                // saved file.
                window.treeView.SelectedNode = window.treeView.Nodes[0];
                string path = Path.Combine(bench.Folder, "saved.xml");
                window.SaveTemplate(path);
                window.OpenTemplate(path);
                // The opened template becomes a second root entry named after its file, tagged
                // with the desktop assembly's FTDevice.
                Assert.Equal("Template: saved.xml", window.treeView.Nodes[1].Text);
                Assert.Equal("FT2232H", ((gui::FT_Prog.FTDevice)window.treeView.Nodes[1].Tag).DeviceType);

                string output;
                // The console accepts the file the desktop saved, so both programs read the same
                // template format.
                Assert.Equal(0, Bench.Run(out output, "scan", "prog", "0", path));
                Assert.Contains("Device 0 programmed successfully!", output);
            }
        }

        [Fact]
        public void Program_writes_the_open_templates_values_into_the_device()
        {
            using (Bench bench = new Bench())
            using (Window window = Open())
            {
                bench.Add("a", "FT_DEVICE_232H", 16);
                FTDevice t = new FTDevice("FT232H");
                t.PID = "6099";
                t.ProductDesc = "Widget";
                t.FT232H.C2 = "TXDEN";
                string path = Path.Combine(bench.Folder, "t.xml");
                t.GenerateXML().Save(path);

                window.ScanAndParse();
                window.OpenTemplate(path);
                // Entry 0 is the scanned device and entry 1 is the opened template;
                // ProgramSelected returns true on success.
                window.treeView.SelectedNode = window.treeView.Nodes[0];
                Assert.True(window.ProgramSelected());

                FTDevice d = bench.Decode("a", "FT232H");
                Assert.Equal("6099", d.PID);
                Assert.Equal("Widget", d.ProductDesc);
                Assert.Equal("TXDEN", d.FT232H.C2);
                // The template sets no serial, so programming writes a generated one.
                Assert.Matches("^FT[0-9A-Z]{6}$", d.SerialNumber);
            }
        }
    }
}
