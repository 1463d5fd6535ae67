/*
 * Console entry point that runs the command handler on the arguments and turns its result, or a
 * failure, into the process exit code.
 */
using System;
using System.Windows.Forms;
using System.IO;
using FTD2XX_NET;

namespace FT_Prog_CommandLine
{
    class Program
    {
        /// <summary>
        /// Returns readCommand's result on success. A FileNotFoundException is reported as a
        /// missing FTD2XX_NET.dll, and any other exception is printed and ends in APP_ERROR.
        /// </summary>
        static int Main(string[] args)
        {

            
            try
            {
                commandClass commandLine = new commandClass();
                
                return commandLine.readCommand(args);
            }
            catch (System.IO.FileNotFoundException fnfe)
            {
                Console.WriteLine("Application failed to launch: The application is missing the dll 'FTD2XX_NET.dll'.");
                Console.WriteLine(fnfe.ToString());
                // Waits for console input so the error stays visible before exiting.
                Console.Read();
                return commandClass.DLL_MISSING;

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return commandClass.APP_ERROR;

        }




    }
}
