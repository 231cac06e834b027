// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll).
// This part: the chip's memories, kept in memory as rows of the stand-in's own geometry: block
// flash in banks, PSoC3 flash and EEPROM arrays, PSoC4, PSoC6 and FM0 flash, protection, NVL and
// eFuse. Rows read as 0 until written; erasing forgets them.
using System;
using System.Collections.Generic;

namespace PP_COM_Wrapper
{
    public partial class PSoCProgrammerCOM_ObjectClass
    {
        /// <summary>
        /// Keeps a table that gives each memory, under a space name, its number of arrays, its rows
        /// per array, its bytes per row and where its rows start in the hex image. Rows are stored
        /// under keys built from space, array and row, and Row makes one on first use. Each chip
        /// family's public calls map their bank, array or row numbers onto one space and hand off
        /// to shared helpers. These helpers check the chip and the row range, copy whole rows in
        /// and out, erase by dropping keys, add up bytes, or compare a row with what HexRead gives
        /// at the row's hex address. The block calls that take no bank use the bank last set by
        /// SetBank, which is 0 before any call. The flash-loader writes need FL_Init to have stored
        /// a loader first.
        /// </summary>
        private class Geometry
        {
            public int Arrays, Rows, RowSize;
            public uint HexArea;
        }

        private static readonly Dictionary<string, Geometry> s_geometry = new Dictionary<string, Geometry>
        {
            { "block", new Geometry { Arrays = 4, Rows = 128, RowSize = 64, HexArea = FLASH } },
            { "psoc3", new Geometry { Arrays = 4, Rows = 256, RowSize = 256, HexArea = FLASH } },
            { "ecc", new Geometry { Arrays = 4, Rows = 256, RowSize = 32, HexArea = CONFIG } },
            { "eeprom", new Geometry { Arrays = 1, Rows = 128, RowSize = 16, HexArea = EEPROM } },
            { "psoc4", new Geometry { Arrays = 1, Rows = 512, RowSize = 128, HexArea = FLASH } },
            { "psoc6", new Geometry { Arrays = 1, Rows = 2048, RowSize = 512, HexArea = FLASH } },
            { "fm0", new Geometry { Arrays = 1, Rows = 256, RowSize = 512, HexArea = FLASH } },
        };

        private const int EEPROM_ARRAY = 0x40;
        private const int NVL_USER_ARRAY = 0x80;
        private const int NVL_WO_ARRAY = 0xF8;

        private readonly Dictionary<string, byte[]> m_rows = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, byte[]> m_protection = new Dictionary<string, byte[]>();
        private readonly Dictionary<int, byte[]> m_nvl = new Dictionary<int, byte[]>();
        private readonly byte[] m_efuse = new byte[1024];
        private readonly byte[] m_efuseRequested = new byte[1024];
        private byte[] m_loader;
        private int m_bank;

        private bool BadRow(string space, int array, int row, out string strError)
        {
            if (NoChip(out strError))
                return true;
            Geometry geometry = s_geometry[space];
            if (array >= 0 && array < geometry.Arrays && row >= 0 && row < geometry.Rows)
                return false;
            strError = "No row " + row + " in " + space + " array " + array;
            return true;
        }

        private byte[] Row(string space, int array, int row)
        {
            string key = space + ":" + array + ":" + row;
            byte[] data;
            if (!m_rows.TryGetValue(key, out data))
                m_rows[key] = data = new byte[s_geometry[space].RowSize];
            return data;
        }

        private uint HexAddress(string space, int array, int row)
        {
            Geometry geometry = s_geometry[space];
            return geometry.HexArea + (uint)((array * geometry.Rows + row) * geometry.RowSize);
        }

        private int FlashInfo(string space, out int rows, out int rowSize, out string strError)
        {
            rows = s_geometry[space].Rows;
            rowSize = s_geometry[space].RowSize;
            return Done(out strError);
        }

        private int WriteRow(string space, int array, int row, byte[] data, out string strError)
        {
            if (BadRow(space, array, row, out strError))
                return -1;
            if (data == null || data.Length != s_geometry[space].RowSize)
                return Fail(out strError, "A " + space + " row has " + s_geometry[space].RowSize + " bytes");
            data.CopyTo(Row(space, array, row), 0);
            return 0;
        }

        private int ReadRow(string space, int array, int row, out byte[] data, out string strError)
        {
            data = null;
            if (BadRow(space, array, row, out strError))
                return -1;
            data = (byte[])Row(space, array, row).Clone();
            return 0;
        }

        private int RowFromHex(string space, int array, int row, out string strError)
        {
            return WriteRow(space, array, row, HexRead(HexAddress(space, array, row), s_geometry[space].RowSize), out strError);
        }

        /// <summary>verResult is 1 where the row holds the expected bytes, else 0.</summary>
        private int VerifyRow(string space, int array, int row, byte[] expected, out int verResult, out string strError)
        {
            byte[] data;
            verResult = 0;
            if (ReadRow(space, array, row, out data, out strError) < 0)
                return -1;
            verResult = expected != null && Hex(expected) == Hex(data) ? 1 : 0;
            return 0;
        }

        private int VerifyRowFromHex(string space, int array, int row, out int verResult, out string strError)
        {
            return VerifyRow(space, array, row, HexRead(HexAddress(space, array, row), s_geometry[space].RowSize), out verResult, out strError);
        }

        private int EraseRows(string space, int array, int first, int count, out string strError)
        {
            if (BadRow(space, array, first, out strError) || BadRow(space, array, first + count - 1, out strError))
                return -1;
            for (int row = first; row < first + count; row++)
                m_rows.Remove(space + ":" + array + ":" + row);
            return 0;
        }

        private int EraseSpace(string space, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            foreach (string key in new List<string>(m_rows.Keys))
                if (key.StartsWith(space + ":"))
                    m_rows.Remove(key);
            foreach (string key in new List<string>(m_protection.Keys))
                if (key.StartsWith(space + ":"))
                    m_protection.Remove(key);
            return 0;
        }

        private int SumRows(string space, int array, int first, int count, out int sum, out string strError)
        {
            sum = 0;
            if (BadRow(space, array, first, out strError) || BadRow(space, array, first + count - 1, out strError))
                return -1;
            for (int row = first; row < first + count; row++)
                foreach (byte value in Row(space, array, row))
                    sum += value;
            return 0;
        }

        /// <summary>The chip's protection bytes of one array; 0 until protected.</summary>
        private byte[] Protection(string space, int array, int size)
        {
            byte[] data;
            if (!m_protection.TryGetValue(space + ":" + array, out data))
                m_protection[space + ":" + array] = data = new byte[size];
            return data;
        }

        private int ProtectFromHex(string space, int array, int size, out string strError)
        {
            if (BadRow(space, array, 0, out strError))
                return -1;
            HexRead(PROTECTION + (uint)(array * size), size).CopyTo(Protection(space, array, size), 0);
            return 0;
        }

        private int VerifyProtection(string space, int arrays, int size, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            for (int array = 0; array < arrays; array++)
                if (Hex(Protection(space, array, size)) != Hex(HexRead(PROTECTION + (uint)(array * size), size)))
                    return Fail(out strError, "Protection of array " + array + " differs from the hex file");
            return 0;
        }

        #region Block flash in banks

        public int GetFlashCharacteristics(out int blockSize, out int banks, out int blocksPerBank, out string strError)
        {
            Geometry geometry = s_geometry["block"];
            blockSize = geometry.RowSize;
            banks = geometry.Arrays;
            blocksPerBank = geometry.Rows;
            return Done(out strError);
        }

        public int SetBank(int bankID, out string strError)
        {
            if (BadRow("block", bankID, 0, out strError))
                return -1;
            m_bank = bankID;
            return 0;
        }

        public int EraseAll(out string strError) { return EraseSpace("block", out strError); }

        public int EraseBlock(int blockID, out int sscResult, out string strError) { return EraseBlock1(blockID, m_bank, out sscResult, out strError); }

        public int EraseBlock1(int blockID, int bankID, out int sscResult, out string strError)
        {
            sscResult = EraseRows("block", bankID, blockID, 1, out strError);
            return sscResult;
        }

        public int ReadBlock(int blockID, out byte[] block, out int sscResult, out string strError) { return ReadBlock1(m_bank, blockID, out block, out sscResult, out strError); }

        public int ReadBlock1(int bankID, int blockID, out byte[] block, out int sscResult, out string strError)
        {
            sscResult = ReadRow("block", bankID, blockID, out block, out strError);
            return sscResult;
        }

        public int WriteBlock(int blockID, byte[] block, out int sscResult, out string strError) { return WriteBlock1(m_bank, blockID, block, out sscResult, out strError); }

        public int WriteBlock1(int bank, int blockID, byte[] block, out int sscResult, out string strError)
        {
            sscResult = WriteRow("block", bank, blockID, block, out strError);
            return sscResult;
        }

        public int WriteBlockFromHex(int hexBlockID, int flashBlockID, out int sscResult, out string strError)
        {
            return WriteBlockFromHex1(hexBlockID, m_bank, flashBlockID, out sscResult, out strError);
        }

        public int WriteBlockFromHex1(int hexBlockID, int bankID, int flashBlockID, out int sscResult, out string strError)
        {
            byte[] block = HexRead((uint)(hexBlockID * s_geometry["block"].RowSize), s_geometry["block"].RowSize);
            sscResult = hexBlockID < 0 ? Fail(out strError, "No hex block " + hexBlockID) : WriteRow("block", bankID, flashBlockID, block, out strError);
            return sscResult;
        }

        public int VerifyBlock(int blockID, byte[] block, out int verResult, out string strError) { return VerifyBlock1(m_bank, blockID, block, out verResult, out strError); }

        public int VerifyBlock1(int bankID, int blockID, byte[] block, out int verResult, out string strError)
        {
            return VerifyRow("block", bankID, blockID, block, out verResult, out strError);
        }

        /// <summary>Hex block n is block n % blocksPerBank of bank n / blocksPerBank.</summary>
        public int VerifyBlockFromHex(int hexBlockID, out int verResult, out string strError)
        {
            int rows = s_geometry["block"].Rows;
            verResult = 0;
            if (hexBlockID < 0)
                return Fail(out strError, "No hex block " + hexBlockID);
            return VerifyRowFromHex("block", hexBlockID / rows, hexBlockID % rows, out verResult, out strError);
        }

        public int CheckSum(int blockID, out ushort checksum, out string strError) { return CheckSum1(blockID, m_bank, out checksum, out strError); }

        public int CheckSum1(int blockID, int bankID, out ushort checksum, out string strError)
        {
            int sum;
            int ret = SumRows("block", bankID, blockID, 1, out sum, out strError);
            checksum = (ushort)sum;
            return ret;
        }

        public int CheckSum_(int blockID, out short checksum, out string strError) { return CheckSum1_(blockID, m_bank, out checksum, out strError); }

        public int CheckSum1_(int blockID, int bank, out short checksum, out string strError)
        {
            ushort sum;
            int ret = CheckSum1(blockID, bank, out sum, out strError);
            checksum = (short)sum;
            return ret;
        }

        /// <summary>Two protection bits a block: 32 bytes a bank, from the hex file's protection.</summary>
        public int Protect(int bankID, out string strError) { return ProtectFromHex("block", bankID, 32, out strError); }

        public int ProtectAll(out string strError)
        {
            strError = "";
            for (int bank = 0; bank < s_geometry["block"].Arrays; bank++)
                if (Protect(bank, out strError) < 0)
                    return -1;
            return 0;
        }

        public int VerifyProtect(out string strError) { return VerifyProtection("block", s_geometry["block"].Arrays, 32, out strError); }

        public int ReadProtection(int bank, out byte[] block, out int sscResult, out string strError)
        {
            block = null;
            sscResult = BadRow("block", bank, 0, out strError) ? -1 : 0;
            if (sscResult == 0)
                block = (byte[])Protection("block", bank, 32).Clone();
            return sscResult;
        }

        /// <summary>Table 0 holds the silicon ID, table 1 the last calibration; XA is the table.</summary>
        public int TableRead(int tableID, out int XA, out byte[] table, out int sscResult, out string strError)
        {
            XA = tableID;
            table = new byte[8];
            sscResult = NoChip(out strError) ? -1 : tableID < 0 || tableID > 3 ? Fail(out strError, "No table " + tableID) : 0;
            if (tableID == 0)
                SocketSiliconID().CopyTo(table, 0);
            if (tableID == 1)
                table[0] = (byte)m_calibration;
            return sscResult;
        }

        #endregion

        #region PSoC3 arrays

        /// <summary>Flash arrays 0 to 3, EEPROM array 0x40; ECC bytes live in the "ecc" rows.</summary>
        private static string Psoc3Space(int arrayID, ref int array)
        {
            if (arrayID != EEPROM_ARRAY)
                return "psoc3";
            array = 0;
            return "eeprom";
        }

        public int PSoC3_GetSonosArrays(int arrayGroup, out Array arrays, out string strError)
        {
            List<byte> ids = new List<byte>();
            if ((arrayGroup & 0x1) != 0)
                ids.AddRange(new byte[] { 0, 1, 2, 3 });
            if ((arrayGroup & 0x2) != 0)
                ids.Add(EEPROM_ARRAY);
            if ((arrayGroup & 0x4) != 0)
                ids.Add(NVL_USER_ARRAY);
            if ((arrayGroup & 0x10) != 0)
                ids.Add(NVL_WO_ARRAY);
            arrays = ids.ToArray();
            return Done(out strError);
        }

        public int PSoC3_GetFlashArrayInfo(int arrayID, out int rowSize, out int rowsPerArray, out int eccPresence, out string strError)
        {
            Geometry geometry = s_geometry["psoc3"];
            bool known = arrayID >= 0 && arrayID < geometry.Arrays;
            rowSize = known ? geometry.RowSize : 0;
            rowsPerArray = known ? geometry.Rows : 0;
            eccPresence = known ? 1 : 0;
            return known ? Done(out strError) : Fail(out strError, "No flash array " + arrayID);
        }

        public int PSoC3_GetEepromArrayInfo(int arrayID, out int rowSize, out int rowsPerArray, out string strError)
        {
            bool known = arrayID == EEPROM_ARRAY;
            rowSize = known ? s_geometry["eeprom"].RowSize : 0;
            rowsPerArray = known ? s_geometry["eeprom"].Rows : 0;
            return known ? Done(out strError) : Fail(out strError, "No EEPROM array " + arrayID);
        }

        public int PSoC3_ProgramRow(int arrayID, int rowID, byte[] data, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            return WriteRow(space, arrayID, rowID, data, out strError);
        }

        public int PSoC3_WriteRow(int arrayID, int rowID, byte[] data, out string strError) { return PSoC3_ProgramRow(arrayID, rowID, data, out strError); }

        /// <summary>With eccSpace set, the row's ECC bytes are read instead of its data.</summary>
        public int PSoC3_ReadRow(int arrayID, int rowID, int eccSpace, out byte[] data, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            return ReadRow(space == "psoc3" && eccSpace != 0 ? "ecc" : space, arrayID, rowID, out data, out strError);
        }

        /// <summary>With eccOption set, the row's ECC bytes come from the hex file's config area too.</summary>
        public int PSoC3_ProgramRowFromHex(int arrayID, int rowID, int eccOption, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            int ret = RowFromHex(space, arrayID, rowID, out strError);
            if (ret == 0 && space == "psoc3" && eccOption != 0)
                ret = RowFromHex("ecc", arrayID, rowID, out strError);
            return ret;
        }

        public int PSoC3_ProgramRowFast(int arrayID, int rowID, int eccOption, out string strError) { return PSoC3_ProgramRowFromHex(arrayID, rowID, eccOption, out strError); }

        public int PSoC3_VerifyRowFromHex(int arrayID, int rowID, int eccOption, out int verResult, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            int ret = VerifyRowFromHex(space, arrayID, rowID, out verResult, out strError);
            int eccResult;
            if (ret == 0 && verResult == 1 && space == "psoc3" && eccOption != 0)
            {
                ret = VerifyRowFromHex("ecc", arrayID, rowID, out eccResult, out strError);
                verResult = eccResult;
            }
            return ret;
        }

        public int PSoC3_EraseAll(out string strError)
        {
            int ret = EraseSpace("psoc3", out strError);
            return ret < 0 ? ret : EraseSpace("ecc", out strError);
        }

        public int PSoC3_EraseRow(int arrayID, int rowID, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            return EraseRows(space, arrayID, rowID, 1, out strError);
        }

        /// <summary>A sector is 64 rows.</summary>
        public int PSoC3_EraseSector(int arrayID, int sectorID, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            return EraseRows(space, arrayID, sectorID * 64, 64, out strError);
        }

        public int PSoC3_CheckSum(int arrayID, int startRowID, int noOfRows, out uint checksum, out string strError)
        {
            int sum;
            string space = Psoc3Space(arrayID, ref arrayID);
            int ret = SumRows(space, arrayID, startRowID, noOfRows, out sum, out strError);
            checksum = (uint)sum;
            return ret;
        }

        public int PSoC3_CheckSum_(int arrayID, int startRowID, int noOfRows, out int checksum, out string strError)
        {
            string space = Psoc3Space(arrayID, ref arrayID);
            return SumRows(space, arrayID, startRowID, noOfRows, out checksum, out strError);
        }

        /// <summary>Two protection bits a row: 64 bytes a flash array.</summary>
        public int PSoC3_ProtectArray(int arrayID, byte[] data, out string strError)
        {
            if (BadRow("psoc3", arrayID, 0, out strError))
                return -1;
            if (data == null || data.Length != 64)
                return Fail(out strError, "Array protection has 64 bytes");
            data.CopyTo(Protection("psoc3", arrayID, 64), 0);
            return 0;
        }

        public int PSoC3_ProtectAll(out string strError)
        {
            strError = "";
            for (int array = 0; array < s_geometry["psoc3"].Arrays; array++)
                if (ProtectFromHex("psoc3", array, 64, out strError) < 0)
                    return -1;
            return 0;
        }

        public int PSoC3_ReadProtection(int arrayID, out byte[] data, out string strError)
        {
            data = null;
            if (BadRow("psoc3", arrayID, 0, out strError))
                return -1;
            data = (byte[])Protection("psoc3", arrayID, 64).Clone();
            return 0;
        }

        public int PSoC3_VerifyProtect(out string strError) { return VerifyProtection("psoc3", s_geometry["psoc3"].Arrays, 64, out strError); }

        /// <summary>NVL arrays: user (0x80) and write-once (0xF8), four bytes each.</summary>
        public int PSoC3_WriteNvlArray(int arrayID, byte[] data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if ((arrayID != NVL_USER_ARRAY && arrayID != NVL_WO_ARRAY) || data == null || data.Length != 4)
                return Fail(out strError, "NVL arrays 0x80 and 0xF8 take four bytes");
            m_nvl[arrayID] = (byte[])data.Clone();
            return 0;
        }

        public int PSoC3_ReadNvlArray(int arrayID, out byte[] data, out string strError)
        {
            data = null;
            if (NoChip(out strError))
                return -1;
            if (arrayID != NVL_USER_ARRAY && arrayID != NVL_WO_ARRAY)
                return Fail(out strError, "No NVL array " + arrayID);
            data = m_nvl.ContainsKey(arrayID) ? (byte[])m_nvl[arrayID].Clone() : new byte[4];
            return 0;
        }

        /// <summary>ECC is on where bit 3 of the user NVL's fourth byte is set.</summary>
        public int PSoC3_GetEccStatus(out int status, out string strError)
        {
            byte[] nvl;
            int ret = PSoC3_ReadNvlArray(NVL_USER_ARRAY, out nvl, out strError);
            status = ret == 0 && (nvl[3] & 0x08) != 0 ? 1 : 0;
            return ret;
        }

        #endregion

        #region PSoC4

        public int PSoC4_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError) { return FlashInfo("psoc4", out rowPerFlash, out rowSize, out strError); }

        public int PSoC4_WriteRow(int rowID, byte[] data, out string strError) { return WriteRow("psoc4", 0, rowID, data, out strError); }
        public int PSoC4_ProgramRow(int rowID, byte[] data, out string strError) { return WriteRow("psoc4", 0, rowID, data, out strError); }
        public int PSoC4_ReadRow(int rowID, out byte[] data, out string strError) { return ReadRow("psoc4", 0, rowID, out data, out strError); }
        public int PSoC4_EraseAll(out string strError) { return EraseSpace("psoc4", out strError); }
        public int PSoC4_CheckSum(int rowID, out int checkSum, out string strError) { return SumRows("psoc4", 0, rowID, 1, out checkSum, out strError); }
        public int PSoC4_ProgramRowFromHex(int rowID, out string strError) { return RowFromHex("psoc4", 0, rowID, out strError); }
        public int PSoC4_VerifyRowFromHex(int rowID, out int verResult, out string strError) { return VerifyRowFromHex("psoc4", 0, rowID, out verResult, out strError); }

        /// <summary>One protection bit a row (64 bytes), and one chip protection byte.</summary>
        public int PSoC4_WriteProtection(byte[] flashProtection, byte[] chipProtection, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (flashProtection == null || flashProtection.Length != 64 || chipProtection == null || chipProtection.Length != 1)
                return Fail(out strError, "PSoC4 protection is 64 flash bytes and 1 chip byte");
            flashProtection.CopyTo(Protection("psoc4", 0, 64), 0);
            chipProtection.CopyTo(Protection("psoc4chip", 0, 1), 0);
            return 0;
        }

        public int PSoC4_ReadProtection(out byte[] flashProtect, out byte[] chipProtect, out string strError)
        {
            flashProtect = chipProtect = null;
            if (NoChip(out strError))
                return -1;
            flashProtect = (byte[])Protection("psoc4", 0, 64).Clone();
            chipProtect = (byte[])Protection("psoc4chip", 0, 1).Clone();
            return 0;
        }

        public int PSoC4_ProtectAll(out string strError)
        {
            return PSoC4_WriteProtection(HexRead(PROTECTION, 64), HexRead(CHIP_PROTECTION, 1), out strError);
        }

        public int PSoC4_VerifyProtect(out string strError)
        {
            if (VerifyProtection("psoc4", 1, 64, out strError) < 0)
                return -1;
            return Protection("psoc4chip", 0, 1)[0] == HexRead(CHIP_PROTECTION, 1)[0] ? 0 : Fail(out strError, "Chip protection differs from the hex file");
        }

        public int PSoC4_WriteNvl(byte[] data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (data == null || data.Length == 0)
                return Fail(out strError, "No NVL data");
            m_nvl[0] = (byte[])data.Clone();
            return 0;
        }

        public int PSoC4_ReadNvl(out byte[] data, out string strError)
        {
            data = null;
            if (NoChip(out strError))
                return -1;
            data = m_nvl.ContainsKey(0) ? (byte[])m_nvl[0].Clone() : new byte[0];
            return 0;
        }

        #endregion

        #region PSoC6 flash and eFuse

        public int PSoC6_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError) { return FlashInfo("psoc6", out rowPerFlash, out rowSize, out strError); }

        public int PSoC6_WriteRow(int rowID, byte[] data, out string strError) { return WriteRow("psoc6", 0, rowID, data, out strError); }
        public int PSoC6_ProgramRow(int rowID, byte[] data, out string strError) { return WriteRow("psoc6", 0, rowID, data, out strError); }
        public int PSoC6_ReadRow(int rowID, out byte[] data, out string strError) { return ReadRow("psoc6", 0, rowID, out data, out strError); }
        public int PSoC6_EraseAll(out string strError) { return EraseSpace("psoc6", out strError); }
        public int PSoC6_EraseRow(int rowAddr, out string strError) { return EraseRows("psoc6", 0, rowAddr / s_geometry["psoc6"].RowSize, 1, out strError); }
        public int PSoC6_CheckSum(int rowID, out int checkSum, out string strError) { return SumRows("psoc6", 0, rowID, 1, out checkSum, out strError); }
        public int PSoC6_ProgramRowFromHex(int rowID, out string strError) { return RowFromHex("psoc6", 0, rowID, out strError); }
        public int PSoC6_WriteRowFromHex(int hexRowID, out string strError) { return RowFromHex("psoc6", 0, hexRowID, out strError); }
        public int PSoC6_VerifyRowFromHex(int hexRowID, out int verResult, out string strError) { return VerifyRowFromHex("psoc6", 0, hexRowID, out verResult, out strError); }

        /// <summary>
        /// eFuse bits can only be blown: writes OR into the fuses. What was asked for is kept too,
        /// so CheckEfuseIntegrity finds a write that tried to clear a blown bit.
        /// </summary>
        private int BlowEfuse(int offset, byte[] data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (data == null || offset + data.Length > m_efuse.Length)
                return Fail(out strError, "eFuse data does not fit");
            for (int index = 0; index < data.Length; index++)
            {
                m_efuseRequested[offset + index] = data[index];
                m_efuse[offset + index] |= data[index];
            }
            return 0;
        }

        /// <summary>eFuse layout: custom data from 0, life cycle at 0x200, then the two restrict fields.</summary>
        public int PSoC6_WriteProtection(byte lifeCycle, byte[] secureRestrict, byte[] deadRestrict, bool voltageVerification, out string strError)
        {
            if (secureRestrict == null || deadRestrict == null || secureRestrict.Length > 16 || deadRestrict.Length > 16)
                return Fail(out strError, "Restrict fields have up to 16 bytes");
            if (BlowEfuse(0x200, new[] { lifeCycle }, out strError) < 0)
                return -1;
            BlowEfuse(0x201, secureRestrict, out strError);
            return BlowEfuse(0x211, deadRestrict, out strError);
        }

        public int PSoC6_WriteCustomData(byte[] customerData, bool voltageVerification, out string strError)
        {
            if (customerData != null && customerData.Length > 0x200)
                return Fail(out strError, "Custom data has up to 512 bytes");
            return BlowEfuse(0, customerData, out strError);
        }

        /// <summary>The hex file's custom data is its user NVL area.</summary>
        public int PSoC6_WriteCustomDataFromHex(bool voltageVerification, out string strError)
        {
            return PSoC6_WriteCustomData(HexRead(NVL_USER, AreaSize(NVL_USER)), voltageVerification, out strError);
        }

        public int PSoC6_ReadEfuseData(uint offset, uint size, out byte[] data, out string strError)
        {
            data = null;
            if (NoChip(out strError))
                return -1;
            if (offset + size > m_efuse.Length)
                return Fail(out strError, "Outside the eFuse");
            data = new byte[size];
            Array.Copy(m_efuse, offset, data, 0, size);
            return 0;
        }

        /// <summary>Compares the eFuse with the hex file's chip protection area at the same offset.</summary>
        public int PSoC6_VerifyProtect(uint offset, uint size, out string strError)
        {
            byte[] data;
            if (PSoC6_ReadEfuseData(offset, size, out data, out strError) < 0)
                return -1;
            return Hex(data) == Hex(HexRead(CHIP_PROTECTION + offset, (int)size)) ? 0 : Fail(out strError, "eFuse differs from the hex file");
        }

        public int PSoC6_CheckEfuseIntegrity(out string strError)
        {
            if (NoChip(out strError))
                return -1;
            return Hex(m_efuse) == Hex(m_efuseRequested) ? 0 : Fail(out strError, "A write tried to clear a blown eFuse bit");
        }

        public int PSoC6_ReadProtection(out byte chipProtect, out string strError)
        {
            chipProtect = m_efuse[0x200];
            return NoChip(out strError) ? -1 : 0;
        }

        /// <summary>Blows the hex file's chip protection area; treatErrorAsWarning when it was already blown.</summary>
        public int PSoC6_ProtectAll(bool voltageVerification, out bool treatErrorAsWarning, out string strError)
        {
            byte[] image = HexRead(CHIP_PROTECTION, Math.Min(AreaSize(CHIP_PROTECTION), m_efuse.Length));
            byte[] before = (byte[])m_efuse.Clone();
            int ret = BlowEfuse(0, image, out strError);
            treatErrorAsWarning = ret == 0 && Hex(before) == Hex(m_efuse);
            return ret;
        }

        /// <summary>
        /// ID bytes: family ID high and low, revision (major and minor nibbles); the silicon ID
        /// words repeat the family ID; protection state and life cycle come from the eFuse.
        /// </summary>
        public int PSoC6_GetSiliconID(out object SiliconID, out int familyIdHi, out int familyIdLo, out int revisionIdMaj, out int revisionIdMin, out int siliconIdHi, out int siliconIdLo, out int sromFmVersionMaj, out int sromFmVersionMin, out int protectState, out int lifeCycleStage, out string strError)
        {
            byte[] id;
            int ret = ChipID(out id, out strError);
            id = id ?? new byte[4];
            SiliconID = ret == 0 ? id : null;
            familyIdHi = siliconIdHi = id[0];
            familyIdLo = siliconIdLo = id[1];
            revisionIdMaj = id[2] >> 4;
            revisionIdMin = id[2] & 0xF;
            Version version = GetType().Assembly.GetName().Version;
            sromFmVersionMaj = version.Major;
            sromFmVersionMin = version.Minor;
            lifeCycleStage = m_efuse[0x200];
            protectState = m_efuse[0x200] == 0 ? 0 : 1;
            return ret;
        }

        #endregion

        #region FM0 flash and flash loader

        public int FM0_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError) { return FlashInfo("fm0", out rowPerFlash, out rowSize, out strError); }

        public int GetRowsPerArrayInFlash(out int rowsPerArray, out string strError)
        {
            rowsPerArray = s_geometry["fm0"].Rows;
            return Done(out strError);
        }

        public int FM0_ProgramRow(int rowID, byte[] data, out string strError) { return WriteRow("fm0", 0, rowID, data, out strError); }
        public int FM0_ReadRow(int rowID, out byte[] data, out string strError) { return ReadRow("fm0", 0, rowID, out data, out strError); }
        public int FM0_EraseAll(out string strError) { return EraseSpace("fm0", out strError); }
        public int FM0_CheckSum(int rowID, out int checkSum, out string strError) { return SumRows("fm0", 0, rowID, 1, out checkSum, out strError); }
        public int FM0_ProgramRowFromHex(int rowID, out string strError) { return RowFromHex("fm0", 0, rowID, out strError); }
        public int FM0_VerifyRowFromHex(int rowID, out int verResult, out string strError) { return VerifyRowFromHex("fm0", 0, rowID, out verResult, out strError); }

        /// <summary>A sector is 16 rows; the one that holds rowID is erased.</summary>
        public int FM0_EraseSector(int rowID, out string strError) { return EraseRows("fm0", 0, rowID / 16 * 16, 16, out strError); }

        /// <summary>Compares chip data the caller read once with the hex file; verResult 1 where equal.</summary>
        public int FM0_VerifyRowFromHexOneRead(int rowID, int size, byte[] chipData, out byte verResult, out string strError)
        {
            verResult = 0;
            if (rowID < 0 || size < 0 || size > s_geometry["fm0"].RowSize || chipData == null || chipData.Length < size)
                return Fail(out strError, "Bad row, size or chip data");
            byte[] data = new byte[size];
            Array.Copy(chipData, data, size);
            verResult = (byte)(Hex(data) == Hex(HexRead(HexAddress("fm0", 0, rowID), size)) ? 1 : 0);
            return Done(out strError);
        }

        public int FL_Init(byte[] data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (data == null || data.Length == 0)
                return Fail(out strError, "No flash loader");
            m_loader = (byte[])data.Clone();
            return 0;
        }

        public int FL_UnInit(out string strError)
        {
            if (m_loader == null)
                return Fail(out strError, "No flash loader");
            m_loader = null;
            return Done(out strError);
        }

        private bool NoLoader(out string strError)
        {
            strError = m_loader == null ? "No flash loader" : "";
            return m_loader == null;
        }

        public int FL_ProgramPage(int pageID, byte[] data, out string strError)
        {
            return NoLoader(out strError) ? -1 : WriteRow("fm0", 0, pageID, data, out strError);
        }

        /// <summary>Writes whole rows from a row-aligned address.</summary>
        public int FL_ProgramSector(int address, byte[] data, out string strError)
        {
            int rowSize = s_geometry["fm0"].RowSize;
            if (NoLoader(out strError))
                return -1;
            if (address % rowSize != 0 || data == null || data.Length % rowSize != 0)
                return Fail(out strError, "A sector is written in whole rows");
            for (int offset = 0; offset < data.Length; offset += rowSize)
            {
                byte[] row = new byte[rowSize];
                Array.Copy(data, offset, row, 0, rowSize);
                if (WriteRow("fm0", 0, (address + offset) / rowSize, row, out strError) < 0)
                    return -1;
            }
            return 0;
        }

        /// <summary>Writes the first size bytes of the hex row through the loader; the rest stay 0.</summary>
        public int FM0_FL_ProgramRowFromHex(int pageID, int size, out string strError)
        {
            if (NoLoader(out strError))
                return -1;
            if (size < 0 || size > s_geometry["fm0"].RowSize)
                return Fail(out strError, "Bad size " + size);
            byte[] row = new byte[s_geometry["fm0"].RowSize];
            HexRead(HexAddress("fm0", 0, pageID), size).CopyTo(row, 0);
            return WriteRow("fm0", 0, pageID, row, out strError);
        }

        #endregion
    }
}
