/*
 * Exercises each area of the COM interface through a wrapper that Suite connects anew for every
 * test, because xUnit builds a new class instance per test. The areas are ports and programmer
 * data, power, acquiring, the device database, hex images, flash of several chip families, raw
 * debug access, I2C, SPI and trace, port events, refusal texts and copied info fields. Most tests
 * first call Acquired, write data made by Bytes, read it back and compare, often also checking a
 * checksum against the plain sum of the bytes. The last test calls every inherited interface
 * method by reflection with dummy arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// The suite's COM object, reached through the connected wrapper.
    /// </summary>
    public class ComTests
    {
        private readonly PP_ComLib_WrapperClass wrapper = Suite.Connect();
        /// <summary>
        /// Shared by every call in a test as an out argument, so each assertion on it must come
        /// right after the call whose text it checks, before the next call overwrites it.
        /// </summary>
        private string strError;

        /// <summary>Opens the first port, powers the chip and acquires it.</summary>
        private string Acquired()
        {
            string[] ports;
            Assert.Equal(0, wrapper.GetPorts(out ports, out strError));
            Assert.Equal(0, wrapper.OpenPort(ports[0], out strError));
            Assert.Equal(0, wrapper.PowerOn(out strError));
            Assert.Equal(0, wrapper.Acquire(out strError));
            return ports[0];
        }

        private static byte[] Bytes(int count, int seed)
        {
            // Byte i is i * 7 + seed cut to 8 bits, so Bytes(40, 3) starts 3, 10, 17 and wraps at
            // i = 37, where 262 - 256 gives 6.
            return Enumerable.Range(0, count).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        [Fact]
        public void ProgrammerAndPort()
        {
            string[] ports;
            int state;
            string port, version;
            Assert.Equal(0, wrapper.GetPorts(out ports, out strError));
            // Uses ports[1], so this test needs at least two listed ports; the version is expected
            // to start with the part of the port name before its first '/'.
            Assert.Equal(0, wrapper.OpenPort(ports[1], out strError));
            Assert.Equal(0, wrapper.IsPortOpen(out state, out strError));
            Assert.Equal(1, state);
            Assert.Equal(0, wrapper.GetOpenedPort(out port, out strError));
            Assert.Equal(ports[1], port);
            Assert.Equal(0, wrapper.GetProgrammerVersion(out version, out strError));
            Assert.StartsWith(ports[1].Split('/')[0], version);
            int revID;
            Assert.Equal(0, wrapper.GetProgrammerRevID(out revID, out strError));
            Assert.NotEqual(0, revID);
            byte[] caps, capsByName;
            Assert.Equal(0, wrapper.GetProgrammerCapabilities(out caps, out strError));
            // Capabilities read from the open programmer must equal those fetched by its port
            // name.
            Assert.Equal(0, wrapper.GetProgrammerCapsByName(ports[1], out capsByName, out strError));
            Assert.Equal(caps, capsByName);
            Assert.Equal(0, wrapper.ClosePort(out strError));
            Assert.Equal(0, wrapper.IsPortOpen(out state, out strError));
            Assert.Equal(0, state);
        }

        [Fact]
        public void PowerAndReset()
        {
            Acquired();
            int power, voltage, voltage2;
            string text;
            Assert.Equal(0, wrapper.SetPowerVoltage("2.5", out strError));
            Assert.Equal(0, wrapper.GetPowerVoltage(out text, out strError));
            Assert.Equal("2.5", text);
            // The voltage is set as text in volts but GetPower1 and GetPower2 report millivolts,
            // so "2.5" reads back as 2500, with power state 1.
            Assert.Equal(0, wrapper.GetPower1(out power, out voltage, out strError));
            Assert.Equal(new[] { 1, 2500 }, new[] { power, voltage });
            Assert.Equal(0, wrapper.GetPower2(out power, out voltage, out voltage2, out strError));
            Assert.Equal(2500, voltage);
            Assert.Equal(0, wrapper.ToggleReset(1, 10, out strError));
            Assert.Equal(0, wrapper.PowerOff(out strError));
            Assert.Equal(0, wrapper.GetPower(out power, out strError));
            Assert.Equal(0, power);
        }

        [Fact]
        public void ProtocolAndAcquire()
        {
            string[] ports;
            string mode;
            byte[] id;
            wrapper.GetPorts(out ports, out strError);
            wrapper.OpenPort(ports[0], out strError);
            // This test calls no PowerOn: it expects the chip to be acquired in "Power" mode right
            // after the port is opened.
            Assert.Equal(0, wrapper.SetProtocol(enumInterfaces.SWD, out strError));
            Assert.Equal(0, wrapper.SetAcquireMode("Power", out strError));
            Assert.Equal(0, wrapper.GetAcquireMode(out mode, out strError));
            Assert.Equal("Power", mode);
            Assert.Equal(0, wrapper.AcquireChip(out strError));
            Assert.Equal(0, wrapper.GetSiliconId(out id, out strError));
            string[] devices;
            Assert.Equal(0, wrapper.GetDeviceMatchedList(id, out devices, out strError));
            // The silicon ID read from the acquired chip is expected to match exactly one device.
            Assert.Single(devices);
            Assert.Equal(0, wrapper.ReleaseChip(out strError));
            // After ReleaseChip, reading the ID must fail with the not-acquired text.
            Assert.True(wrapper.GetSiliconId(out id, out strError) < 0);
            Assert.Equal("The chip is not acquired", strError);
        }

        [Fact]
        public void DeviceDatabase()
        {
            Array families, devices;
            Assert.Equal(0, wrapper.GetFamilyList(out families, out strError));
            // GetFamilyList and GetDeviceList hand back an untyped Array, hence the Cast<string>
            // before searching.
            Assert.Contains("PSoC4", families.Cast<string>());
            Assert.Equal(0, wrapper.GetDeviceList("PSoC4", out devices, out strError));
            string device = devices.Cast<string>().First();
            string family;
            int code, pins, flash, modes;
            string[] ids;
            Assert.Equal(0, wrapper.GetDeviceInfo(device, out family, out code, out pins, out flash, out modes, out ids, out strError));
            Assert.Equal("PSoC4", family);
            string[] byId;
            // Parses the first eight hex digits of ids[0] into four bytes, two digits each, then
            // flips every bit of the last byte; the test expects that altered ID still to list the
            // device when the second argument is 1 and not when it is 0.
            byte[] id = Enumerable.Range(0, 4).Select(i => Convert.ToByte(ids[0].Substring(2 * i, 2), 16)).ToArray();
            id[3] ^= 0xFF;
            Assert.Equal(0, wrapper.GetDeviceListBySiliconID(id, 1, out byId, out strError));
            Assert.Contains(device, byId);
            Assert.Equal(0, wrapper.GetDeviceListBySiliconID(id, 0, out byId, out strError));
            Assert.DoesNotContain(device, byId);
            // SetChipType takes the family code that GetDeviceInfo returned.
            Assert.Equal(0, wrapper.SetChipType(code, out strError));
        }

        [Fact]
        public void HexImage()
        {
            byte[] flash = Bytes(40, 3), protection = { 0xC0, 0x03 };
            int size;
            byte[] data;
            ushort checksum;
            Assert.Equal(0, wrapper.ReadHexFile(Suite.HexFile(flash, protection), out size, out strError));
            Assert.Equal(40, size);
            Assert.Equal(0, wrapper.ReadHexData(0, 40, out data, out strError));
            Assert.Equal(flash, data);
            Assert.Equal(0, wrapper.ReadHexChecksum(out checksum, out strError));
            // The expected checksum is the plain byte sum: 40 bytes of at most 255 sum to at most
            // 10200, which fits a ushort without wrapping, so the int sum and the ushort compare
            // equal.
            Assert.Equal(flash.Sum(b => b), checksum);
            Assert.Equal(0, wrapper.ReadHexProtection(0, 2, out data, out strError));
            Assert.Equal(protection, data);

            // Two bytes written at address 40, just past the 40-byte image, grow it: the copy
            // saved by HEX_WriteFile reads back with size 42, and bytes 38 to 41 are the last two
            // original bytes followed by 9 and 8.
            Assert.Equal(0, wrapper.HEX_WriteData(40, new byte[] { 9, 8 }, out strError));
            Assert.Equal(0, wrapper.HEX_WriteEEPROM(0, new byte[] { 5 }, out strError));
            string copy = Suite.TempFile("copy.hex");
            Assert.Equal(0, wrapper.HEX_WriteFile(copy, out strError));
            Assert.Equal(0, wrapper.HEX_ReadFile(copy, out size, out strError));
            Assert.Equal(42, size);
            Assert.Equal(0, wrapper.HEX_ReadData(38, 4, out data, out strError));
            Assert.Equal(new byte[] { flash[38], flash[39], 9, 8 }, data);
            Assert.Equal(0, wrapper.HEX_ReadEEPROM(0, 1, out data, out strError));
            Assert.Equal(new byte[] { 5 }, data);
            int flashSize, configSize, eepromSize, nvlUser, nvlWo;
            Assert.Equal(0, wrapper.PSoC3_ReadHexImageSizes(out flashSize, out configSize, out eepromSize, out nvlUser, out nvlWo, out strError));
            // Expected sizes: flash 42 from the grown image, configuration 0, and EEPROM 1 from
            // the single byte written at 0.
            Assert.Equal(new[] { 42, 0, 1 }, new[] { flashSize, configSize, eepromSize });
        }

        [Fact]
        public void BlockFlash()
        {
            Acquired();
            int blockSize, banks, blocks, ssc, verResult;
            Assert.Equal(0, wrapper.GetFlashCharacteristics(out blockSize, out banks, out blocks, out strError));
            // The block is sized from GetFlashCharacteristics so the write matches the block size
            // the programmer reports.
            byte[] block = Bytes(blockSize, 1), read;
            Assert.Equal(0, wrapper.SetBank(1, out strError));
            Assert.Equal(0, wrapper.WriteBlock(3, block, out ssc, out strError));
            // ReadBlock1 names bank 1 and block 3 explicitly, while the later ReadBlock names only
            // block 3 and is expected to see the erased block as zeros.
            Assert.Equal(0, wrapper.ReadBlock1(1, 3, out read, out ssc, out strError));
            Assert.Equal(block, read);
            ushort sum;
            Assert.Equal(0, wrapper.CheckSum(3, out sum, out strError));
            Assert.Equal(block.Sum(b => b), sum);
            Assert.Equal(0, wrapper.VerifyBlock(3, block, out verResult, out strError));
            Assert.Equal(1, verResult);
            Assert.Equal(0, wrapper.EraseBlock(3, out ssc, out strError));
            Assert.Equal(0, wrapper.ReadBlock(3, out read, out ssc, out strError));
            Assert.Equal(new byte[blockSize], read);

            int size;
            // Loading a hex file whose image is this one block lets WriteBlockFromHex1 write it as
            // block 0 and VerifyBlockFromHex report 1 for a match; the load's return code is not
            // asserted.
            wrapper.ReadHexFile(Suite.HexFile(block, new byte[0]), out size, out strError);
            Assert.Equal(0, wrapper.WriteBlockFromHex1(0, 0, 0, out ssc, out strError));
            Assert.Equal(0, wrapper.VerifyBlockFromHex(0, out verResult, out strError));
            Assert.Equal(1, verResult);
        }

        [Fact]
        public void PSoC3Arrays()
        {
            Acquired();
            int rowSize, rows, ecc;
            Assert.Equal(0, wrapper.PSoC3_GetFlashArrayInfo(1, out rowSize, out rows, out ecc, out strError));
            byte[] row = Bytes(rowSize, 5), read;
            Assert.Equal(0, wrapper.PSoC3_ProgramRow(1, 7, row, out strError));
            Assert.Equal(0, wrapper.PSoC3_ReadRow(1, 7, 0, out read, out strError));
            Assert.Equal(row, read);
            ulong checksum;
            // The checksum over arguments 6 and 2 of array 1 is expected to equal the sum of the
            // row written at 7 alone, compared as ulong.
            Assert.Equal(0, wrapper.PSoC3_CheckSum(1, 6, 2, out checksum, out strError));
            Assert.Equal((ulong)row.Sum(b => b), checksum);
            Assert.Equal(0, wrapper.PSoC3_EraseRow(1, 7, out strError));
            Assert.Equal(0, wrapper.PSoC3_ReadRow(1, 7, 0, out read, out strError));
            Assert.Equal(new byte[rowSize], read);
            Assert.Equal(0, wrapper.PSoC3_WriteNvlArray(0x80, new byte[] { 1, 2, 3, 0x08 }, out strError));
            int status;
            // After the NVL write above, the test expects GetEccStatus to report 1.
            Assert.Equal(0, wrapper.PSoC3_GetEccStatus(out status, out strError));
            Assert.Equal(1, status);
        }

        [Fact]
        public void PSoC4Flash()
        {
            Acquired();
            int rows, rowSize, size, verResult, sum;
            Assert.Equal(0, wrapper.PSoC4_GetFlashInfo(out rows, out rowSize, out strError));
            byte[] image = Bytes(2 * rowSize, 2), read;
            // The hex file holds two rows and 64 zero protection bytes; only row 1 is programmed,
            // so verifying row 1 gives 1, row 0 gives 0, and reading row 1 returns the image from
            // byte rowSize on.
            Assert.Equal(0, wrapper.HEX_ReadFile(Suite.HexFile(image, new byte[64]), out size, out strError));
            Assert.Equal(0, wrapper.PSoC4_ProgramRowFromHex(1, out strError));
            Assert.Equal(0, wrapper.PSoC4_VerifyRowFromHex(1, out verResult, out strError));
            Assert.Equal(1, verResult);
            Assert.Equal(0, wrapper.PSoC4_VerifyRowFromHex(0, out verResult, out strError));
            Assert.Equal(0, verResult);
            Assert.Equal(0, wrapper.PSoC4_ReadRow(1, out read, out strError));
            Assert.Equal(image.Skip(rowSize).ToArray(), read);
            Assert.Equal(0, wrapper.PSoC4_CheckSum(1, out sum, out strError));
            Assert.Equal(read.Sum(b => b), sum);
        }

        [Fact]
        public void PSoC6FlashAndEfuse()
        {
            Acquired();
            int rows, rowSize;
            Assert.Equal(0, wrapper.PSoC6_GetFlashInfo(out rows, out rowSize, out strError));
            byte[] row = Bytes(rowSize, 9), read;
            Assert.Equal(0, wrapper.PSoC6_WriteRow(4, row, out strError));
            Assert.Equal(0, wrapper.PSoC6_ReadRow(4, out read, out strError));
            Assert.Equal(row, read);
            // The erase is given the byte address 4 * rowSize, while writing and reading take row
            // number 4; the read after it expects zeros.
            Assert.Equal(0, wrapper.PSoC6_EraseRow(4 * rowSize, out strError));
            Assert.Equal(0, wrapper.PSoC6_ReadRow(4, out read, out strError));
            Assert.Equal(new byte[rowSize], read);
            // Two custom-data writes of 0x0F and 0xF0 are expected to read back as 0xFF, their
            // bits combined (0x0F | 0xF0), and the integrity check afterwards is expected to fail.
            Assert.Equal(0, wrapper.PSoC6_WriteCustomData(new byte[] { 0x0F }, false, out strError));
            Assert.Equal(0, wrapper.PSoC6_WriteCustomData(new byte[] { 0xF0 }, false, out strError));
            Assert.Equal(0, wrapper.PSoC6_ReadEfuseData(0, 1, out read, out strError));
            Assert.Equal(new byte[] { 0xFF }, read);
            Assert.True(wrapper.PSoC6_CheckEfuseIntegrity(out strError) < 0);
        }

        [Fact]
        public void FM0FlashAndLoader()
        {
            Acquired();
            int rows, rowSize, sum;
            Assert.Equal(0, wrapper.FM0_GetFlashInfo(out rows, out rowSize, out strError));
            byte[] page = Bytes(rowSize, 4), read;
            // Programming a page before FL_Init must fail; after FL_Init with a one-byte image the
            // same call succeeds.
            Assert.True(wrapper.FL_ProgramPage(2, page, out strError) < 0);
            Assert.Equal(0, wrapper.FL_Init(new byte[] { 1 }, out strError));
            Assert.Equal(0, wrapper.FL_ProgramPage(2, page, out strError));
            Assert.Equal(0, wrapper.FM0_ReadRow(2, out read, out strError));
            Assert.Equal(page, read);
            Assert.Equal(0, wrapper.FM0_CheckSum(2, out sum, out strError));
            Assert.Equal(page.Sum(b => b), sum);
            // Erasing sector 15 is expected to clear row 2 as well.
            Assert.Equal(0, wrapper.FM0_EraseSector(15, out strError));
            Assert.Equal(0, wrapper.FM0_ReadRow(2, out read, out strError));
            Assert.Equal(new byte[rowSize], read);
            Assert.Equal(0, wrapper.FL_UnInit(out strError));
        }

        [Fact]
        public void DebugPortAndRawAccess()
        {
            Acquired();
            int data;
            byte status;
            byte[] output;
            Assert.Equal(0, wrapper.DAP_WriteIO(0x40001000, 0x1234, out strError));
            Assert.Equal(0, wrapper.DAP_ReadIO(0x40001000, out data, out strError));
            Assert.Equal(0x1234, data);
            Assert.Equal(0, wrapper.DAP_PollIO1(0x40001000, 0x0204, 10, out strError));
            // The raw write of 77 at 4 is expected to be read back by swdior at 4; swdior, jtagiow
            // and jtagior return plain codes without a strError.
            Assert.Equal(0, wrapper.DAP_WriteRaw(4, 77, out status, out strError));
            Assert.Equal(0, wrapper.swdior(4, out data));
            Assert.Equal(77, data);
            Assert.Equal(0, wrapper.jtagiow(8, 5));
            Assert.Equal(0, wrapper.jtagior(8, out data));
            Assert.Equal(5, data);
            Assert.Equal(0, wrapper.JTAG_ShiftDR(12, new byte[] { 0xAB, 0x0C, 0xFF }, out output, out strError));
            // Shifting 12 bits takes two bytes (8 + 4), so of the three input bytes only the first
            // two are expected back.
            Assert.Equal(new byte[] { 0xAB, 0x0C }, output);
            Assert.Equal(0, wrapper.SWD_SendPacket(new byte[] { 1, 2 }, out output, out strError));
            Assert.Equal(new byte[] { 1, 2 }, output);
        }

        [Fact]
        public void I2CBridge()
        {
            Acquired();
            byte[] data, devices;
            // The test expects the first byte sent, 0x10, to act as register address: 1, 2 and 3
            // land at 0x10 to 0x12, so two bytes read from register 0x11 are 2 and 3.
            Assert.Equal(0, wrapper.I2C_SendData(0x50, new byte[] { 0x10, 1, 2, 3 }, out strError));
            Assert.Equal(0, wrapper.I2C_ReadDataFromReg(0x50, new byte[] { 0x11 }, 2, out data, out strError));
            Assert.Equal(new byte[] { 2, 3 }, data);
            Assert.Equal(0, wrapper.I2C_DataTransfer(0x51, 0, 1, new byte[] { 0, 42 }, out data, out strError));
            Assert.Equal(new byte[] { 0 }, data);
            Assert.Equal(0, wrapper.I2C_GetDeviceList(out devices, out strError));
            // Both addresses used earlier in this test are expected in the device list, in
            // ascending order.
            Assert.Equal(new byte[] { 0x50, 0x51 }, devices);
            Assert.Equal(0, wrapper.I2C_SetSpeed(enumI2Cspeed.CLK_400K, out strError));
            enumI2Cspeed speed;
            Assert.Equal(0, wrapper.I2C_GetSpeed(out speed, out strError));
            Assert.Equal(enumI2Cspeed.CLK_400K, speed);

            byte[] received = null;
            // The handler only stores the bytes; the assertion right after USB2IIC_SendData needs
            // the event to have fired before that call returned.
            wrapper.OnUSB2IIC_DataReceived += bytes => received = bytes;
            Assert.Equal(0, wrapper.USB2IIC_SendData(new byte[] { 7, 8 }, out strError));
            Assert.Equal(new byte[] { 7, 8 }, received);
        }

        [Fact]
        public void SPIAndTrace()
        {
            Acquired();
            uint[] frequencies;
            byte[] output;
            Assert.Equal(0, wrapper.SPI_GetSupportedFreq(out frequencies, out strError));
            // Taking frequencies[1] needs at least two supported frequencies; the uint is cast
            // because SPI_ConfigureBus takes an int.
            Assert.Equal(0, wrapper.SPI_ConfigureBus(enumSpiBitOrder.MSB, enumSpiMode.Mode_01, (int)frequencies[1], new byte[0], out strError));
            Assert.Equal(0, wrapper.SPI_DataTransfer(0, new byte[] { 3, 4 }, out output, out strError));
            Assert.Equal(new byte[] { 3, 4 }, output);
            Assert.Equal(0, wrapper.SWV_Setup(enumSWVMode.MANCHESTER, 1000000, new byte[0], out strError));
            // unchecked is needed because 0xE0000000 is above int.MaxValue; the word 0x04030201 is
            // expected out of SWV_ReadData low byte first, as 1, 2, 3, 4.
            Assert.Equal(0, wrapper.DAP_WriteIO(unchecked((int)0xE0000000), 0x04030201, out strError));
            Assert.Equal(0, wrapper.SWV_ReadData(out output, out strError));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, output);
        }

        [Fact]
        public void PortEventsReachOnConnectAndOnDisconnect()
        {
            var events = new List<string>();
            // Prefixing "+" and "-" lets one list check both the port name and that the connect
            // event comes before the disconnect event.
            wrapper.OnConnect += name => events.Add("+" + name);
            wrapper.OnDisconnect += name => events.Add("-" + name);
            string port = Acquired();
            Assert.Equal(0, wrapper.ClosePort(out strError));
            Assert.Equal(new[] { "+" + port, "-" + port }, events);
        }

        [Fact]
        public void RefusalsComeBackWithTheStandInsCodeAndText()
        {
            // WriteBlock is refused first for having no open port and, only after Acquired, for
            // its one-byte row, so the port check is expected ahead of the size check.
            Assert.Equal(-1, wrapper.OpenPort("COM99", out strError));
            Assert.Equal("No programmer at port COM99", strError);
            int ssc;
            Assert.Equal(-1, wrapper.WriteBlock(0, new byte[1], out ssc, out strError));
            Assert.Equal("No port is open", strError);
            Acquired();
            Assert.Equal(-1, wrapper.WriteBlock(0, new byte[1], out ssc, out strError));
            Assert.Equal("A block row has 64 bytes", strError);
            Assert.Equal(-1, wrapper.SetPowerVoltage("4.2", out strError));
            Assert.Equal("Unsupported voltage 4.2", strError);
        }

        [Fact]
        public void FamilyAndDeviceInfoCopyEveryField()
        {
            CFamilyInfo family;
            Assert.Equal(0, wrapper.GetFamilyInfo("PSoC4", out family, out strError));
            // Mixed field types are compared as object arrays, so each field must match in both
            // value and type.
            Assert.Equal(new object[] { "PSoC4", "PSoC 4", 4, 8, 128 },
                new object[] { family.sFamilyName, family.sDisplayName, family.iFamilyCode, family.iProtocol, family.iBytesPerBlock });
            CDeviceInfo device;
            Assert.Equal(0, wrapper.GetDeviceInfo1("CY8C3866AXI-040", out device, out strError));
            Assert.Equal(new object[] { "PSoC3", 3, 100, 65536, 1, "3.3" },
                new object[] { device.sFamilyName, device.iFamilyCode, device.iPins, device.iFlashSize, device.iAcquireModes, device.sVoltage });
            Assert.Equal(new[] { "1E0A7069" }, device.siliconIDs);
            Assert.Equal(-1, wrapper.GetFamilyInfo("PSoC9", out family, out strError));
            Assert.Equal("Unknown family PSoC9", strError);
        }

        /// <summary>
        /// Every forwarded call reaches the stand-in: none answers the wrapper's own
        /// not-connected text, which it gives when its call cannot be made.
        /// </summary>
        [Fact]
        public void EveryForwardedCallReachesTheStandIn()
        {
            var failed = new List<string>();
            // GetInterfaces lists the interfaces ICom inherits, and Distinct drops a method that
            // is reached through more than one of them.
            foreach (MethodInfo method in typeof(ICom).GetInterfaces().SelectMany(i => i.GetMethods()).Distinct())
            {
                // Acquired runs before every call because an earlier call with dummy arguments may
                // have closed the port, powered off or released the chip.
                Acquired();
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = parameters.Select(p => Argument(method.Name, p)).ToArray();
                // Invoke writes out-parameter values back into args, which is how strError is read
                // below.
                object result = method.Invoke(wrapper, args);
                int error = Array.FindIndex(parameters, p => p.Name == "strError");
                // With a strError parameter, its returned text must differ from the not-connected
                // text; without one, a string result must differ from that text and any other
                // result must be the int 0.
                bool reached = error >= 0 ? (string)args[error] != Suite.STR_NoPP_Connected
                    : result is string ? (string)result != Suite.STR_NoPP_Connected : (int)result == 0;
                if (!reached)
                    failed.Add(method.Name);
            }
            Assert.Empty(failed);
        }

        /// <summary>
        /// Dummy argument per parameter: null for out and ref, "x" for strings, four-element
        /// arrays, a default instance for other types (0 for numbers, the zero value for enums),
        /// and the current process id for _StartSelfTerminator.
        /// </summary>
        private static object Argument(string method, ParameterInfo parameter)
        {
            Type type = parameter.ParameterType;
            if (type.IsByRef)
                return null;
            if (method == "_StartSelfTerminator")
                return System.Diagnostics.Process.GetCurrentProcess().Id;
            if (type == typeof(string))
                return "x";
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 4);
            return Activator.CreateInstance(type);
        }
    }
}
