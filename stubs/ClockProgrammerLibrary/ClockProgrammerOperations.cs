// Stand-in for the programmer suite's clock programmer library (ClockProgrammerLibrary.dll): it
// programs a clock chip over I2C through the COM object stand-in that SetPPCOM hands it, where the
// real suite is not available.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using PP_COM_Wrapper;

namespace ClockProgrammerLibrary
{
    public class ClockProgrammerOperations
    {
        private static readonly string[] s_devices = { "CY22150", "CY22393", "CY27410" };
        private const int I2C = 4;

        private PSoCProgrammerCOM_ObjectClass m_ppCom;
        private string m_lastError = "";
        private string m_device;
        private int m_i2cAddr = 0x69;
        private bool m_connected;
        private byte[] m_data;

        public void SetPPCOM(object pp) { m_ppCom = pp as PSoCProgrammerCOM_ObjectClass; }
        public void SetI2CAddr(int i2cAddr) { m_i2cAddr = i2cAddr; }
        public void GetDeviceList(out string[] devices) { devices = (string[])s_devices.Clone(); }
        public string GetLastError() { return m_lastError; }

        private int Fail(string reason)
        {
            m_lastError = reason;
            return -1;
        }

        public int SetDevice(string device)
        {
            if (Array.IndexOf(s_devices, device) < 0)
                return Fail("Unknown clock device " + device);
            m_device = device;
            return 0;
        }

        /// <summary>Needs an open port; switches the programmer to I2C.</summary>
        public int Connect()
        {
            string port, strError;
            if (m_ppCom == null)
                return Fail("No COM object was handed over");
            if (m_ppCom.GetOpenedPort(out port, out strError) < 0 || m_ppCom.SetProtocol(I2C, out strError) < 0)
                return Fail(strError);
            m_connected = true;
            return 0;
        }

        public int Disconnect()
        {
            string strError;
            if (!m_connected)
                return Fail("Not connected");
            m_connected = false;
            return m_ppCom.I2C_ResetBus(out strError) < 0 ? Fail(strError) : 0;
        }

        /// <summary>Reads the fuse data (L fields: address, then bits, most significant first) of a JEDEC file.</summary>
        public int Load(string jedecFile)
        {
            if (!File.Exists(jedecFile))
                return Fail("JEDEC file not found: " + jedecFile);
            var bits = new SortedDictionary<int, char>();
            foreach (Match field in Regex.Matches(File.ReadAllText(jedecFile), @"\bL(\d+)\s+([01\s]+)\*"))
            {
                int address = int.Parse(field.Groups[1].Value);
                foreach (char bit in field.Groups[2].Value)
                    if (bit == '0' || bit == '1')
                        bits[address++] = bit;
            }
            if (bits.Count == 0)
                return Fail("No fuse data in " + jedecFile);
            byte[] data = new byte[(bits.Count + 7) / 8];
            int index = 0;
            foreach (char bit in bits.Values)
            {
                if (bit == '1')
                    data[index / 8] |= (byte)(0x80 >> (index % 8));
                index++;
            }
            m_data = data;
            return 0;
        }

        private int CanProgram()
        {
            if (m_device == null)
                return Fail("No clock device is set");
            if (!m_connected)
                return Fail("Not connected");
            return m_data == null ? Fail("No JEDEC file is loaded") : 0;
        }

        /// <summary>Writes the loaded data from register 0 in one transfer, then reads it back.</summary>
        public int Program()
        {
            string strError;
            byte[] data = new byte[m_data == null ? 0 : m_data.Length + 1];
            if (CanProgram() < 0)
                return -1;
            m_data.CopyTo(data, 1);
            if (m_ppCom.I2C_SendData(m_i2cAddr, data, out strError) < 0)
                return Fail(strError);
            return Verify();
        }

        /// <summary>Writes the loaded data one register at a time, then reads it back.</summary>
        public int AlternativeProgram()
        {
            string strError;
            if (CanProgram() < 0)
                return -1;
            for (int register = 0; register < m_data.Length; register++)
                if (m_ppCom.I2C_SendData(m_i2cAddr, new[] { (byte)register, m_data[register] }, out strError) < 0)
                    return Fail(strError);
            return Verify();
        }

        private int Verify()
        {
            string strError;
            byte[] read;
            if (m_ppCom.I2C_ReadDataFromReg(m_i2cAddr, new byte[] { 0 }, m_data.Length, out read, out strError) < 0)
                return Fail(strError);
            return BitConverter.ToString(read) == BitConverter.ToString(m_data) ? 0 : Fail("The clock chip does not read back what was programmed");
        }
    }
}
