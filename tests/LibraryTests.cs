/*
 * Exercises the wrapper's library calls against a 300-byte test image. The tests cover
 * programming, verifying, reading back and erasing a chip, custom checksums over address ranges,
 * failure codes with their error text, and event handlers. Each test gets its own connected
 * wrapper from the field initializer. It opens the first reported port where the call needs one,
 * and loads the image as a hex file through Suite.HexFile before the operation under test.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// The suite's programming library, reached through the connected wrapper.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Field initializers run for every test instance, so each test starts with a newly
        /// connected wrapper.
        /// </summary>
        private readonly PP_ComLib_WrapperClass wrapper = Suite.Connect();
        /// <summary>
        /// Byte i is the low 8 bits of i*13+1, so the data varies from byte to byte. For example,
        /// i=20 gives 261, which is stored as 5.
        /// </summary>
        private readonly byte[] image = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();
        private string strError;

        private void OpenPort()
        {
            string[] ports;
            wrapper.GetPorts(out ports, out strError);
            // Opens whichever port GetPorts lists first and requires that to succeed.
            Assert.Equal(0, wrapper.OpenPort(ports[0], out strError));
        }

        [Fact]
        public void ProgramAChip()
        {
            OpenPort();
            var log = new List<string>();
            var progress = new List<int[]>();
            string chip = null;
            // The handlers record what the library reports during lib_Program, so the asserts
            // below can check the log, the final progress step and the detected chip.
            wrapper.OnAppendTextToLog += (action, result, showTime) => log.Add(action + ": " + result);
            wrapper.OnUpdateProgressBar += (value, max) => progress.Add(new[] { value, max });
            wrapper.OnUpdateChipName += (familyName, deviceName) => chip = familyName + "/" + deviceName;
            wrapper.lib_SetHexFile(Suite.HexFile(image, new byte[64]));
            wrapper.lib_SetProtocol(enumInterfaces.SWD);
            wrapper.lib_SetAcquireMode("Reset");
            wrapper.lib_SetAutoChipDetection(true);
            wrapper.lib_SetVerification(true);

            Assert.Equal(0, wrapper.lib_Program());
            Assert.Contains("Program: Done", log);
            // The last progress update should have value equal to max, that is, three of three
            // steps.
            Assert.Equal(new[] { 3, 3 }, progress.Last());
            Assert.Equal("PSoC4/CY8C4245AXI-483", chip);
            // The expected checksum is the sum of all image bytes, cut to 16 bits by the ushort
            // cast.
            Assert.Equal((ushort)image.Sum(b => b), wrapper.lib_usChecksum);
            Assert.Equal(image, wrapper.lib_baFlashImage);
            Assert.Equal(0, wrapper.lib_Verify());
            byte[] row;
            Assert.Equal(0, wrapper.PSoC4_ReadRow(2, out row, out strError));
            // With 128-byte rows, row 2 starts at byte 256, so only 300 - 256 = 44 of its bytes
            // come from the image.
            Assert.Equal(image.Skip(256).ToArray(), row.Take(44).ToArray());

            string family, device;
            int flashSize;
            Assert.Equal(0, wrapper.lib_GetSocketChip(out family, out device, out flashSize));
            Assert.Equal(new object[] { "PSoC4", "CY8C4245AXI-483", 32768 }, new object[] { family, device, flashSize });
            Assert.Equal(0, wrapper.lib_Checksum());
            Assert.Equal((ushort)image.Sum(b => b), wrapper.lib_usChecksum);
            Assert.Equal(0, wrapper.lib_EraseAll());
            // After EraseAll the chip no longer matches the hex file, so verify fails at the first
            // row.
            Assert.Equal(-1, wrapper.lib_Verify());
            Assert.Equal("Row 0 differs from the hex file", wrapper.lib_GetLastError());
        }

        [Fact]
        public void CustomChecksum()
        {
            wrapper.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            // Ranges are inclusive: 0..9 and 20..29 each cover ten bytes, which matches Take(10)
            // below.
            var ranges = new List<uint[]> { new uint[] { 0, 9 }, new uint[] { 20, 29 } };
            Assert.Equal(0, wrapper.lib_SetCustomChecksumAddressRanges(ranges));
            Assert.Equal(0, wrapper.lib_SetCustomChecksumIsIncludeRanges(true));
            Assert.Equal(0, wrapper.lib_SetCustomChecksumMask(0xFF));
            Assert.Equal(ranges, wrapper.lib_GetCustomChecksumAddressRanges());
            Assert.True(wrapper.lib_GetCustomChecksumIsIncludeRanges());
            Assert.Equal(0xFFu, wrapper.lib_GetCustomChecksumMask());

            Assert.Equal(0, wrapper.lib_CustomChecksum());
            List<uint[]> results;
            uint[] total;
            Assert.Equal(0, wrapper.lib_GetCustomChecksumResults(out results, out total));
            // Each result row holds the start, the end and the range's byte sum masked with 0xFF.
            // The total is the masked sum of both ranges.
            uint first = (uint)image.Take(10).Sum(b => b), second = (uint)image.Skip(20).Take(10).Sum(b => b);
            Assert.Equal(new[] { 0u, 9u, first & 0xFF }, results[0]);
            Assert.Equal(new[] { 20u, 29u, second & 0xFF }, results[1]);
            Assert.Equal(new[] { (first + second) & 0xFF }, total);

            // With the ranges excluded, the total covers every other byte: the full image sum
            // minus both range sums, masked to 8 bits.
            wrapper.lib_SetCustomChecksumIsIncludeRanges(false);
            Assert.Equal(0, wrapper.lib_CustomChecksum());
            wrapper.lib_GetCustomChecksumResults(out results, out total);
            Assert.Equal(new[] { ((uint)image.Sum(b => b) - first - second) & 0xFF }, total);
        }

        [Fact]
        public void FailingCallsGiveTheLibrarysCodeAndText()
        {
            // The failures come in order: no port, then no hex file, then a set device that
            // differs from the one in the socket.
            Assert.Equal(-1, wrapper.lib_Program());
            Assert.Equal("No port is open", wrapper.lib_GetLastError());
            OpenPort();
            Assert.Equal(-1, wrapper.lib_Program());
            Assert.Equal("No hex file is set", wrapper.lib_GetLastError());
            wrapper.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            wrapper.lib_SetDevice("CY8C4247LQI-BL483");
            Assert.Equal(-1, wrapper.lib_Program());
            Assert.Equal("Device CY8C4247LQI-BL483 is not in the socket, CY8C4245AXI-483 is", wrapper.lib_GetLastError());
            // A range whose start is above its end is rejected.
            Assert.Equal(-1, wrapper.lib_SetCustomChecksumAddressRanges(new List<uint[]> { new uint[] { 5, 4 } }));
        }

        [Fact]
        public void OnIGenProgHandlersAreAddedAndRemoved()
        {
            OpenPort();
            wrapper.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            var calls = new List<string>();
            PP_ComLib_WrapperClass.SetPSoC3ProgStatus handler = (code, parameters) => calls.Add(code + ":" + parameters);
            wrapper.OnIGenProg += handler;
            Assert.Equal(0, wrapper.lib_PSoC3_Program_Debugger());
            // The handler receives a status code and a step text for each of the two steps.
            Assert.Equal(new[] { "0:1 of 2", "1:2 of 2" }, calls);
            wrapper.OnIGenProg -= handler;
            // With the handler removed, a second run adds no calls.
            Assert.Equal(0, wrapper.lib_PSoC3_Program_Debugger());
            Assert.Equal(2, calls.Count);
        }

        [Fact]
        public void ArraysReadBackWithEveryField()
        {
            OpenPort();
            wrapper.PowerOn(out strError);
            wrapper.Acquire(out strError);
            byte[] row = image.Take(128).ToArray();
            // Row 1 covers user flash bytes 128 to 255, which the Skip and Take below check.
            Assert.Equal(0, wrapper.PSoC4_WriteRow(1, row, out strError));
            Assert.Equal(0, wrapper.PSoC4_WriteNvl(new byte[] { 4, 5 }, out strError));
            // lib_Read fills lib_arraysFlash, lib_arraysNVL and lib_baFlashImage from the chip.
            Assert.Equal(0, wrapper.lib_Read());

            FlashArrayData flash = Assert.Single(wrapper.lib_arraysFlash);
            Assert.Equal(new object[] { (byte)0, 128, 512, 0, 0, 64 },
                new object[] { flash.arrayID, flash.rowSize, flash.rowsPerArray, flash.eccPresence, flash.configFlash.Length, flash.protectionFlash.Length });
            Assert.Equal(row, flash.userFlash.Skip(128).Take(128).ToArray());
            NvlArrayData nvl = Assert.Single(wrapper.lib_arraysNVL);
            Assert.Equal(0, nvl.arrayID);
            Assert.Equal(new byte[] { 4, 5 }, nvl.data);
            // The flat flash image equals the single array's user flash.
            Assert.Equal(flash.userFlash, wrapper.lib_baFlashImage);
        }
    }
}
