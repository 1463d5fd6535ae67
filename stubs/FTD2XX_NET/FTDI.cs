// Stand-in for the chip maker's FTD2XX_NET wrapper and for the chips themselves; not the
// maker's code. Written from the calls in src/ only: it simulates a bench of devices kept as
// text files in the folder named by the FTD2XX_DEVICES environment variable.
//
// Device file (*.txt): line 1 is "<FT_DEVICE name> <location id> <serial number> <description>",
// the description being the rest of the line; the following lines hold the EEPROM words in hex,
// whitespace-separated. Their count (64, 128 or 256) is the EEPROM's size.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FTD2XX_NET
{
    public class FTDI
    {
        /// <summary>
        /// The library's FT_STATUS has more members (FT_DEVICE_NOT_OPENED, FT_INVALID_PARAMETER and
        /// others), so FT_IO_ERROR is 3 here but 4 there; this stub returns only these four.
        /// </summary>
        public enum FT_STATUS
        {
            FT_OK,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_IO_ERROR
        }

        /// <summary>
        /// The library's FT_DEVICE also has members such as FT_DEVICE_100AX, so the members after
        /// FT_DEVICE_AM carry other numbers there than here.
        /// </summary>
        public enum FT_DEVICE
        {
            FT_DEVICE_BM,
            FT_DEVICE_AM,
            FT_DEVICE_2232,
            FT_DEVICE_232R,
            FT_DEVICE_2232H,
            FT_DEVICE_4232H,
            FT_DEVICE_232H,
            FT_DEVICE_UNKNOWN
        }

        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        /// <summary>One simulated chip: its file, its nodes (one per interface) and its words.</summary>
        private class Device
        {
            public string Path;
            public string Header;
            public ushort[] Words;
            public List<FT_DEVICE_INFO_NODE> Nodes = new List<FT_DEVICE_INFO_NODE>();

            public void Save()
            {
                var lines = new List<string> { Header };
                for (int i = 0; i < Words.Length; i += 8)
                    lines.Add(string.Join(" ", Words.Skip(i).Take(8).Select(w => w.ToString("X4"))));
                File.WriteAllLines(Path, lines);
            }
        }

        private Device open;
        private byte latency = 16;

        private static List<Device> LoadBench()
        {
            var bench = new List<Device>();
            string folder = Environment.GetEnvironmentVariable("FTD2XX_DEVICES");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return bench;
            foreach (string path in Directory.GetFiles(folder, "*.txt").OrderBy(p => p, StringComparer.Ordinal))
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length == 0)
                    continue;
                string[] head = lines[0].Split(new[] { ' ' }, 4);
                var dev = new Device { Path = path, Header = lines[0] };
                dev.Words = lines.Skip(1)
                    .SelectMany(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    .Select(w => Convert.ToUInt16(w, 16)).ToArray();
                FT_DEVICE type;
                if (!Enum.TryParse(head[0], out type))
                    type = FT_DEVICE.FT_DEVICE_UNKNOWN;
                int interfaces = type == FT_DEVICE.FT_DEVICE_4232H ? 4
                    : (type == FT_DEVICE.FT_DEVICE_2232 || type == FT_DEVICE.FT_DEVICE_2232H) ? 2 : 1;
                uint loc = Convert.ToUInt32(head[1]);
                string description = head.Length > 3 ? head[3] : "";
                for (int i = 0; i < interfaces; i++)
                {
                    dev.Nodes.Add(new FT_DEVICE_INFO_NODE
                    {
                        Type = type,
                        LocId = loc + (uint)i,
                        SerialNumber = head[2],
                        Description = interfaces > 1 ? description + " " + (char)('A' + i) : description
                    });
                }
                bench.Add(dev);
            }
            return bench;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)LoadBench().Sum(d => d.Nodes.Count);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            var nodes = LoadBench().SelectMany(d => d.Nodes).ToList();
            for (int i = 0; i < devicelist.Length && i < nodes.Count; i++)
                devicelist[i] = nodes[i];
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByLocation(uint location)
        {
            open = LoadBench().FirstOrDefault(d => d.Nodes.Any(n => n.LocId == location));
            latency = 16;
            return open == null ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            open = null;
            return FT_STATUS.FT_OK;
        }

        public bool IsOpen
        {
            get { return open != null; }
        }

        public FT_STATUS ReadEEPROMLocation(uint Address, ref ushort EEValue)
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            EEValue = open.Words[Address % open.Words.Length];
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WriteEEPROMLocation(uint Address, ushort EEValue)
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            open.Words[Address % open.Words.Length] = EEValue;
            return Save();
        }

        public FT_STATUS EraseEEPROM()
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            for (int i = 0; i < open.Words.Length; i++)
                open.Words[i] = 0xFFFF;
            return Save();
        }

        private FT_STATUS Save()
        {
            try
            {
                open.Save();
                return FT_STATUS.FT_OK;
            }
            catch (IOException)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        /// <summary>
        /// Only reports whether a device is open; the library's CyclePort makes the device drop off
        /// USB and enumerate again, while here the device stays as it was.
        /// </summary>
        public FT_STATUS CyclePort()
        {
            return open == null ? FT_STATUS.FT_INVALID_HANDLE : FT_STATUS.FT_OK;
        }

        public FT_STATUS GetLatency(ref byte Latency)
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            Latency = latency;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetLatency(byte Latency)
        {
            if (open == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            latency = Latency;
            return FT_STATUS.FT_OK;
        }
    }
}
