// Stand-in for the programmer suite's programming library (ProgrammerLibrary.dll).
// This part: the custom checksum over address ranges of the hex image.
using System.Collections.Generic;

namespace ProgrammerLibrary
{
    public partial class ProgrammerOperations
    {
        private List<uint[]> m_checksumRanges = new List<uint[]>();
        private bool m_checksumIsIncludeRanges = true;
        private uint m_checksumMask = 0xFFFFFFFF;
        private List<uint[]> m_checksumResults;
        private uint[] m_checksumTotal;

        public List<uint[]> GetCustomChecksumAddressRanges() { return m_checksumRanges; }
        public bool GetCustomChecksumIsIncludeRanges() { return m_checksumIsIncludeRanges; }
        public uint GetCustomChecksumMask() { return m_checksumMask; }

        /// <summary>Each range is {first address, last address}, both in the range.</summary>
        public int SetCustomChecksumAddressRanges(List<uint[]> addressRanges)
        {
            if (addressRanges == null || addressRanges.Exists(range => range == null || range.Length != 2 || range[0] > range[1]))
                return Fail("A range is two addresses, the first not above the last");
            m_checksumRanges = addressRanges;
            return 0;
        }

        public int SetCustomChecksumIsIncludeRanges(bool isIncludeRanges)
        {
            m_checksumIsIncludeRanges = isIncludeRanges;
            return 0;
        }

        public int SetCustomChecksumMask(uint checksumMask)
        {
            m_checksumMask = checksumMask;
            return 0;
        }

        /// <summary>
        /// Sums the hex image's bytes per range ({first, last, masked sum}) and in total: inside
        /// the ranges where they are included, outside them where they are excluded.
        /// </summary>
        public int CustomChecksum()
        {
            m_lastError = "";
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            if (!LoadHex())
                return -1;
            List<uint[]> results = new List<uint[]>();
            bool[] inside = new bool[m_baFlashImage.Length];
            foreach (uint[] range in m_checksumRanges)
            {
                uint sum = 0;
                for (uint address = range[0]; address <= range[1] && address < m_baFlashImage.Length; address++)
                {
                    sum += m_baFlashImage[address];
                    inside[address] = true;
                }
                results.Add(new[] { range[0], range[1], sum & m_checksumMask });
            }
            uint total = 0;
            for (int address = 0; address < m_baFlashImage.Length; address++)
                if (inside[address] == m_checksumIsIncludeRanges)
                    total += m_baFlashImage[address];
            m_checksumResults = results;
            m_checksumTotal = new[] { total & m_checksumMask };
            Log("Custom checksum", "0x" + m_checksumTotal[0].ToString("X8"));
            return 0;
        }

        public int GetCustomChecksumResults(out List<uint[]> checksumRanges, out uint[] checksumTotal)
        {
            checksumRanges = m_checksumResults;
            checksumTotal = m_checksumTotal;
            return m_checksumResults == null ? Fail("No custom checksum was computed") : 0;
        }
    }
}
