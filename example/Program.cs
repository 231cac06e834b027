/*
 * Runs one programming pass and reports each step on the console. A wrong argument count exits
 * with 2; a failed connect, port open or programming run exits with 1; success exits with 0. The
 * calls go in this order: connect, list and open a port, attach the log and progress handlers,
 * choose SWD with reset acquire, chip detection and verification, set the hex file, program, then
 * close the port and disconnect.
 */
using System;
using PP_ComLib_Wrapper;

namespace Example
{
    /// <summary>
    /// A caller of the wrapper, as a tool uses it: connects to the newest installed suite, opens
    /// the first programmer and programs the Intel HEX file named on the command line.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Example.exe <file.hex>");
                return 2;
            }

            var wrapper = new PP_ComLib_WrapperClass();
            if (wrapper.w_ConnectToLatest() != 0)
            {
                Console.WriteLine("Connect failed: " + wrapper.w_GetLastError());
                return 1;
            }
            PP_Info pp;
            wrapper.w_GetActivePP(out pp);
            Console.WriteLine("Connected to suite {0}.{1}.{2}.{3} (COM {4}.{5}) in {6}",
                pp.guiMajor, pp.guiMinor, pp.guiPatch, pp.guiBuild, pp.comMajor, pp.comMinor, pp.path);

            string[] ports;
            string strError;
            wrapper.GetPorts(out ports, out strError);
            Console.WriteLine("Ports: " + string.Join(", ", ports));
            // ports.Length is tested first, so ports[0] is read only when a port was listed. With
            // no ports, the message shows the error text that GetPorts left in strError.
            if (ports.Length == 0 || wrapper.OpenPort(ports[0], out strError) != 0)
            {
                Console.WriteLine("Open port failed: " + strError);
                wrapper.w_Disconnect();
                return 1;
            }

            wrapper.OnAppendTextToLog += (action, outcome, showTime) => Console.WriteLine("  {0}: {1}", action, outcome);
            wrapper.OnUpdateProgressBar += (value, max) => Console.WriteLine("  progress {0}/{1}", value, max);
            wrapper.lib_SetProtocol(enumInterfaces.SWD);
            wrapper.lib_SetAcquireMode("Reset");
            wrapper.lib_SetAutoChipDetection(true);
            wrapper.lib_SetVerification(true);
            wrapper.lib_SetHexFile(args[0]);

            int result = wrapper.lib_Program();
            if (result != 0)
                Console.WriteLine("Program failed: " + wrapper.lib_GetLastError());
            else
                Console.WriteLine("Checksum: 0x{0:X4}", wrapper.lib_usChecksum);

            // This runs whether lib_Program failed or not, so an opened port is closed and the
            // suite disconnected on both outcomes before any nonzero result becomes exit code 1.
            wrapper.ClosePort(out strError);
            wrapper.w_Disconnect();
            return result == 0 ? 0 : 1;
        }
    }
}
