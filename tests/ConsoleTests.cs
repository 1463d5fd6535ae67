/*
 * Tests of the console program's command list, run through Bench.Run against a temporary bench of
 * device files. Commands chain in one argument list: scan runs first and fills the list that later
 * index arguments such as "0", "*" or "5" refer to. The tests pin the return codes: 0 for success,
 * 1 for an unknown command, 2 for an empty bench, 4 for an unreadable template, 12 for a template
 * without a chip type, 6 for a bad prog or eras index, 8 for a bad cycl index and 9 when gui finds
 * no FT_Prog.exe. They also check the device files' words after each run. The last two tests start
 * real processes: the built console exe under mono for the interactive prompt, and the GUI exe,
 * which they find through /proc.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace FT_Prog.Tests
{
    /// <summary>
    /// The console program's commands, run through commandClass.readCommand as its Main runs them.
    /// </summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Builds a template of the given chip type with PID 6099 and the given serial, and saves
        /// it as t.xml in the bench folder; every call overwrites the same file and returns its
        /// path.
        /// </summary>
        static string Template(Bench bench, string type, string serial)
        {
            FTDevice t = new FTDevice(type);
            t.PID = "6099";
            t.SerialNumber = serial;
            string path = Path.Combine(bench.Folder, "t.xml");
            t.GenerateXML().Save(path);
            return path;
        }

        [Fact]
        public void Scan_lists_each_chip_once_and_returns_0()
        {
            using (Bench bench = new Bench())
            {
                // The stub gives this dual-interface chip two nodes, A and B, yet only the A line
                // is expected, so scan lists a chip once and not once per interface.
                bench.Add("a", "FT_DEVICE_2232H", 16);
                bench.Add("b", "FT_DEVICE_232R", 32);
                bench.Add("c", "FT_DEVICE_232H", 48);
                // A programmed dual chip whose type word (0x0A) is none of the known sizes: the
                // size probe must leave its words as they were.
                ushort[] programmed = Enumerable.Range(0, 128).Select(i => (ushort)(0x0300 + i)).ToArray();
                programmed[0x0A] = 0x0000;
                bench.Add("d", "FT_DEVICE_2232", 64, 128, programmed);
                string output;
                Assert.Equal(0, Bench.Run(out output, "scan"));
                // Keeps only the device lines and strips a trailing '\r', so the comparison holds
                // whether the output ends lines with "\n" or "\r\n".
                string[] lines = output.Split('\n').Where(l => l.StartsWith("Device ")).Select(l => l.TrimEnd('\r')).ToArray();
                Assert.Equal(new[] { "Device 0: FT_DEVICE_2232H, Test a A, SN16", "Device 1: FT_DEVICE_232R, Test b, SN32",
                    "Device 2: FT_DEVICE_232H, Test c, SN48", "Device 3: FT_DEVICE_2232, Test d A, SN64" }, lines);
                // The file still holds exactly the words it was created with, so nothing was
                // written to the chip during the scan.
                Assert.Equal(programmed, bench.Words("d"));
            }
        }

        [Fact]
        public void Scan_of_an_empty_bench_returns_2()
        {
            using (Bench bench = new Bench())
            {
                string output;
                // An empty bench folder gives no devices, so scan fails with 2 and the run stops
                // there.
                Assert.Equal(2, Bench.Run(out output, "scan"));
                Assert.Contains("No devices found!", output);
            }
        }

        [Fact]
        public void Prog_with_an_empty_template_serial_writes_it_empty_for_all_and_generates_one_for_a_list()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_232H", 16);
                string path = Template(bench, "FT232H", "");
                string output;
                // "*" programs every listed device; with an empty serial in the template, the
                // serial is written empty.
                Assert.Equal(0, Bench.Run(out output, "scan", "prog", "*", path));
                Assert.Equal("", bench.Decode("h", "FT232H").SerialNumber);

                // A plain index with the same empty-serial template gets a generated serial: "FT"
                // followed by six digits or capitals.
                Assert.Equal(0, Bench.Run(out output, "scan", "prog", "0", path));
                string serial = bench.Decode("h", "FT232H").SerialNumber;
                Assert.Matches("^FT[0-9A-Z]{6}$", serial);
            }
        }

        [Fact]
        public void Prog_rejects_bad_templates_and_indexes_and_skips_another_type()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_2232H", 16);
                string output;
                // A template path that does not exist and a file that is not XML both give 4,
                // while well-formed XML with no chip type gives 12.
                Assert.Equal(4, Bench.Run(out output, "scan", "prog", "0", Path.Combine(bench.Folder, "none.xml")));
                string notXml = Path.Combine(bench.Folder, "bad.xml");
                File.WriteAllText(notXml, "not xml");
                Assert.Equal(4, Bench.Run(out output, "scan", "prog", "0", notXml));
                string noType = Path.Combine(bench.Folder, "notype.xml");
                File.WriteAllText(noType, "<FT_EEPROM><Chip_Details /></FT_EEPROM>");
                Assert.Equal(12, Bench.Run(out output, "scan", "prog", "0", noType));

                string path = Template(bench, "FT232H", "X1");
                // Index 1 is past a list of one device, so prog returns 6.
                Assert.Equal(6, Bench.Run(out output, "scan", "prog", "1", path));
                ushort[] before = bench.Words("h");
                // An FT232H template on an FT2232H chip is reported as a failure, yet the run
                // still returns 0 and the device's words stay unchanged.
                Assert.Equal(0, Bench.Run(out output, "scan", "prog", "0", path));
                Assert.Contains("Failed to program Device 0!", output);
                Assert.Equal(before, bench.Words("h"));
            }
        }

        [Fact]
        public void Eras_blanks_the_listed_device_and_rejects_a_bad_index()
        {
            using (Bench bench = new Bench())
            {
                // The device starts with all-zero words, so the erase can be seen turning every
                // word into FFFF.
                bench.Add("h", "FT_DEVICE_2232H", 16, 128, new ushort[128]);
                string output;
                Assert.Equal(0, Bench.Run(out output, "scan", "eras", "0"));
                Assert.Contains("Device 0 erased successfully.", output);
                Assert.All(bench.Words("h"), w => Assert.Equal(0xFFFF, w));
                // Index 5 is past the one-device list, so eras returns 6, the same code prog uses.
                Assert.Equal(6, Bench.Run(out output, "scan", "eras", "5"));
            }
        }

        [Fact]
        public void Prog_e_and_eras_e_cycle_the_device_and_go_on_with_the_next_command()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_232H", 16);
                string path = Template(bench, "FT232H", "X1");
                string output;
                // prog-e and eras-e each re-enumerate the device after their work, which gives two
                // such lines, and vers still runs afterwards. Because the erase runs after the
                // programming, the device ends fully blank.
                Assert.Equal(0, Bench.Run(out output, "scan", "prog-e", "0", path, "eras-e", "0", "vers"));
                Assert.Contains("Device 0 programmed successfully!", output);
                Assert.Equal(2, output.Split('\n').Count(l => l.StartsWith("Re-enumerating Device 0")));
                Assert.Contains("Version: v", output);
                Assert.All(bench.Words("h"), w => Assert.Equal(0xFFFF, w));
            }
        }

        [Fact]
        public void Cycl_cycles_a_listed_device_and_rejects_an_index_past_the_list()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_232H", 16);
                string output;
                Assert.Equal(0, Bench.Run(out output, "scan", "cycl", "0"));
                Assert.Contains("Re-enumerating Device 0....", output);
                // A cycl index past the list returns 8, which is not the 6 that prog and eras use.
                Assert.Equal(8, Bench.Run(out output, "scan", "cycl", "1"));
            }
        }

        [Fact]
        public void Vers_and_help_answer_and_an_unknown_command_returns_1()
        {
            string output;
            // The first help takes "prog" as its topic and prints that command's format; vers and
            // a bare help, which prints the command list, still run after it.
            Assert.Equal(0, Bench.Run(out output, "help", "prog", "vers", "help"));
            Assert.Contains("Version: v", output);
            Assert.Contains("SCAN   Searches for any devices", output);
            Assert.Contains("Format: PROG", output);
            Assert.Equal(1, Bench.Run(out output, "bogus"));
        }

        [Fact]
        public void The_first_failing_command_ends_the_run_with_its_code()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_232H", 16);
                string output;
                // eras 9 fails with 6, and the second scan never runs: only one "Scanning" line
                // appears.
                Assert.Equal(6, Bench.Run(out output, "scan", "eras", "9", "scan"));
                Assert.Single(output.Split('\n'), l => l.StartsWith("Scanning"));
            }
        }

        /// <summary>The build folder (the test runner may load the assemblies from a shadow copy).</summary>
        static string BuildFolder = Path.GetDirectoryName(new Uri(typeof(ConsoleTests).Assembly.CodeBase).LocalPath);

        [Fact]
        public void The_prompt_runs_typed_commands_past_a_failure_until_exit()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("h", "FT_DEVICE_232H", 16);
                // Runs the built console exe under mono with no arguments, so it waits for
                // commands on its input; the bench folder is passed to the child explicitly.
                ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BuildFolder, "FT_PROG-CmdLine.exe") + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                info.RedirectStandardOutput = true;
                info.EnvironmentVariables["FTD2XX_DEVICES"] = bench.Folder;
                using (Process p = Process.Start(info))
                {
                    // The unknown command is reported after the "FT:>" prompt and the session goes
                    // on to the scan; exit then ends it with 0.
                    p.StandardInput.Write("bogus\nscan\nexit\n");
                    string output = p.StandardOutput.ReadToEnd();
                    Assert.True(p.WaitForExit(30000));
                    Assert.Equal(0, p.ExitCode);
                    Assert.Contains("FT:>bogus is not a recognized command.", output);
                    Assert.Contains("Device 0: FT_DEVICE_232H", output);
                }
                // Input that ends without exit ends the session too.
                using (Process p = Process.Start(info))
                {
                    p.StandardInput.Write("vers\n");
                    p.StandardInput.Close();
                    // The timed wait, followed by Kill, makes a prompt that never ends fail this
                    // test instead of hanging the run.
                    bool exited = p.WaitForExit(30000);
                    if (!exited)
                        p.Kill();
                    Assert.True(exited);
                    Assert.Equal(0, p.ExitCode);
                }
            }
        }

        [Fact]
        public void Gui_starts_FT_Prog_exe_from_the_current_folder()
        {
            string saved = Environment.CurrentDirectory;
            // Collects the ids of processes whose /proc command line contains FT_Prog.exe, which
            // only works where /proc exists. A process that ends while it is being read throws,
            // and the catch skips it.
            Func<int[]> guiProcesses = () => Directory.GetDirectories("/proc")
                .Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit))
                .Where(d => { try { return File.ReadAllText("/proc/" + d + "/cmdline").Contains("FT_Prog.exe"); } catch { return false; } })
                .Select(int.Parse).ToArray();
            // The snapshot taken beforehand keeps GUI processes that were already running from
            // being counted or killed.
            int[] before = guiProcesses();
            try
            {
                // gui looks for FT_Prog.exe in the current folder, so the test moves into the
                // build folder first.
                Environment.CurrentDirectory = BuildFolder;
                string output;
                Assert.Equal(0, Bench.Run(out output, "gui"));
                int[] started = guiProcesses().Except(before).ToArray();
                // The process starts asynchronously, so the test polls up to 100 times at 100 ms
                // intervals, about ten seconds in all.
                for (int wait = 0; started.Length == 0 && wait < 100; wait++)
                {
                    System.Threading.Thread.Sleep(100);
                    started = guiProcesses().Except(before).ToArray();
                }
                Assert.NotEmpty(started);
                foreach (int id in started)
                    Process.GetProcessById(id).Kill();

                Environment.CurrentDirectory = Path.GetTempPath();
                // The temp folder holds no FT_Prog.exe, so gui returns 9.
                Assert.Equal(9, Bench.Run(out output, "gui"));
            }
            finally
            {
                // The working folder is shared by the whole process, so it is put back even when
                // an assertion fails.
                Environment.CurrentDirectory = saved;
            }
        }
    }
}
