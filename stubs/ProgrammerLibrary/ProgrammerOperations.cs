// Stand-in for the programmer suite's programming library (ProgrammerLibrary.dll): it programs the
// chip in the socket (a PSoC4) through the COM object stand-in that SetPPCOM hands it, where the
// real suite is not available.
using System;
using System.Collections.Generic;
using System.IO;
using PP_COM_Wrapper;

namespace ProgrammerLibrary
{
    public delegate void AppendTextToLogHandler(string Actions, string Results, bool ShowTime);
    public delegate void AppendRangeToLogHandler(string[][] rows);
    public delegate void UpdateProgressBarHandler(int Value, int Max);
    public delegate void UpdatePowerStatusHandler(int power);
    public delegate void UpdateChipNameHandler(string familyName, string deviceName);
    public delegate void IGenProgHandler(int code, string parameters);

    /// <summary>One NVL array as Read leaves it.</summary>
    public class NvlArray
    {
        public byte arrayID;
        public byte[] data;
    }

    /// <summary>One flash array as Read leaves it.</summary>
    public class FlashArray
    {
        public byte arrayID;
        public int rowSize;
        public int rowsPerArray;
        public int eccPresence;
        public byte[] userFlash;
        public byte[] configFlash;
        public byte[] protectionFlash;
    }

    public partial class ProgrammerOperations
    {
        public event AppendTextToLogHandler Event_AppendTextToLog;
        public event AppendRangeToLogHandler Event_AppendRangeToLog;
        public event UpdateProgressBarHandler Event_UpdateProgressBar;
        public event UpdatePowerStatusHandler Event_UpdatePowerStatus;
        public event UpdateChipNameHandler Event_UpdateChipName;
        public event IGenProgHandler Event_IGenProg;

        public List<NvlArray> m_arraysNVL = new List<NvlArray>();
        public List<FlashArray> m_arraysFlash = new List<FlashArray>();
        public ushort m_usChecksum;
        public byte[] m_baFlashImage;
        public byte[] m_baFlashProtection;
        public byte[] m_baChipLevelProtection;

        private PSoCProgrammerCOM_ObjectClass m_ppCom;
        private string m_lastError = "";
        private string m_hexFile;
        private string m_family;
        private string m_device;
        private string m_acquireMode = "Reset";
        private bool m_verification;
        private bool m_autoChipDetection;
        private int m_protocol = 8;
        private int m_clock;
        private int m_connector;
        private int m_strict;
        private int m_autoReset;
        private int m_jtagDevice;
        private ushort[][] m_jtagChain;
        private bool m_partialProgram;
        private bool m_clearEEPROM;
        private bool m_chipLock;
        private bool m_creatorMode;

        public void SetPPCOM(object pp) { m_ppCom = pp as PSoCProgrammerCOM_ObjectClass; }
        public void SetHexFile(string hexFile) { m_hexFile = hexFile; }
        public void SetFamily(string family) { m_family = family; }
        public void SetDevice(string device) { m_device = device; }
        public void SetAcquireMode(string acquireMode) { m_acquireMode = acquireMode; }
        public void SetVerification(bool verification) { m_verification = verification; }
        public void SetAutoChipDetection(bool auto) { m_autoChipDetection = auto; }
        public void SetProtocol(int protocol) { m_protocol = protocol; }
        public void SetProtocolClock(int clock) { m_clock = clock; }
        public void SetProtocolConnector(int connector) { m_connector = connector; }
        public void SetStrict(int strict) { m_strict = strict; }
        public void SetAutoReset(int mode) { m_autoReset = mode; }
        public void SetPartialProgram(bool PartialProgram) { m_partialProgram = PartialProgram; }
        public void SetClearEEPROM(bool ClearEEPROM) { m_clearEEPROM = ClearEEPROM; }
        public void SetChipLock(bool ChipLock) { m_chipLock = ChipLock; }
        public void SetCreatorMode(bool isCreatorMode) { m_creatorMode = isCreatorMode; }

        public void SetJtagChainConfig(int selectedDevice, ushort[][] IrDr)
        {
            m_jtagDevice = selectedDevice;
            m_jtagChain = IrDr;
        }

        public string GetLastError()
        {
            return m_lastError;
        }

        /// <summary>Keeps the reason for GetLastError and logs it; returns -1.</summary>
        private int Fail(string reason)
        {
            m_lastError = reason;
            Log("Error", reason);
            return -1;
        }

        private bool Refuse(string reason)
        {
            Fail(reason);
            return false;
        }

        private void Log(string action, string result)
        {
            if (Event_AppendTextToLog != null)
                Event_AppendTextToLog(action, result, true);
        }

        private void Progress(int value, int max)
        {
            if (Event_UpdateProgressBar != null)
                Event_UpdateProgressBar(value, max);
        }

        /// <summary>
        /// Opens the way to the chip: an open port, the protocol and acquire mode set, power where
        /// the reset mode needs it, the chip acquired and, with auto detection or a device set,
        /// the right chip found. False, with the reason kept, where a step fails.
        /// </summary>
        private bool Start(string action)
        {
            string port, strError;
            m_lastError = "";
            if (m_ppCom == null)
                return Refuse("No COM object was handed over");
            if (m_ppCom.GetOpenedPort(out port, out strError) < 0)
                return Refuse(strError);
            Log(action, "Port " + port);
            if (m_ppCom.SetProtocol(m_protocol, out strError) < 0 || m_ppCom.SetAcquireMode(m_acquireMode, out strError) < 0)
                return Refuse(strError);
            if (m_acquireMode == "Reset" && m_ppCom.PowerOn(out strError) < 0)
                return Refuse(strError);
            int power;
            m_ppCom.GetPower(out power, out strError);
            if (Event_UpdatePowerStatus != null)
                Event_UpdatePowerStatus(power);
            if (m_ppCom.Acquire(out strError) < 0)
                return Refuse(strError);
            if (!m_autoChipDetection && m_device == null)
                return true;
            string family, device;
            int flashSize;
            if (GetSocketChip(out family, out device, out flashSize) < 0)
                return false;
            if (Event_UpdateChipName != null)
                Event_UpdateChipName(family, device);
            if (!m_autoChipDetection && device != m_device)
                return Refuse("Device " + m_device + " is not in the socket, " + device + " is");
            return true;
        }

        /// <summary>Reads the hex file into the image, its checksum and its protection.</summary>
        private bool LoadHex()
        {
            string strError;
            int size;
            if (m_hexFile == null)
                return Refuse("No hex file is set");
            if (m_ppCom.ReadHexFile(m_hexFile, out size, out strError) < 0)
                return Refuse(strError);
            m_ppCom.ReadHexData(0, size, out m_baFlashImage, out strError);
            m_ppCom.ReadHexChecksum(out m_usChecksum, out strError);
            m_ppCom.HEX_ReadProtection(0, 64, out m_baFlashProtection, out strError);
            m_ppCom.HEX_ReadChipProtection(out m_baChipLevelProtection, out strError);
            return true;
        }

        private int RowSize()
        {
            int rows, rowSize;
            string strError;
            m_ppCom.PSoC4_GetFlashInfo(out rows, out rowSize, out strError);
            return rowSize;
        }

        /// <summary>Rows of the image; with onlyChanged, rows the chip already holds are skipped.</summary>
        private int ProgramRows(string action, bool onlyChanged)
        {
            string strError;
            int rows = (m_baFlashImage.Length + RowSize() - 1) / RowSize();
            int programmed = 0;
            for (int row = 0; row < rows; row++)
            {
                int verResult = 0;
                if (onlyChanged && m_ppCom.PSoC4_VerifyRowFromHex(row, out verResult, out strError) < 0)
                    return Fail(strError);
                if (verResult != 1)
                {
                    if (m_ppCom.PSoC4_ProgramRowFromHex(row, out strError) < 0)
                        return Fail(strError);
                    programmed++;
                }
                Progress(row + 1, rows);
            }
            Log(action, programmed + " of " + rows + " rows programmed");
            return 0;
        }

        public int Program()
        {
            string strError;
            if (!Start("Program") || !LoadHex())
                return -1;
            if (!m_partialProgram && m_ppCom.PSoC4_EraseAll(out strError) < 0)
                return Fail(strError);
            if (ProgramRows("Program", m_partialProgram) < 0)
                return -1;
            if (m_verification && Verify() < 0)
                return -1;
            if (m_chipLock && m_ppCom.PSoC4_ProtectAll(out strError) < 0)
                return Fail(strError);
            if (Event_AppendRangeToLog != null)
                Event_AppendRangeToLog(new[] { new[] { "Checksum", "0x" + m_usChecksum.ToString("X4") }, new[] { "Bytes", m_baFlashImage.Length.ToString() } });
            Log("Program", "Done");
            return 0;
        }

        /// <summary>Programs only the rows that differ from the hex file.</summary>
        public int Patch()
        {
            if (!Start("Patch") || !LoadHex())
                return -1;
            return ProgramRows("Patch", true);
        }

        public int Verify()
        {
            string strError;
            if (!Start("Verify") || !LoadHex())
                return -1;
            int rows = (m_baFlashImage.Length + RowSize() - 1) / RowSize();
            for (int row = 0; row < rows; row++)
            {
                int verResult;
                if (m_ppCom.PSoC4_VerifyRowFromHex(row, out verResult, out strError) < 0)
                    return Fail(strError);
                if (verResult != 1)
                    return Fail("Row " + row + " differs from the hex file");
                Progress(row + 1, rows);
            }
            Log("Verify", "Done");
            return 0;
        }

        /// <summary>Reads the whole flash, its protection and NVL into the library's data.</summary>
        public int Read()
        {
            string strError;
            int rows, rowSize;
            if (!Start("Read"))
                return -1;
            m_ppCom.PSoC4_GetFlashInfo(out rows, out rowSize, out strError);
            byte[] image = new byte[rows * rowSize];
            for (int row = 0; row < rows; row++)
            {
                byte[] data;
                if (m_ppCom.PSoC4_ReadRow(row, out data, out strError) < 0)
                    return Fail(strError);
                data.CopyTo(image, row * rowSize);
                Progress(row + 1, rows);
            }
            byte[] nvl;
            m_ppCom.PSoC4_ReadProtection(out m_baFlashProtection, out m_baChipLevelProtection, out strError);
            m_ppCom.PSoC4_ReadNvl(out nvl, out strError);
            m_baFlashImage = image;
            m_usChecksum = Sum(image);
            m_arraysFlash = new List<FlashArray> { new FlashArray { arrayID = 0, rowSize = rowSize, rowsPerArray = rows, eccPresence = 0, userFlash = image, configFlash = new byte[0], protectionFlash = m_baFlashProtection } };
            m_arraysNVL = new List<NvlArray> { new NvlArray { arrayID = 0, data = nvl } };
            Log("Read", "Done");
            return 0;
        }

        private static ushort Sum(byte[] data)
        {
            int sum = 0;
            foreach (byte value in data)
                sum += value;
            return (ushort)sum;
        }

        /// <summary>The checksum of the chip's flash, row by row.</summary>
        public int CheckSum()
        {
            string strError;
            int rows, rowSize, total = 0;
            if (!Start("Checksum"))
                return -1;
            m_ppCom.PSoC4_GetFlashInfo(out rows, out rowSize, out strError);
            for (int row = 0; row < rows; row++)
            {
                int sum;
                if (m_ppCom.PSoC4_CheckSum(row, out sum, out strError) < 0)
                    return Fail(strError);
                total += sum;
            }
            m_usChecksum = (ushort)total;
            Log("Checksum", "0x" + m_usChecksum.ToString("X4"));
            return 0;
        }

        public int EraseAll()
        {
            string strError;
            if (!Start("Erase"))
                return -1;
            if (m_ppCom.PSoC4_EraseAll(out strError) < 0)
                return Fail(strError);
            Log("Erase", "Done");
            return 0;
        }

        /// <summary>The PSoC4 in the socket has one bank; erasing a block clears its row.</summary>
        public int EraseBlock(int BlockID, int BankID)
        {
            string strError;
            if (!Start("Erase block"))
                return -1;
            if (BankID != 0)
                return Fail("No bank " + BankID);
            if (m_ppCom.PSoC4_WriteRow(BlockID, new byte[RowSize()], out strError) < 0)
                return Fail(strError);
            Log("Erase block", BlockID.ToString());
            return 0;
        }

        /// <summary>Sends the hex file set as the programmer's firmware, block by block.</summary>
        public int UpgradeFirmware()
        {
            string strError;
            int blocks, blockNo;
            m_lastError = "";
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            if (m_hexFile == null)
                return Fail("No firmware file is set");
            if (m_ppCom.UpdateProgrammer1(0, m_hexFile, out blocks, out strError) < 0)
                return Fail(strError);
            for (int block = 0; block < blocks; block++)
            {
                if (m_ppCom.UpdateProgrammer1(1, block.ToString(), out blockNo, out strError) < 0)
                    return Fail(strError);
                Progress(block + 1, blocks);
            }
            m_ppCom.UpdateProgrammer1(3, "", out blockNo, out strError);
            Log("Upgrade firmware", blocks + " blocks");
            return 0;
        }

        /// <summary>
        /// Programs the image into PSoC3 flash array 0 through the debug port, reporting each row
        /// through Event_IGenProg (code: the row, parameters: "row of rows").
        /// </summary>
        public int PSoC3_Program_Debugger()
        {
            string strError;
            int rowSize, rowsPerArray, ecc;
            if (!Start("Program debugger") || !LoadHex())
                return -1;
            m_ppCom.PSoC3_GetFlashArrayInfo(0, out rowSize, out rowsPerArray, out ecc, out strError);
            int rows = (m_baFlashImage.Length + rowSize - 1) / rowSize;
            for (int row = 0; row < rows; row++)
            {
                if (m_ppCom.PSoC3_ProgramRowFromHex(0, row, 0, out strError) < 0)
                    return Fail(strError);
                if (Event_IGenProg != null)
                    Event_IGenProg(row, (row + 1) + " of " + rows);
                Progress(row + 1, rows);
            }
            Log("Program debugger", "Done");
            return 0;
        }

        public int GetSocketChip(out string familyName, out string deviceName, out int flashSize)
        {
            string strError;
            string[] devices, siliconIDs;
            byte[] id;
            int code, pins, modes;
            familyName = deviceName = "";
            flashSize = 0;
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            if (m_ppCom.GetSiliconId(out id, out strError) < 0 || m_ppCom.GetDeviceMatchedList(id, out devices, out strError) < 0)
                return Fail(strError);
            if (devices.Length == 0)
                return Fail("No device has the silicon ID of the chip");
            deviceName = devices[0];
            return m_ppCom.GetDeviceInfo(deviceName, out familyName, out code, out pins, out flashSize, out modes, out siliconIDs, out strError);
        }

        /// <summary>The revision is the ID's last byte.</summary>
        public int GetSiliconId(out byte[] siliconID, out int revisionID)
        {
            string strError;
            siliconID = null;
            revisionID = 0;
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            if (m_ppCom.GetSiliconId(out siliconID, out strError) < 0)
                return Fail(strError);
            revisionID = siliconID[siliconID.Length - 1];
            return 0;
        }

        public int GetOpenedPort(out string port)
        {
            string strError;
            port = "";
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            return m_ppCom.GetOpenedPort(out port, out strError) < 0 ? Fail(strError) : 0;
        }
    }
}
