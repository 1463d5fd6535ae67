using System.Linq;
using Xunit;

namespace FT_Prog.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void Scan_lists_each_chip_once_and_returns_0()
        {
            using (Bench bench = new Bench())
            {
                bench.Add("a", "FT_DEVICE_2232H", 16);
                bench.Add("b", "FT_DEVICE_232R", 32);
                string output;
                Assert.Equal(0, Bench.Run(out output, "scan"));
                string[] lines = output.Split('\n').Where(l => l.StartsWith("Device ")).ToArray();
                Assert.Equal(new[] { "Device 0: FT_DEVICE_2232H, Test a A, SN16", "Device 1: FT_DEVICE_232R, Test b, SN32" },
                    lines.Select(l => l.TrimEnd('\r')));
            }
        }
    }
}
