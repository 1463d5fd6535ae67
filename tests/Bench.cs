using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FT_Prog.Tests
{
    /// <summary>
    /// A temporary folder of device files that the FTD2XX_NET stand-in reads as the bench.
    /// </summary>
    class Bench : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "bench" + Guid.NewGuid().ToString("N"));

        public Bench()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", Folder);
        }

        /// <summary>Adds a device whose words are all FFFF, or the given words.</summary>
        public void Add(string name, string type, uint location, int size = 128, ushort[] words = null)
        {
            words = words ?? Enumerable.Repeat((ushort)0xFFFF, size).ToArray();
            File.WriteAllLines(Path.Combine(Folder, name + ".txt"),
                new[] { type + " " + location + " SN" + location + " Test " + name }
                .Concat(words.Select(w => w.ToString("X4"))));
        }

        public ushort[] Words(string name)
        {
            return File.ReadAllLines(Path.Combine(Folder, name + ".txt")).Skip(1)
                .SelectMany(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Select(w => Convert.ToUInt16(w, 16)).ToArray();
        }

        /// <summary>Decodes a device's words as scan does, for an EEPROM of the given type.</summary>
        public FTDevice Decode(string name, string type, uint eepromType = 86)
        {
            FTDevice d = new FTDevice(type);
            d.EEPROM_Type = eepromType;
            new ProgramDevice().ParseDevice(ref d, Words(name));
            return d;
        }

        /// <summary>Runs the console program's commands as its Main does, with the output captured.</summary>
        public static int Run(out string output, params string[] args)
        {
            TextWriter saved = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                return new FT_Prog_CommandLine.commandClass().readCommand(args);
            }
            finally
            {
                Console.SetOut(saved);
                output = sw.ToString();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
            Directory.Delete(Folder, true);
        }
    }
}
