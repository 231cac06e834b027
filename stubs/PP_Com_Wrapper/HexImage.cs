// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll).
// This part: the hex image, read from and written to Intel HEX files. The image keeps every byte
// by its address; each area has its own base address, as in the suite's hex files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PP_COM_Wrapper
{
    public partial class PSoCProgrammerCOM_ObjectClass
    {
        private const uint FLASH = 0x00000000;
        private const uint CONFIG = 0x80000000;
        private const uint NVL_USER = 0x90000000;
        private const uint NVL_WO = 0x90100000;
        private const uint EEPROM = 0x90200000;
        private const uint PROTECTION = 0x90400000;
        /// <summary>Metadata: file version (2 bytes), then the silicon or JTAG ID (4 bytes).</summary>
        private const uint META = 0x90500000;
        private const uint CHIP_PROTECTION = 0x90600000;

        private readonly SortedDictionary<uint, byte> m_hex = new SortedDictionary<uint, byte>();

        private static uint AreaEnd(uint area)
        {
            return area == FLASH ? CONFIG : area == CONFIG ? NVL_USER : area + 0x100000;
        }

        /// <summary>Bytes in an area: one past the highest address set, 0 for an empty area.</summary>
        private int AreaSize(uint area)
        {
            int size = 0;
            foreach (uint address in m_hex.Keys)
                if (address >= area && address < AreaEnd(area))
                    size = (int)(address - area) + 1;
            return size;
        }

        /// <summary>Bytes of the image; addresses never set read as 0.</summary>
        private byte[] HexRead(uint address, int size)
        {
            byte[] data = new byte[size];
            for (int index = 0; index < size; index++)
                m_hex.TryGetValue(address + (uint)index, out data[index]);
            return data;
        }

        private void HexWrite(uint address, byte[] data)
        {
            for (int index = 0; index < data.Length; index++)
                m_hex[address + (uint)index] = data[index];
        }

        private int ReadArea(uint area, int addr, int size, out byte[] data, out string strError)
        {
            data = null;
            if (addr < 0 || size < 0)
                return Fail(out strError, "Negative address or size");
            data = HexRead(area + (uint)addr, size);
            return Done(out strError);
        }

        private int WriteArea(uint area, int addr, byte[] block, out string strError)
        {
            if (addr < 0 || block == null)
                return Fail(out strError, "Negative address or no data");
            HexWrite(area + (uint)addr, block);
            return Done(out strError);
        }

        /// <summary>Sum of the flash image's bytes.</summary>
        private int HexChecksum()
        {
            int sum = 0;
            foreach (byte value in HexRead(FLASH, AreaSize(FLASH)))
                sum += value;
            return sum;
        }

        public int ReadHexFile(string fileName, out int imageSize, out string strError)
        {
            imageSize = 0;
            if (!File.Exists(fileName))
                return Fail(out strError, "Hex file not found: " + fileName);
            m_hex.Clear();
            uint upper = 0;
            int lineNo = 0;
            foreach (string text in File.ReadAllLines(fileName))
            {
                lineNo++;
                string line = text.Trim();
                if (line.Length == 0)
                    continue;
                byte[] record;
                try
                {
                    if (line[0] != ':' || line.Length % 2 == 0)
                        throw new FormatException();
                    record = new byte[(line.Length - 1) / 2];
                    for (int index = 0; index < record.Length; index++)
                        record[index] = Convert.ToByte(line.Substring(1 + 2 * index, 2), 16);
                }
                catch (FormatException)
                {
                    return Fail(out strError, "Line " + lineNo + " is not an Intel HEX record");
                }
                int sum = 0;
                foreach (byte value in record)
                    sum += value;
                if (record.Length < 5 || record[0] != record.Length - 5 || (sum & 0xFF) != 0)
                    return Fail(out strError, "Line " + lineNo + " has a bad length or checksum");
                uint offset = (uint)(record[1] << 8 | record[2]);
                if (record[3] == 0)
                    for (int index = 0; index < record[0]; index++)
                        m_hex[upper + offset + (uint)index] = record[4 + index];
                else if (record[3] == 1)
                    break;
                else if (record[3] == 2)
                    upper = (uint)(record[4] << 8 | record[5]) << 4;
                else if (record[3] == 4)
                    upper = (uint)(record[4] << 8 | record[5]) << 16;
            }
            imageSize = AreaSize(FLASH);
            return Done(out strError);
        }

        public int WriteHexFile(string fileName, out string strError)
        {
            StringBuilder text = new StringBuilder();
            List<uint> addresses = new List<uint>(m_hex.Keys);
            uint upper = 0;
            for (int first = 0; first < addresses.Count; )
            {
                // A record holds up to 16 bytes at consecutive addresses within one 64K page.
                int count = 1;
                while (first + count < addresses.Count && count < 16
                       && addresses[first + count] == addresses[first] + count
                       && (addresses[first + count] & 0xFFFF) != 0)
                    count++;
                if (addresses[first] >> 16 != upper)
                {
                    upper = addresses[first] >> 16;
                    AppendRecord(text, 0, 4, new[] { (byte)(upper >> 8), (byte)upper });
                }
                byte[] data = new byte[count];
                for (int index = 0; index < count; index++)
                    data[index] = m_hex[addresses[first + index]];
                AppendRecord(text, addresses[first] & 0xFFFF, 0, data);
                first += count;
            }
            text.Append(":00000001FF\n");
            try
            {
                File.WriteAllText(fileName, text.ToString());
            }
            catch (Exception exc)
            {
                return Fail(out strError, exc.Message);
            }
            return Done(out strError);
        }

        private static void AppendRecord(StringBuilder text, uint offset, byte type, byte[] data)
        {
            byte[] record = new byte[data.Length + 5];
            record[0] = (byte)data.Length;
            record[1] = (byte)(offset >> 8);
            record[2] = (byte)offset;
            record[3] = type;
            data.CopyTo(record, 4);
            int sum = 0;
            for (int index = 0; index < record.Length - 1; index++)
                sum += record[index];
            record[record.Length - 1] = (byte)(-sum);
            text.Append(':').Append(BitConverter.ToString(record).Replace("-", "")).Append('\n');
        }

        public int HEX_ReadFile(string filename, out int imageSize, out string strError) { return ReadHexFile(filename, out imageSize, out strError); }
        public int HEX_WriteFile(string fileName, out string strError) { return WriteHexFile(fileName, out strError); }

        public int ReadHexChecksum(out ushort checksum, out string strError)
        {
            checksum = (ushort)HexChecksum();
            return Done(out strError);
        }

        public int ReadHexChecksum_(out short checksum, out string strError)
        {
            checksum = (short)HexChecksum();
            return Done(out strError);
        }

        public int HEX_ReadChecksum(out short checksum, out string strError) { return ReadHexChecksum_(out checksum, out strError); }

        public int ReadHexData(int addr, int size, out byte[] data, out string strError) { return ReadArea(FLASH, addr, size, out data, out strError); }
        public int HEX_ReadData(int addr, int size, out byte[] data, out string strError) { return ReadArea(FLASH, addr, size, out data, out strError); }
        public int ReadHexProtection(int addr, int size, out byte[] data, out string strError) { return ReadArea(PROTECTION, addr, size, out data, out strError); }
        public int HEX_ReadProtection(int addr, int size, out byte[] data, out string strError) { return ReadArea(PROTECTION, addr, size, out data, out strError); }
        public int HEX_ReadConfig(int addr, int size, out byte[] data, out string strError) { return ReadArea(CONFIG, addr, size, out data, out strError); }
        public int PSoC3_ReadHexConfig(int addr, int size, out byte[] data, out string strError) { return ReadArea(CONFIG, addr, size, out data, out strError); }
        public int HEX_ReadEEPROM(int addr, int size, out byte[] data, out string strError) { return ReadArea(EEPROM, addr, size, out data, out strError); }
        public int PSoC3_ReadHexEEPROM(int addr, int size, out byte[] data, out string strError) { return ReadArea(EEPROM, addr, size, out data, out strError); }
        public int HEX_ReadNvlCustom(int addr, int size, out byte[] data, out string strError) { return ReadArea(NVL_USER, addr, size, out data, out strError); }
        public int PSoC3_ReadHexNvlCustom(int addr, int size, out byte[] data, out string strError) { return ReadArea(NVL_USER, addr, size, out data, out strError); }
        public int HEX_ReadNvlWo(int address, int size, out byte[] data, out string strError) { return ReadArea(NVL_WO, address, size, out data, out strError); }
        public int PSoC3_ReadHexNvlWo(int addr, int size, out byte[] data, out string strError) { return ReadArea(NVL_WO, addr, size, out data, out strError); }
        public int WriteHexData(int address, byte[] block, out string strError) { return WriteArea(FLASH, address, block, out strError); }
        public int HEX_WriteData(int address, byte[] block, out string strError) { return WriteArea(FLASH, address, block, out strError); }
        public int WriteHexProtection(int address, byte[] block, out string strError) { return WriteArea(PROTECTION, address, block, out strError); }
        public int HEX_WriteProtection(int address, byte[] block, out string strError) { return WriteArea(PROTECTION, address, block, out strError); }
        public int HEX_WriteEEPROM(int address, byte[] block, out string strError) { return WriteArea(EEPROM, address, block, out strError); }
        public int HEX_WriteChipProtection(byte[] data, out string strError) { return WriteArea(CHIP_PROTECTION, 0, data, out strError); }

        public int HEX_ReadChipProtection(out byte[] data, out string strError)
        {
            return ReadArea(CHIP_PROTECTION, 0, AreaSize(CHIP_PROTECTION), out data, out strError);
        }

        public int HEX_ReadExtra(out byte[] extra, out string strError) { return ReadArea(META, 0, AreaSize(META), out extra, out strError); }
        public int PSoC3_ReadHexExtra(out byte[] data, out string strError) { return HEX_ReadExtra(out data, out strError); }
        public int HEX_ReadJtagID(out byte[] jtagID, out string strError) { return ReadArea(META, 2, 4, out jtagID, out strError); }
        public int PSoC3_ReadHexJtagID(out byte[] JtagID, out string strError) { return ReadArea(META, 2, 4, out JtagID, out strError); }

        public int HEX_ReadImageSizes(out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError)
        {
            flashSize = AreaSize(FLASH);
            configSize = AreaSize(CONFIG);
            eepromSize = AreaSize(EEPROM);
            nvlUserSize = AreaSize(NVL_USER);
            nvlWoSize = AreaSize(NVL_WO);
            return Done(out strError);
        }

        public int PSoC3_ReadHexImageSizes(out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError)
        {
            return HEX_ReadImageSizes(out flashSize, out configSize, out eepromSize, out nvlUserSize, out nvlWoSize, out strError);
        }

        public int HEX_ReadBlock(uint addr, int size, out byte[] dataOUT, out string strError)
        {
            dataOUT = null;
            if (size < 0)
                return Fail(out strError, "Negative size");
            dataOUT = HexRead(addr, size);
            return Done(out strError);
        }

        public int HEX_WriteBlock(uint addr, byte[] dataIN, out string strError)
        {
            if (dataIN == null)
                return Fail(out strError, "No data");
            HexWrite(addr, dataIN);
            return Done(out strError);
        }

        /// <summary>
        /// The version is the metadata's first two bytes; the type follows from the family of the
        /// device whose silicon ID the metadata holds (UNKNOWN when none fits).
        /// </summary>
        public int HEX_FileVersion(out int fileType, out uint fileVersion, out string strError)
        {
            byte[] meta = HexRead(META, 6);
            fileVersion = (uint)(meta[0] << 8 | meta[1]);
            string id = BitConverter.ToString(meta, 2).Replace("-", "");
            DeviceInfo device = Array.Find(s_devices, candidate => Array.IndexOf(candidate.siliconIDs, id) >= 0);
            int[] types = { 0, 1, 0, 3, 5, 0, 0 };
            fileType = device == null ? 0 : types[device.iFamilyCode];
            return Done(out strError);
        }

        /// <summary>The image's flash in rows of 512 bytes.</summary>
        public int HEX_GetRowsCount(out int rowsPerHex, out string strError)
        {
            rowsPerHex = (AreaSize(FLASH) + 511) / 512;
            return Done(out strError);
        }

        public int HEX_GetRowAddress(int hexRowID, out int rowAddr, out string strError)
        {
            rowAddr = -1;
            if (hexRowID < 0 || hexRowID >= (AreaSize(FLASH) + 511) / 512)
                return Fail(out strError, "No hex row " + hexRowID);
            rowAddr = hexRowID * 512;
            return Done(out strError);
        }
    }
}
