/*
 * Drives the clock-programming calls of a wrapper that Suite connects: a full load, program and
 * read-back cycle, the reason each refused call leaves in cp_GetLastError, and an install folder
 * copied without ClockProgrammerLibrary.dll. With that library left out, the wrapper is still
 * expected to connect while its clock side reports no connection and cp_Connect fails.
 */
using System.IO;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// The suite's clock programmer library, reached through the connected wrapper.
    /// </summary>
    public class ClockTests
    {
        private string strError;

        /// <summary>
        /// Writes a one-field JEDEC file: QF24 declares 24 fuses and the L0000 field carries the
        /// given bits, so an empty string yields a file with no fuse data, which cp_Load is
        /// expected to refuse.
        /// </summary>
        private static string JedecFile(string fuses)
        {
            string path = Suite.TempFile("clock.jed");
            File.WriteAllText(path, "\u0002clock\nQF24*\nL0000 " + fuses + "*\n\u00030000\n");
            return path;
        }

        /// <summary>
        /// Opening ports[0] assumes GetPorts lists at least one programmer; the open is asserted so
        /// a missing port fails here and not in a later clock call.
        /// </summary>
        private static PP_ComLib_WrapperClass ConnectedWithPort()
        {
            PP_ComLib_WrapperClass wrapper = Suite.Connect();
            string[] ports;
            string strError;
            wrapper.GetPorts(out ports, out strError);
            Assert.Equal(0, wrapper.OpenPort(ports[0], out strError));
            return wrapper;
        }

        [Fact]
        public void ProgramAClockChip()
        {
            PP_ComLib_WrapperClass wrapper = ConnectedWithPort();
            Assert.True(wrapper.w_IsConnected_CP());
            string[] devices;
            wrapper.cp_GetDeviceList(out devices);
            Assert.Equal(0, wrapper.cp_SetDevice(devices[0]));
            wrapper.cp_SetI2CAddr(0x68);
            Assert.Equal(0, wrapper.cp_Connect());
            Assert.Equal(0, wrapper.cp_Load(JedecFile("00000001 10000000 11111111")));
            Assert.Equal(0, wrapper.cp_Program());
            Assert.Equal(0, wrapper.cp_AlternativeProgram());
            Assert.Equal("", wrapper.cp_GetLastError());
            byte[] data;
            // The three 8-bit fuse groups come back as bytes: 00000001 is 0x01, 10000000 is 0x80
            // and 11111111 is 0xFF, read from register 0 at the I2C address given to
            // cp_SetI2CAddr.
            Assert.Equal(0, wrapper.I2C_ReadDataFromReg(0x68, new byte[] { 0 }, 3, out data, out strError));
            Assert.Equal(new byte[] { 0x01, 0x80, 0xFF }, data);
            Assert.Equal(0, wrapper.cp_Disconnect());
        }

        [Fact]
        public void RefusedStepsGiveTheirCodeAndReason()
        {
            PP_ComLib_WrapperClass wrapper = Suite.Connect();
            // No port is opened on this wrapper, so cp_Connect is expected to fail with the port
            // reason before any device is set.
            Assert.Equal(-1, wrapper.cp_Connect());
            Assert.Equal("No port is open", wrapper.cp_GetLastError());
            Assert.Equal(-1, wrapper.cp_SetDevice("CY00000"));
            Assert.Equal("Unknown clock device CY00000", wrapper.cp_GetLastError());
            Assert.Equal(-1, wrapper.cp_Program());
            Assert.Equal("No clock device is set", wrapper.cp_GetLastError());
            Assert.Equal(-1, wrapper.cp_Load(JedecFile("")));
            Assert.StartsWith("No fuse data in ", wrapper.cp_GetLastError());
            Assert.Equal(-1, wrapper.cp_Load("missing.jed"));
            Assert.Equal("JEDEC file not found: missing.jed", wrapper.cp_GetLastError());
        }

        [Fact]
        public void WithoutTheClockLibraryConnectingStillWorks()
        {
            // The folder of a temporary file serves as a second install: every file of
            // Suite.Folder except the clock library is copied there, registrations are cleared and
            // only that folder is registered before connecting.
            string install = Path.GetDirectoryName(Suite.TempFile("x"));
            foreach (string file in Directory.GetFiles(Suite.Folder))
                if (Path.GetFileName(file) != "ClockProgrammerLibrary.dll")
                    File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            Suite.Clear();
            Suite.Register("3.1c", install);
            var wrapper = new PP_ComLib_WrapperClass();
            Assert.Equal(0, wrapper.w_ConnectToLatest());
            Assert.True(wrapper.w_IsConnected());
            Assert.False(wrapper.w_IsConnected_CP());
            Assert.Equal(-1, wrapper.cp_Connect());
        }
    }
}
