/*
 * Runs a command interpreter for devices reached through the FTD2XX_NET wrapper. It takes either
 * the words of one command line or, when there are none, lines typed at an FT:> prompt.
 * readCommand passes the words to selectCommand, which switches on each command word and calls a
 * handler. selectCommand and the handlers share the argumentsEaten cursor, and each moves it past
 * the words it has used. scan rebuilds the devices list by reading every attached device's EEPROM,
 * and prog, eras and cycl name devices by their position in that list. Handlers return the numeric
 * status codes declared below, where zero means success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using FT_Prog;
using FTD2XX_NET;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.Xml;


namespace FT_Prog_CommandLine
{
    /// <summary>
    /// Keeps state between commands: in interactive mode one instance serves every typed line, so a
    /// scan on one line sets the device numbers that later lines use.
    /// </summary>
    class commandClass
    {
        #region Constants

        /// <summary>
        /// Single-bit masks for a configuration word; SELF_POWERED (0x0040) and BUS_POWERED
        /// (0x0080) are two separate bits rather than two states of one bit.
        /// </summary>
        public const ushort EXTERNAL_OSCILLATOR = 0x0002;
        public const ushort PULL_DOWN_IN_USB_SUSPEND = 0x0004;
        public const ushort ENABLE_SERIAL_NUMBER = 0x0008;
        public const ushort SELF_POWERED = 0x0040;
        public const ushort BUS_POWERED = 0x0080;
        public const ushort USB_REMOTE_WAKEUP = 0x0020;

        /// <summary>
        /// The eight INVERT masks take one bit each of the high byte, from 0x0100 up to 0x8000, so
        /// all eight OR-ed together make 0xFF00.
        /// </summary>
        public const ushort INVERT_TXD = 0x0100;
        public const ushort INVERT_RXD = 0x0200;
        public const ushort INVERT_RTS = 0x0400;
        public const ushort INVERT_CTS = 0x0800;
        public const ushort INVERT_DTR = 0x1000;
        public const ushort INVERT_DSR = 0x2000;
        public const ushort INVERT_DCD = 0x4000;
        public const ushort INVERT_RI = 0x8000;

        /// <summary>
        /// These reuse 0x0004 and 0x0008 from the group above, so a mask only has meaning against
        /// the word it is tested on; once masks from different groups are OR-ed together they can't
        /// be told apart.
        /// </summary>
        public const ushort HIGH_CURRENT_IO = 0x0004;
        public const ushort LOAD_D2XX_DRIVER = 0x0008;

        /// <summary>
        /// Each port letter gets one nibble: a two-bit drive-current field, then one bit for slew
        /// and one for Schmitt input. For example the B masks 0x0030, 0x0040 and 0x0080 fill bits 4
        /// to 7, and 0x0030 covers bits 4 and 5, which gives values 0 to 3 once shifted down by
        /// four.
        /// </summary>
        public const ushort A_DRIVE_CURRENT = 0x0003;
        public const ushort A_FAST_SLEW = 0x0004;
        public const ushort A_SCMITT_INPUT = 0x0008;

        public const ushort B_DRIVE_CURRENT = 0x0030;
        public const ushort B_FAST_SLEW = 0x0040;
        public const ushort B_SCMITT_INPUT = 0x0080;

        public const ushort C_DRIVE_CURRENT = 0x0300;
        public const ushort C_FAST_SLEW = 0x0400;
        public const ushort C_SCMITT_INPUT = 0x0800;

        public const ushort D_DRIVE_CURRENT = 0x3000;
        public const ushort D_FAST_SLEW = 0x4000;
        public const ushort D_SCMITT_INPUT = 0x8000;

        /// <summary>
        /// The TXDEN masks use the same top four bits as the D drive, slew and Schmitt masks
        /// (0x3000 | 0x4000 | 0x8000 = 0xF000), so they can't share one word with them.
        /// </summary>
        public const ushort A_TXDEN = 0x1000;
        public const ushort B_TXDEN = 0x2000;
        public const ushort C_TXDEN = 0x4000;
        public const ushort D_TXDEN = 0x8000;

        /// <summary>
        /// Bit 4 (0x0010), the same bit as the low drive-current bit of port B.
        /// </summary>
        public const ushort CHANGE_VERSION_NUMBER = 0x0010;

        //Lookup arrays.
        string[] cbus0FT232R = new string[] {    "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                 "TX & RXLED#", "SLEEP#", "CLK48",
                                                 "CLK24", "CLK12", "CLK6", "I/O MODE",
                                                 "BitBang WRn", "BitBang RDn", "RXF#" };
        /// <summary>
        /// The four 14-entry tables agree at positions 0 to 12 and differ only at position 13
        /// (RXF#, TXE#, RD#, WR#), so one index names the same setting in each of them except the
        /// last.
        /// </summary>
        string[] cbus1FT232R = new string[] {    "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                 "TX & RXLED#", "SLEEP#", "CLK48",
                                                 "CLK24", "CLK12", "CLK6", "I/O MODE",
                                                 "BitBang WRn", "BitBang RDn", "TXE#" };
        string[] cbus2FT232R = new string[] {    "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                 "TX & RXLED#", "SLEEP#", "CLK48",
                                                 "CLK24", "CLK12", "CLK6", "I/O MODE",
                                                 "BitBang WRn", "BitBang RDn", "RD#" };
        string[] cbus3FT232R = new string[] {    "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                 "TX & RXLED#", "SLEEP#", "CLK48",
                                                 "CLK24", "CLK12", "CLK6", "I/O MODE",
                                                 "BitBang WRn", "BitBang RDn", "WR#" };
        /// <summary>
        /// This table stops after CLK6 with ten entries. Index 10 is "I/O MODE" in the tables above
        /// but lies past the end here, and reading this array at 10 or more throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[] cbus4FT232R = new string[] {    "TXDEN", "PWRON#", "RXLED#", "TXLED#",
                                                 "TX & RXLED#", "SLEEP#", "CLK48",
                                                 "CLK24", "CLK12", "CLK6" };
        /// <summary>
        /// Four entries in rising order at positions 0 to 3; for example index 2 reads "12mA".
        /// </summary>
        string[] IOdriveFT2232H = new string[] { "4mA", "8mA", "12mA", "16mA" };

        #endregion

        /// <summary>
        /// Shared driver handle; scanCommandHandler and ReadData each open it by location ID, read,
        /// and close it again.
        /// </summary>
        private FTDI d2xx = new FTDI();
        /// <summary>
        /// Does the scanning, EEPROM sizing, blank checks, parsing, writing, erasing and cycling
        /// for the handlers below.
        /// </summary>
        private ProgramDevice pDev = new ProgramDevice();
        /// <summary>
        /// Used here for two things only: reading a template's device type and generating serial
        /// numbers.
        /// </summary>
        private FTDIreprogrammer main = new FTDIreprogrammer();

        private ArrayList serialNumbers = new ArrayList();
        private delegate int ParseHardwareSpec(XmlNode xmlNode, ref FTDevice ft);

        /// <summary>
        /// Result of the last scan, in scan order. A device's number in prog, eras and cycl is its
        /// position here. Until scan runs the list is empty, so numbered commands report "does not
        /// exist" and '*' commands finish without touching anything.
        /// </summary>
        private List<FTDevice> devices = new List<FTDevice>();
        /// <summary>
        /// Cursor into the current word array, shared by selectCommand and every handler. Each must
        /// leave it past the words it used, or selectCommand's loop would read the same words
        /// again.
        /// </summary>
        private int argumentsEaten;

        #region methods

        /// <summary>
        /// Thirty-six digit characters, 0 to 9 then A to Z, so the character at position n is the
        /// digit for value n; for example position 35 is 'Z'.
        /// </summary>
        static private char[] digitTemplate = new char[]
                                                 { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

        #endregion

        #region Error Code status values
                /// <summary>
                /// Operation successful, exiting..
                /// </summary>
                public const int SUCCESS = 0;
                /// <summary>
                /// Invalid command entered.
                /// </summary>
                public const int INVALID_CMD = 1;
                /// <summary>
                /// No devices connected to host PC.
                /// </summary>
                public const int NO_DEVICES = 2;
                /// <summary>
                /// Communication error with the device.
                /// </summary>
                public const int COM_ERROR = 3;
                /// <summary>
                /// Couldn't import the template file.
                /// </summary>
                public const int FILE_ERROR = 4;
                /// <summary>
                /// Application parameter is incorrect.
                /// </summary>
                public const int INVALID_PARAMETER = 5;
                /// <summary>
                /// User used an invalid device index number.
                /// </summary>
                public const int INVALID_DEVICE = 6;
                /// <summary>
                /// Failed to program one or more devices.
                /// </summary>
                public const int PROGRAMMING_FAILED = 7;
                /// <summary>
                /// Enumerating failed (Device not found).
                /// </summary>
                public const int ENUMERATION_FAILED = 8;
                /// <summary>
                /// Failed to open GUI.
                /// </summary>
                public const int APP_ERROR = 9;
                /// <summary>
                /// Failed to cycle a device.
                /// </summary>
                public const int CYCLE_DEV_FAIL = 10;
                /// <summary>
                /// Missing FTD2XX.dll.
                /// </summary>
                public const int DLL_MISSING = 11;
                /// <summary>
                /// Device does not match template...
                /// </summary>
                public const int DEVICE_MISMATCH = 12;
                /// <summary>
                /// Template's device type was not recognized.
                /// </summary>
                public const int UNKNOWN_DEV = 13;
                /// <summary>
                /// Failed to open device.
                /// </summary>
                public const int FAILED_OPEN_DEV = 14;
                /// <summary>
                /// Device has no EEPROM("Blank" device).
                /// </summary>
                public const int NO_EEPROM = 15;
                /// <summary>
                /// Template is invalid.
                /// </summary>
                public const int TEMPLATE_INVALID = 16;
                /// <summary>
                /// Some other error.
                /// </summary>
                public const int UNKNOWN_ERROR = 255;
        #endregion

        #region CommandLine Functions
        /// <summary>
        /// Takes in command prompt input and draws results from input to command prompt console
        /// </summary>
        public int readCommand(string[] args)
        {
            string[] arguments = null;
            // Resets the cursor so each call starts at the first word.
            argumentsEaten = 0;

            // Non-empty args means command-line mode: all words run as one sequence of commands.
            // For example "scan prog * t.xml" scans, then programs every found device.
            if (args.Count<string>() > 0)
            {
                int returnVal;
                arguments = args;
                while (argumentsEaten < arguments.Length)
                {
                    // A positive code stops the run and becomes the method's result, so commands
                    // later on the line don't execute.
                    returnVal = selectCommand(arguments[argumentsEaten], arguments);
                    if (returnVal > 0)
                    {
                        return returnVal;
                    }
                }
                return SUCCESS;
            }
            else
            {
                // Interactive mode. The loop runs until the "exit" command or the end of the
                // input. Return codes are ignored here, so one failed command does not end the
                // session.
                while (true)
                {
                    // Each typed line becomes a fresh word array, so the cursor starts over at
                    // zero.
                    argumentsEaten = 0;
                    Console.Write("FT:>");
                    String input = Console.ReadLine();
                    // ReadLine returns null at end of input, which ends the session as exit does.
                    if (input != null)
                    {
                        // Splitting on single spaces keeps empty words for repeated spaces. For
                        // example "eras  0" gives "eras", "" and "0"; eraseArgumentsLoop then
                        // reads "" as the device list and returns INVALID_DEVICE.
                        seperateCommand(input, ref arguments);
                        if (arguments[0] != null)
                            selectCommand(arguments[0], arguments);
                    }
                    else
                        return SUCCESS;
                }
            }
        }

        /// <summary>
        /// Seperates the command into an array of space separated words.
        /// </summary>
        private void seperateCommand(String s, ref String[] arguments)
        {
            arguments = s.Split(' ');
        }
        #endregion

        #region Command Functions

        /// <summary>
        /// Based on which command string is passed, this function chooses the appropriate
        /// function for the command entered.
        /// </summary>
        private int selectCommand(string command, string[] arguments)
        {
            // The first positive result ends the line and is returned at once.
            int returnValue = SUCCESS;

            // Any exception is printed in full and mapped to APP_ERROR, including an index past
            // the end of arguments when a command lacks its operands. For example a bare "eras"
            // fails reading arguments[1] and ends as APP_ERROR.
            try
            {
                // Runs command after command until the words run out or one of them returns a
                // positive code.
                while (argumentsEaten < arguments.Length)
                {
                    // Matching is case-insensitive, so "SCAN" and "scan" select the same case.
                    switch (arguments[argumentsEaten].ToLower())
                    {
                        case "scan":
                            Console.WriteLine("Scanning for devices...");
                            returnValue = scanCommandHandler();
                            argumentsEaten++;
                            break;
                        case "prog":
                            // The handler itself moves the cursor past "prog" and any "-e",
                            // leaving it on the device list. Adding two here then steps over the
                            // list and the template path. For example "prog -e 0 t.xml" goes from
                            // 0 to 2 in the handler and to 4 here.
                            returnValue = programCommandHandler(arguments);
                            if (arguments[argumentsEaten + 1].Equals("-e"))
                            {
                                argumentsEaten += 3;
                            }
                            else
                            {
                                argumentsEaten += 2;
                            }
                            break;
                        case "prog-e":
                            // With the flag inside the command word, the handler moves one word,
                            // onto the list, and two more steps here pass the list and the path;
                            // for example "prog-e * t.xml" ends at 3.
                            returnValue = programCommandHandler(arguments);
                            argumentsEaten += 2;
                            break;
                        case "eras":
                            // As with prog, the handler leaves the cursor on the device list and
                            // one more step here passes it. For example "eras 0,1" moves to 1 in
                            // the handler and to 2 here.
                            returnValue = eraseCommandHandler(arguments);
                            if (arguments[argumentsEaten].Equals("-e"))
                            {
                                argumentsEaten += 2;
                            }
                            else
                            {
                                argumentsEaten++;
                            }
                            break;
                        case "eras-e":
                            // The flag is in the command word, so the handler steps over that word
                            // and this step passes the list.
                            returnValue = eraseCommandHandler(arguments);
                            argumentsEaten++;
                            break;
                        case "cycl":
                            // enumerateCommandHandler reads the list at cursor+1 without moving
                            // the cursor, so the two steps here pass "cycl" and its list.
                            returnValue = enumerateCommandHandler(arguments);
                            argumentsEaten += 2;
                            break;
                        case "vers":
                            // Takes the version from the running assembly's metadata.
                            Version v = Assembly.GetExecutingAssembly().GetName().Version;
                            Console.WriteLine("FT_Prog-CommandLine");
                            Console.WriteLine("Copyright: (c) 2009 - 2011 Northwind Instruments Ltd.");
                            Console.WriteLine("Version: v" + v.ToString());
                            argumentsEaten++;
                            break;
                        case "help":
                            // displayHelp adds one step when it finds a name after "help", so
                            // "help prog" consumes two words and a bare "help" one.
                            displayHelp(arguments);
                            argumentsEaten++;
                            break;
                        case "exit":
                            // Environment.Exit ends the process with code 0 at once, in either
                            // mode, so no later word in the array is run.
                            Environment.Exit(0);
                            argumentsEaten++;
                            break;
                        case "gui":
                            // A start failure returns APP_ERROR and so stops the rest of the line.
                            returnValue = launchGUIApp();
                            argumentsEaten++;
                            break;
                        // Empty words come from repeated or trailing spaces in a typed line and
                        // are passed over.
                        case "":
                            argumentsEaten++;
                            break;
                        default:
                            Console.Write(arguments[argumentsEaten].ToLower() + " is not a recognized command.\n");
                            argumentsEaten++;
                            // An unknown word stops the rest of the line because INVALID_CMD is
                            // positive.
                            returnValue = INVALID_CMD;
                            break;
                    }
                    if (returnValue > 0)
                        return returnValue;
                }
            }
            catch (Exception e)
            {
                Console.Write(e);
                returnValue = APP_ERROR;
            }
            return returnValue;
        }
        /// <summary>
        /// Handles functionality for the "scan" command
        /// </summary>
        private int scanCommandHandler()
        {
            uint numOfDevices = 0;
            FTDI.FT_DEVICE_INFO_NODE[] node = null;

            //Scans for devices connected to the host PC.
            numOfDevices = pDev.ScanForDevice(ref node);
            // Clearing drops the previous scan, so device numbers come only from this scan. A scan
            // that fails part way leaves just the devices added before the failure.
            devices.Clear();

            //Remove any duplicate entries from the scanned list.
            pDev.FT_RemoveDuplicate(numOfDevices, ref node);

            // Runs up to the scanned count and skips null entries; numbers come from
            // devices.Count, which grows only when a device is added.
            for (int i = 0; i < numOfDevices; i++)
            {
                if (node[i] != null)
                {
                    if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_4232H)
                    {
                        // Printing devices.Count before the Add makes the shown number equal the
                        // list position that prog, eras and cycl use; for example the third device
                        // added prints as Device 2.
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT4232H");

                        ft.LocationID = node[i].LocId;
                        // The buffer below takes its length from ft.EEPROM_Count as this call
                        // leaves it, so this call has to come before the allocation.
                        pDev.sizeofEEPROM(ft, 0x0C);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        // The device is read and handed to ParseDevice with its words before it
                        // joins the list, so every listed entry carries its EEPROM contents.
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_2232H)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT2232H");

                        ft.LocationID = node[i].LocId;
                        pDev.sizeofEEPROM(ft, 0x0C);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_2232)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT2232D/C");

                        ft.LocationID = node[i].LocId;
                        // This path passes 0x0A where the FT4232H and FT2232H paths pass 0x0C and
                        // FT232H passes 0x0F; the value goes to sizeofEEPROM unchanged.
                        pDev.sizeofEEPROM(ft, 0x0A);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_232R)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        ushort device = 0;

                        // Opens the device by itself to read word 0 before a type is chosen, and
                        // closes it again before ReadData opens it.
                        d2xx.OpenByLocation(node[i].LocId);
                        d2xx.ReadEEPROMLocation(0x00, ref device);
                        d2xx.Close();
                        FTDevice ft;
                        // Bit 0 of word 0 picks the type. For example a word of 0x0001 or 0x0003
                        // gives FT245R, and 0x0000 or 0x0002 gives FT232R.
                        if ((device & 0x01) == 0x01)
                        {
                            ft = new FTDevice("FT245R");
                        }
                        else
                        {
                            ft = new FTDevice("FT232R");
                        }

                        ft.LocationID = node[i].LocId;
                        // The 232R, AM and BM paths set EEPROM_Type and EEPROM_Count directly
                        // instead of calling sizeofEEPROM; here 0x50 words are read, and 0x40 in
                        // the AM and BM paths.
                        ft.EEPROM_Type = 0x46;
                        ft.EEPROM_Count = 0x50;
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_AM)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT232/245AM");

                        ft.LocationID = node[i].LocId;
                        ft.EEPROM_Type = 0x46;
                        ft.EEPROM_Count = 0x40;
                        // AM and BM devices are checked for a blank EEPROM before their words are
                        // read, and the result is stored on the device.
                        ft.BlankDevice = pDev.checkDeviceBlank(ft);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_BM)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT232/245BM");

                        ft.LocationID = node[i].LocId;
                        ft.EEPROM_Type = 0x46;
                        ft.EEPROM_Count = 0x40;
                        ft.BlankDevice = pDev.checkDeviceBlank(ft);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else if (node[i].Type == FTDI.FT_DEVICE.FT_DEVICE_232H)
                    {
                        Console.WriteLine("Device " + devices.Count +
                            ": " + node[i].Type.ToString() + ", " +
                            node[i].Description + ", " + node[i].SerialNumber);
                        FTDevice ft = new FTDevice("FT232H");

                        ft.LocationID = node[i].LocId;
                        pDev.sizeofEEPROM(ft, 0x0F);
                        ushort[] data = new ushort[ft.EEPROM_Count];
                        ReadData(data, ref ft);
                        pDev.ParseDevice(ref ft, data);
                        devices.Add(ft);
                    }
                    else
                    {
                        // Any other type ends the whole scan with COM_ERROR, and devices added
                        // earlier in this loop stay in the list.
                        Console.WriteLine("The device may still be enumerating, please try again in a few moments.");
                        return COM_ERROR;
                    }
                }

            }

            // Reached only when every non-null entry had a known type. An empty or all-null scan
            // ends here with NO_DEVICES.
            if (devices.Count == 0)
            {
                Console.WriteLine("No devices found!");
                return NO_DEVICES;
            }

            return SUCCESS;
        }
        /// <summary>
        /// Reads the device's EEPROM data
        /// </summary>
        private void ReadData(ushort[] data, ref FTDevice ft)
        {
            // Closing first drops any earlier handle, so the open below targets ft's location and
            // not a device opened before.
            d2xx.Close();
            if (!d2xx.IsOpen)
            {
                d2xx.OpenByLocation(ft.LocationID);
            }
            // A count of 0x100 is cut to 0x80 and written back through ft. The caller's buffer
            // keeps its length, so in a 256-element buffer only elements 0 to 0x7F are filled and
            // the rest stay zero.
            if (ft.EEPROM_Count == 0x100)
                ft.EEPROM_Count = 0x80;

            // Reads one word per location, location x into data[x], so data must hold at least
            // EEPROM_Count elements.
            for (uint x = 0; x < ft.EEPROM_Count; x++)
            {
                d2xx.ReadEEPROMLocation(x, ref data[x]);
            }
            d2xx.Close();

        }

        /// <summary>
        /// Handles functionality for the "prog" command using either index's or all devices ("*")
        /// </summary>
        private int programCommandHandler(string[] arguments)
        {
            bool reenumerate = false;
            // Counts every word in the array, the command word included: "prog t.xml" has two
            // words and is rejected, while "prog 0 t.xml" has three.
            if (arguments.Count<string>() > 2)
            {
                // The flag is found with Contains, either at the cursor (as in "prog-e") or in the
                // next word (as in "prog -e"). Any word that holds "-e" in either place counts as
                // the flag.
                if (arguments[argumentsEaten].ToLower().Trim().Contains("-e"))
                {
                    argumentsEaten++;
                    reenumerate = true;
                }
                else if (arguments[argumentsEaten + 1].ToLower().Trim().Contains("-e"))
                {
                    argumentsEaten += 2;
                    reenumerate = true;
                }
                else
                {
                    // Without a flag, stepping past the command word leaves the cursor on the
                    // device list.
                    argumentsEaten++;
                }

                FTDevice ft_template;
                // The template path is the word right after the device list.
                String doc = arguments[argumentsEaten + 1];
                try
                {
                    // Loading into an XmlDocument sends a missing or badly formed file to the
                    // catch below before GetDeviceType and stripTemplate read the same path.
                    XmlDocument xmlTemplate = new XmlDocument();
                    // A null XmlResolver stops the loader from fetching external DTDs or entities
                    // that the file refers to.
                    xmlTemplate.XmlResolver = null;
                    xmlTemplate.Load(doc);
                    String dt = main.GetDeviceType(doc);

                    // A template whose type can't be determined returns DEVICE_MISMATCH and prints
                    // nothing.
                    if (dt == null)
                    {
                        return DEVICE_MISMATCH;
                    }

                    ft_template = stripTemplate(doc, dt);
                }
                catch
                {
                    // Any exception while loading, typing or stripping the template ends here as
                    // FILE_ERROR.
                    Console.WriteLine("Failed to load a valid xml file.");
                    return FILE_ERROR;
                }

                try
                {
                    if (ft_template == null)
                    {
                        return APP_ERROR;
                    }

                    // '*' selects every scanned device; any other word is read as a
                    // comma-separated list of numbers.
                    if (arguments[argumentsEaten].Equals("*"))
                    {
                        return programAllLoop(ft_template, reenumerate);
                    }
                    else
                    {
                        return programArgumentsLoop(ft_template, arguments, reenumerate);
                    }
                }
                catch
                {
                    // Exceptions from either programming loop are reported as a syntax error with
                    // INVALID_PARAMETER.
                    Console.WriteLine("The syntax is incorrect, type HELP [command name] for more information");
                    return INVALID_PARAMETER;
                }
            }
            else
            {

                Console.WriteLine("Missing a template file in the command");
                Console.WriteLine("The syntax is incorrect, type HELP [command name] for more information");
                return INVALID_PARAMETER;
            }
        }
        /// <summary>
        /// Called when programCommandHandler() is used with a list of device indexes
        /// </summary>
        private int programArgumentsLoop(FTDevice ft_template, string[] arguments, bool enumerate)
        {
            bool devicesProgrammed = false;
            // The cursor is on the device list here, where programCommandHandler left it.
            string args = arguments[argumentsEaten];

            // For example "0,3,8" yields three numbers, handled in that order. Stopping on an
            // error leaves devices earlier in the list already written.
            string[] get_devices = args.Split(',');
            int index = 0;
            int z = 0;
            for (z = 0; z < get_devices.Length; z++)
            {
                try
                {
                    // A non-numeric or empty entry, such as the middle of "0,,1", throws and
                    // returns INVALID_DEVICE.
                    index = Convert.ToInt32(get_devices[z]);
                }
                catch //Will catch invalid input
                {
                    // Each red message saves the current foreground colour and restores it
                    // afterwards, so later output keeps the user's colour.
                    ConsoleColor currentForeGrnd = Console.ForegroundColor;
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Failed to program the device, invalid device number!");
                    Console.ForegroundColor = currentForeGrnd;
                    return INVALID_DEVICE;
                }
                // Checks the number against the last scan; one outside it stops the loop with
                // INVALID_DEVICE.
                if (index >= 0 && index < devices.Count)
                {
                    // A type mismatch skips this device with a message and goes on with the rest;
                    // the return code is unchanged.
                    if (ft_template.DeviceType != devices[index].DeviceType)
                    {
                        ConsoleColor currentForeGrnd = Console.ForegroundColor;
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("Failed to program Device " + index + "!");
                        Console.ForegroundColor = currentForeGrnd;
                        continue;
                    }
                    // When ApplyTemplate returns false, the device is skipped without any message.
                    if (devices[index].ApplyTemplate(ft_template, devices[index]))
                    {
                        // A device with an empty serial number gets one generated from its prefix
                        // before it is written.
                        if (devices[index].SerialNumber == "")
                        {
                            devices[index].SerialNumber = main.generateSerialNumber(devices[index].SerialNumPrefix);
                        }

                        // A write failure stops the loop at once with PROGRAMMING_FAILED.
                        if (pDev.writeDevice(devices[index], null))
                        {
                            Console.WriteLine("Device " + index + " programmed successfully!");
                            devicesProgrammed = true;

                            // Cycling happens only after a successful write, one device at a time.
                            if (enumerate)
                            {
                                Console.WriteLine("Re-enumerating Device " + index + "....");
                                pDev.cycleDevice(devices[index]);
                            }
                        }
                        else
                        {
                            ConsoleColor currentForeGrnd = Console.ForegroundColor;
                            Console.ForegroundColor = ConsoleColor.Red;
                            Console.WriteLine("Failed to program Device " + index + "!");
                            Console.ForegroundColor = currentForeGrnd;
                            return PROGRAMMING_FAILED;
                        }
                    }
                }
                else
                {
                    ConsoleColor currentForeGrnd = Console.ForegroundColor;
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Device " + index + " does not exist.");
                    Console.ForegroundColor = currentForeGrnd;
                    return INVALID_DEVICE;
                }
            }
            // "Finished" appears only if at least one device was written, but SUCCESS is returned
            // even when every device was skipped.
            if (devicesProgrammed == true)
                Console.WriteLine("Finished\n");

            return SUCCESS;
        }
        /// <summary>
        /// Called when programCommandHandler() is used with "*" for all devices
        /// </summary>
        private int programAllLoop(FTDevice ft_template, bool enumerate)
        {
            // Goes through every scanned device in order. A device is written only when
            // ApplyTemplate returns true, and the others are passed over silently.
            for (int i = 0; i < devices.Count; i++)
            {
                if (devices[i].ApplyTemplate(ft_template, devices[i]))
                {
                    // This path writes the device as ApplyTemplate left it, with no serial-number
                    // generation step.
                    if (pDev.writeDevice(devices[i], null))
                    {
                        Console.WriteLine("Device " + i + " programmed successfully!");
                        if (enumerate)
                        {
                            Console.WriteLine("Re-enumerating Device " + i + "....");
                            pDev.cycleDevice(devices[i]);
                        }
                    }
                    else
                    {
                        ConsoleColor currentForeGrnd = Console.ForegroundColor;
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.WriteLine("Failed to program Device " + i + "!");
                        Console.ForegroundColor = currentForeGrnd;

                        // The first write failure ends the loop and leaves later devices
                        // untouched.
                        return PROGRAMMING_FAILED;
                    }
                }
            }
            Console.WriteLine("Finished Programming\n");
            return SUCCESS;
        }

        /// <summary>
        /// Handles the erasing of device's EEPROM
        /// </summary>
        private int eraseCommandHandler(string[] arguments)
        {
            bool enumerate = false;
            // Flag handling matches programCommandHandler and leaves the cursor on the device
            // list. These reads sit outside the try below, so a missing operand throws up to
            // selectCommand.
            if (arguments[argumentsEaten].ToLower().Trim().Contains("-e"))
            {
                argumentsEaten++;
                enumerate = true;
            }
            else if (arguments[argumentsEaten + 1].ToLower().Trim().Contains("-e"))
            {
                argumentsEaten += 2;
                enumerate = true;
            }
            else
            {
                argumentsEaten++;
            }
            try
            {
                // '*' erases every scanned device; any other word is read as a comma list.
                if (arguments[argumentsEaten].Equals("*"))
                {
                    return eraseAllLoop(enumerate);
                }
                else
                {
                    return eraseArgumentsLoop(arguments, enumerate);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either erase loop print their message and return UNKNOWN_ERROR.
                ConsoleColor currentForeGrnd = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(ex.Message);
                Console.ForegroundColor = currentForeGrnd;
                return UNKNOWN_ERROR;
            }
        }
        /// <summary>
        /// Part of eraseCommandHandler() which erases the listed devices
        /// </summary>
        private int eraseArgumentsLoop(string[] arguments, bool enumerate)
        {
            string args = arguments[argumentsEaten];

            string[] get_devices = args.Split(',');
            long index;
            int z;
            for (z = 0; z < get_devices.Length; z++)
            {
                try
                {
                    // The entry is parsed as a long and range-checked before the cast to int. A
                    // large number such as 99999999999 is therefore reported as not existing, and
                    // one beyond the long range throws and returns INVALID_DEVICE.
                    index = Convert.ToInt64(get_devices[z]);
                }
                catch
                {
                    // Unparseable entries return INVALID_DEVICE without printing a message.
                    return INVALID_DEVICE;
                }
                if (index >= 0 && index < devices.Count)
                {
                    // When eraseDevice returns false, the device is skipped without a message and
                    // the loop goes on.
                    if (pDev.eraseDevice(devices[(int)index]))
                    {
                        Console.WriteLine("Device " + index + " erased successfully.");
                        if (enumerate)
                        {
                            Console.WriteLine("Re-enumerating Device " + index + ".");
                            pDev.cycleDevice(devices[(int)index]);
                        }
                    }
                }
                else
                {
                    ConsoleColor currentForeGrnd = Console.ForegroundColor;
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Device " + index + " does not exist!");
                    Console.ForegroundColor = currentForeGrnd;
                    return INVALID_DEVICE;
                }
            }
            return SUCCESS;
        }
        /// <summary>
        /// Part of eraseCommandHandler() which handles all devices connected to PC
        /// </summary>
        private int eraseAllLoop(bool enumerate)
        {
            for (int i = 0; i < devices.Count; i++)
            {
                // Here a failed erase stops the loop and returns INVALID_DEVICE, leaving later
                // devices unerased.
                if (pDev.eraseDevice(devices[i]))
                {
                    Console.WriteLine("Device " + i + " erased successfully.");
                    if (enumerate)
                    {
                        Console.WriteLine("Re-enumerating Device " + i + ".");
                        pDev.cycleDevice(devices[i]);
                    }
                }
                else
                {
                    return INVALID_DEVICE;
                }

            }
            return SUCCESS;
        }

        /// <summary>
        /// Handles functionality for the "cycl" command
        /// </summary>
        private int enumerateCommandHandler(string[] arguments)
        {
            int returnValue = SUCCESS;
            try
            {
                // The list is read at cursor+1 and the cursor stays on "cycl"; selectCommand then
                // steps over both words.
                if (arguments[argumentsEaten + 1].Equals("*"))
                {
                    returnValue = enumerateAllLoop();
                }
                else
                {
                    returnValue = enumerateArgumentsLoop(arguments);
                }
            }
            catch (Exception ex)
            {
                ConsoleColor currentForeGrnd = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(ex.Message);
                Console.ForegroundColor = currentForeGrnd;
                returnValue = UNKNOWN_ERROR;
            }
            return returnValue;
        }
        /// <summary>
        /// Called if user chooses to use a device list instead of "*", part of enumerateCommandHandler()
        /// </summary>
        private int enumerateArgumentsLoop(string[] arguments)
        {
            string args = arguments[argumentsEaten + 1];

            string[] get_devices = args.Split(',');
            int index = 0;
            int z;
            for (z = 0; z < get_devices.Length; z++)
            {
                try
                {
                    // For example "cycl 0,2" cycles devices 0 and 2 in that order; a non-numeric
                    // entry returns INVALID_DEVICE before any later entry is handled.
                    index = Convert.ToInt32(get_devices[z]);
                }
                catch //Will catch invalid input
                {
                    return INVALID_DEVICE;
                }

                if (index < devices.Count)
                {
                    Console.WriteLine("Re-enumerating Device " + index + "....");
                    pDev.cycleDevice(devices[index]);
                }
                else
                {
                    ConsoleColor currentForeGrnd = Console.ForegroundColor;
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Device " + index + " does not exist!");
                    Console.ForegroundColor = currentForeGrnd;
                    // A number at or beyond the device count stops with ENUMERATION_FAILED, after
                    // earlier entries have already been cycled.
                    return ENUMERATION_FAILED;
                }
            }
            return SUCCESS;
        }
        /// <summary>
        /// Called if user chooses to use "*", part of enumerateCommandHandler()
        /// </summary>
        private int enumerateAllLoop()
        {
            // No result from cycleDevice is examined, so the '*' path returns SUCCESS whenever it
            // finishes, even with an empty list.
            for (int i = 0; i < devices.Count; i++)
            {
                Console.WriteLine("Re-enumerating Device " + i + "....");
                pDev.cycleDevice(devices[i]);
            }
            Console.WriteLine("Finished");
            return SUCCESS;
        }

        /// <summary>
        /// Handles functionality for the "help" command, if no arguments are present, general message is printed.
        /// </summary>
        private void displayHelp(string[] arguments)
        {
            String command = "";
            try
            {
                // Reading past the end throws when "help" has no operand, and the catch then
                // prints the general list instead.
                command = arguments[argumentsEaten + 1];
                commandHelp(command);
                // Counts the command name as consumed; selectCommand adds the step for "help"
                // itself.
                argumentsEaten++;
            }
            catch
            {
                Console.WriteLine("For more information on each command type, HELP [command name].");
                Console.WriteLine("SCAN   Searches for any devices connected to the host PC.");
                Console.WriteLine("PROG   Programs an EEPORM template into the selected device(s).");
                Console.WriteLine("ERAS   Erases the EEPROM of the selected device.");
                Console.WriteLine("CYCL   Cycle the devices, forcing re-enumeration.");
                Console.WriteLine("HELP   Provides information on a command.");
                Console.WriteLine("EXIT   Exits the application.");
            }
        }

        /// <summary>
        /// Helper function to displayHelp(), displays extended help message depending on which command used.
        /// </summary>
         private void commandHelp(String command)
        {
            // Names are trimmed and lowered before matching, so " PROG" selects "prog". An unknown
            // name is echoed in red, and the colour is restored afterwards.
            switch (command.ToLower().Trim())
            {
                case "scan":
                    Console.WriteLine("Searches for any devices connected to the host PC.\n");
                    Console.WriteLine("Format: SCAN");
                    Console.WriteLine("Prints a formatted list of devices connected to the host PC, if any");
                    break;
                case "prog":
                    Console.WriteLine("Programs an EEPROM template into the selected device(s).\n");
                    Console.WriteLine("Format: PROG [Device Number 0],[Device Number 1], ... [template file location]");
                    Console.WriteLine("\tPROG 0,3,8 C:\\Documents and Settings\\template.xml");
                    Console.WriteLine("The '*' symbol can be used to denote all devices connected");
                    Console.WriteLine("\tPROG * C:\\Documents and Settings\\template.xml");
                    break;
                case "eras":
                    Console.WriteLine("Erases the EEPROM of the selected device(s).\n");
                    Console.WriteLine("Format: ERAS [Device Number 0],[Device Number 1], ... ");
                    Console.WriteLine("\tERAS 0,1,5");
                    Console.WriteLine("The '*' symbol can be used to denote all devices connected");
                    Console.WriteLine("\tERAS *");
                    break;
                case "cycl":
                    Console.WriteLine("Cycles the connected device, forcing re_enumeration of the device.\n");
                    Console.WriteLine("Format: CYCL [Device Number 0],[Device Number 1], ... ");
                    Console.WriteLine("\tCYCL 0,3,9");
                    Console.WriteLine("The '*' symbol can be used to denote all devices connected");
                    Console.WriteLine("\tCYCL *");
                    break;
                case "help":
                    Console.WriteLine("Provides information on a command.\n");
                    Console.WriteLine("Format: HELP [command]");
                    Console.WriteLine("\tHELP PROG");
                    break;
                case "exit":
                    Console.WriteLine("Exits the application.\n");
                    Console.WriteLine("Format: EXIT");
                    break;
                default:
                    ConsoleColor currentForeGrnd = Console.ForegroundColor;
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine(command + " is not a recognized command.\n");
                    Console.ForegroundColor = currentForeGrnd;
                    break;
            }
        }
         /// <summary>
         /// Launches FT_Prog.exe, the GUI application, from the command prompt.
         /// </summary>
         private int launchGUIApp()
        {
            int returnValue = SUCCESS;
            try
            {
                // Process.Start returns once the program is launched, without waiting for it to
                // exit; a failure to start throws and becomes APP_ERROR.
                System.Diagnostics.Process.Start("FT_Prog.exe");
            }
            catch (Exception ex)
            {
                ConsoleColor currentForeGrnd = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Failed to launch the FT_Prog.exe application!");
                Console.WriteLine("Make sure that the executable is in the same folder directory as the command line application.");
                Console.WriteLine(ex.Message);
                Console.ForegroundColor = currentForeGrnd;
                returnValue = APP_ERROR;
            }
            return returnValue;
        }
        #endregion
        #region Functions for stripping a template
        /// <summary>
        /// Strips a template for programming
        /// </summary>
        private FTDevice stripTemplate(String doc, String dt)
        {
                // Creates a device object of the template's type and has StripDataXML fill it from
                // the file at doc. Exceptions pass to programCommandHandler's catch, which returns
                // FILE_ERROR.
                FTDevice ft_template = new FTDevice(dt);
                ft_template.StripDataXML(doc);

                return ft_template;
        }
        #endregion
    }
}
