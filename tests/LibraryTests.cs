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
        private readonly PP_ComLib_WrapperClass w = Suite.Connect();
        private readonly byte[] image = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();
        private string e;

        private void OpenPort()
        {
            string[] ports;
            w.GetPorts(out ports, out e);
            Assert.Equal(0, w.OpenPort(ports[0], out e));
        }

        [Fact]
        public void ProgramAChip()
        {
            OpenPort();
            var log = new List<string>();
            var progress = new List<int[]>();
            string chip = null;
            w.OnAppendTextToLog += (action, result, showTime) => log.Add(action + ": " + result);
            w.OnUpdateProgressBar += (value, max) => progress.Add(new[] { value, max });
            w.OnUpdateChipName += (familyName, deviceName) => chip = familyName + "/" + deviceName;
            w.lib_SetHexFile(Suite.HexFile(image, new byte[64]));
            w.lib_SetProtocol(enumInterfaces.SWD);
            w.lib_SetAcquireMode("Reset");
            w.lib_SetAutoChipDetection(true);
            w.lib_SetVerification(true);

            Assert.Equal(0, w.lib_Program());
            Assert.Contains("Program: Done", log);
            Assert.Equal(new[] { 3, 3 }, progress.Last());
            Assert.Equal("PSoC4/CY8C4245AXI-483", chip);
            Assert.Equal((ushort)image.Sum(b => b), w.lib_usChecksum);
            Assert.Equal(image, w.lib_baFlashImage);
            Assert.Equal(0, w.lib_Verify());
            byte[] row;
            Assert.Equal(0, w.PSoC4_ReadRow(2, out row, out e));
            Assert.Equal(image.Skip(256).ToArray(), row.Take(44).ToArray());

            string family, device;
            int flashSize;
            Assert.Equal(0, w.lib_GetSocketChip(out family, out device, out flashSize));
            Assert.Equal(new object[] { "PSoC4", "CY8C4245AXI-483", 32768 }, new object[] { family, device, flashSize });
            Assert.Equal(0, w.lib_Checksum());
            Assert.Equal((ushort)image.Sum(b => b), w.lib_usChecksum);
            Assert.Equal(0, w.lib_EraseAll());
            Assert.Equal(-1, w.lib_Verify());
            Assert.Equal("Row 0 differs from the hex file", w.lib_GetLastError());
        }

        [Fact]
        public void CustomChecksum()
        {
            w.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            var ranges = new List<uint[]> { new uint[] { 0, 9 }, new uint[] { 20, 29 } };
            Assert.Equal(0, w.lib_SetCustomChecksumAddressRanges(ranges));
            Assert.Equal(0, w.lib_SetCustomChecksumIsIncludeRanges(true));
            Assert.Equal(0, w.lib_SetCustomChecksumMask(0xFF));
            Assert.Equal(ranges, w.lib_GetCustomChecksumAddressRanges());
            Assert.True(w.lib_GetCustomChecksumIsIncludeRanges());
            Assert.Equal(0xFFu, w.lib_GetCustomChecksumMask());

            Assert.Equal(0, w.lib_CustomChecksum());
            List<uint[]> results;
            uint[] total;
            Assert.Equal(0, w.lib_GetCustomChecksumResults(out results, out total));
            uint first = (uint)image.Take(10).Sum(b => b), second = (uint)image.Skip(20).Take(10).Sum(b => b);
            Assert.Equal(new[] { 0u, 9u, first & 0xFF }, results[0]);
            Assert.Equal(new[] { 20u, 29u, second & 0xFF }, results[1]);
            Assert.Equal(new[] { (first + second) & 0xFF }, total);

            w.lib_SetCustomChecksumIsIncludeRanges(false);
            Assert.Equal(0, w.lib_CustomChecksum());
            w.lib_GetCustomChecksumResults(out results, out total);
            Assert.Equal(new[] { ((uint)image.Sum(b => b) - first - second) & 0xFF }, total);
        }

        [Fact]
        public void FailingCallsGiveTheLibrarysCodeAndText()
        {
            Assert.Equal(-1, w.lib_Program());
            Assert.Equal("No port is open", w.lib_GetLastError());
            OpenPort();
            Assert.Equal(-1, w.lib_Program());
            Assert.Equal("No hex file is set", w.lib_GetLastError());
            w.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            w.lib_SetDevice("CY8C4247LQI-BL483");
            Assert.Equal(-1, w.lib_Program());
            Assert.Equal("Device CY8C4247LQI-BL483 is not in the socket, CY8C4245AXI-483 is", w.lib_GetLastError());
            Assert.Equal(-1, w.lib_SetCustomChecksumAddressRanges(new List<uint[]> { new uint[] { 5, 4 } }));
        }

        [Fact]
        public void OnIGenProgHandlersAreAddedAndRemoved()
        {
            OpenPort();
            w.lib_SetHexFile(Suite.HexFile(image, new byte[0]));
            var calls = new List<string>();
            PP_ComLib_WrapperClass.SetPSoC3ProgStatus handler = (code, parameters) => calls.Add(code + ":" + parameters);
            w.OnIGenProg += handler;
            Assert.Equal(0, w.lib_PSoC3_Program_Debugger());
            Assert.Equal(new[] { "0:1 of 2", "1:2 of 2" }, calls);
            w.OnIGenProg -= handler;
            Assert.Equal(0, w.lib_PSoC3_Program_Debugger());
            Assert.Equal(2, calls.Count);
        }

        [Fact]
        public void ArraysReadBackWithEveryField()
        {
            OpenPort();
            w.PowerOn(out e);
            w.Acquire(out e);
            byte[] row = image.Take(128).ToArray();
            Assert.Equal(0, w.PSoC4_WriteRow(1, row, out e));
            Assert.Equal(0, w.PSoC4_WriteNvl(new byte[] { 4, 5 }, out e));
            Assert.Equal(0, w.lib_Read());

            FlashArrayData flash = Assert.Single(w.lib_arraysFlash);
            Assert.Equal(new object[] { (byte)0, 128, 512, 0, 0, 64 },
                new object[] { flash.arrayID, flash.rowSize, flash.rowsPerArray, flash.eccPresence, flash.configFlash.Length, flash.protectionFlash.Length });
            Assert.Equal(row, flash.userFlash.Skip(128).Take(128).ToArray());
            NvlArrayData nvl = Assert.Single(w.lib_arraysNVL);
            Assert.Equal(0, nvl.arrayID);
            Assert.Equal(new byte[] { 4, 5 }, nvl.data);
            Assert.Equal(flash.userFlash, w.lib_baFlashImage);
        }
    }
}
