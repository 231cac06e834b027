// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll).
// This part: register and raw debug port access, JTAG, I2C, the USB-I2C bridge, SPI and trace.
// Writes are kept by address and read back; raw shifts and packets send their input back.
using System;
using System.Collections.Generic;

namespace PP_COM_Wrapper
{
    public partial class PSoCProgrammerCOM_ObjectClass
    {
        /// <summary>ITM stimulus ports: words written there come out of SWV_ReadData.</summary>
        private const int ITM_BASE = unchecked((int)0xE0000000);
        private static readonly uint[] s_spiFrequencies = { 100000, 400000, 1000000, 3000000 };

        private readonly Dictionary<int, byte> m_io = new Dictionary<int, byte>();
        private readonly Dictionary<int, byte> m_ram = new Dictionary<int, byte>();
        private readonly Dictionary<int, int> m_words = new Dictionary<int, int>();
        private readonly Dictionary<int, int> m_jtagRegisters = new Dictionary<int, int>();
        private readonly Dictionary<int, int> m_swdRegisters = new Dictionary<int, int>();
        private byte m_chainDevice;
        private int[] m_chain = new int[0];
        private int m_ir;
        /// <summary>Each I2C device: 256 bytes of memory and the pointer the next transfer uses.</summary>
        private readonly SortedDictionary<int, byte[]> m_i2cDevices = new SortedDictionary<int, byte[]>();
        private readonly Dictionary<int, int> m_i2cPointers = new Dictionary<int, int>();
        private int m_i2cSpeed = 1;
        private int m_i2cTimeout = 1000;
        private int m_usb2iicMode;
        private byte[] m_usb2iicParams;
        private uint m_spiFrequency;
        private int m_spiMode;
        private int m_spiBitOrder;
        private int m_swvMode;
        private int m_swvFrequency;
        private readonly List<byte> m_trace = new List<byte>();

        private static byte[] Copy(byte[] data)
        {
            return data == null ? new byte[0] : (byte[])data.Clone();
        }

        private int ReadBytes(Dictionary<int, byte> memory, int addr, int size, out byte[] data, out string strError)
        {
            data = null;
            if (NoChip(out strError))
                return -1;
            if (size < 0)
                return Fail(out strError, "Negative size");
            data = new byte[size];
            for (int index = 0; index < size; index++)
                memory.TryGetValue(addr + index, out data[index]);
            return 0;
        }

        private int WriteBytes(Dictionary<int, byte> memory, int addr, byte[] data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (data == null)
                return Fail(out strError, "No data");
            for (int index = 0; index < data.Length; index++)
                memory[addr + index] = data[index];
            return 0;
        }

        public int ReadIO(int addr, int size, out byte[] data, out string strError) { return ReadBytes(m_io, addr, size, out data, out strError); }
        public int WriteIO(int addr, byte[] data, out string strError) { return WriteBytes(m_io, addr, data, out strError); }
        public int ReadRAM(int addr, int size, out byte[] data, out string strError) { return ReadBytes(m_ram, addr, size, out data, out strError); }
        public int WriteRAM(int addr, byte[] data, out string strError) { return WriteBytes(m_ram, addr, data, out strError); }

        private int WriteWord(Dictionary<int, int> words, int address, int data, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            words[address] = data;
            if (words == m_words && address >= ITM_BASE && address < ITM_BASE + 0x80)
                m_trace.AddRange(BitConverter.GetBytes(data));
            return 0;
        }

        private int ReadWord(Dictionary<int, int> words, int address, out int data, out string strError)
        {
            words.TryGetValue(address, out data);
            return NoChip(out strError) ? -1 : 0;
        }

        /// <summary>Succeeds at once where the word fits, else fails as a time-out would.</summary>
        private int PollWord(int baseAddr, int expected, int mask, out string strError)
        {
            int data;
            if (ReadWord(m_words, baseAddr, out data, out strError) < 0)
                return -1;
            return (data & mask) == expected ? 0 : Fail(out strError, "Time-out polling 0x" + baseAddr.ToString("X8"));
        }

        public int PSoC3_WriteIO(int baseAddr, int data, out string strError) { return WriteWord(m_words, baseAddr, data, out strError); }
        public int PSoC3_ReadIO(int baseAddr, out int data, out string strError) { return ReadWord(m_words, baseAddr, out data, out strError); }
        /// <summary>
        /// timeOut is not used. This stub reads the word once, whereas the real COM object keeps
        /// polling until the word matches or the time-out passes. The same holds for PSoC3_PollIO1,
        /// DAP_PollIO and DAP_PollIO1.
        /// </summary>
        public int PSoC3_PollIO(int baseAddr, int expectedData, int timeOut, out string strError) { return PollWord(baseAddr, expectedData, -1, out strError); }
        public int PSoC3_PollIO1(int baseAddr, int expectedMask, int timeOut, out string strError) { return PollWord(baseAddr, expectedMask, expectedMask, out strError); }
        public int DAP_WriteIO(int baseAddr, int data, out string strError) { return WriteWord(m_words, baseAddr, data, out strError); }
        public int DAP_ReadIO(int baseAddr, out int data, out string strError) { return ReadWord(m_words, baseAddr, out data, out strError); }
        public int DAP_PollIO(int baseAddr, int expectedData, int timeOut, out string strError) { return PollWord(baseAddr, expectedData, -1, out strError); }
        public int DAP_PollIO1(int baseAddr, int expectedMask, int timeOut, out string strError) { return PollWord(baseAddr, expectedMask, expectedMask, out strError); }

        /// <summary>status is the debug port's acknowledge: 1 (OK) when done.</summary>
        public int DAP_WriteRaw(byte address, int data, out byte status, out string strError)
        {
            int ret = WriteWord(m_swdRegisters, address, data, out strError);
            status = (byte)(ret == 0 ? 1 : 0);
            return ret;
        }

        public int DAP_ReadRaw(byte address, out int data, out byte status, out string strError)
        {
            int ret = ReadWord(m_swdRegisters, address, out data, out strError);
            status = (byte)(ret == 0 ? 1 : 0);
            return ret;
        }

        // The raw calls have no error text; theirs is the one their stored-word twins give.
        public int jtagiow(int address, int data) { string strError; return WriteWord(m_jtagRegisters, address, data, out strError); }
        public int jtagior(int address, out int data) { string strError; return ReadWord(m_jtagRegisters, address, out data, out strError); }
        public int swdiow(int address, int data) { string strError; return WriteWord(m_swdRegisters, address, data, out strError); }
        public int swdior(int address, out int data) { string strError; return ReadWord(m_swdRegisters, address, out data, out strError); }

        public int swdior_raw(byte[] input, out byte[] output)
        {
            output = Copy(input);
            return m_port == null ? -1 : 0;
        }

        public int swdiow_raw(byte[] input, out byte[] output) { return swdior_raw(input, out output); }

        /// <summary>TDO is TDI sent back where read is set, and empty otherwise.</summary>
        public int jtagio(byte read, byte[] tdi_tms, out byte[] tdo)
        {
            tdo = read != 0 ? Copy(tdi_tms) : new byte[0];
            return m_port == null ? -1 : 0;
        }

        public int SWD_LineReset(out string strError) { return NoPort(out strError) ? -1 : 0; }

        public int SWD_SendPacket(byte[] dataIn, out byte[] dataOut, out string strError)
        {
            dataOut = Copy(dataIn);
            return NoPort(out strError) ? -1 : 0;
        }

        private int SetChain(byte selectedDevice, int[] lengths, out string strError)
        {
            if (lengths == null || selectedDevice >= lengths.Length)
                return Fail(out strError, "The selected device is not in the chain");
            m_chainDevice = selectedDevice;
            m_chain = (int[])lengths.Clone();
            return Done(out strError);
        }

        public int JTAG_SetChainConfig(byte selectedDevice, int[] Ir, out string strError) { return SetChain(selectedDevice, Ir, out strError); }
        public int PSoC3_SetJtagChainConfig(byte selectedDevice, int[] IrDr, out string strError) { return SetChain(selectedDevice, IrDr, out strError); }

        public int JTAG_SetIR(int IR, out string strError)
        {
            m_ir = IR;
            return NoPort(out strError) ? -1 : 0;
        }

        /// <summary>The register shifted in comes back out: size bits, in whole bytes.</summary>
        private int Shift(int size, byte[] dataIn, out byte[] dataOut, out string strError)
        {
            dataOut = null;
            if (NoPort(out strError))
                return -1;
            if (size < 0 || dataIn == null || dataIn.Length < (size + 7) / 8)
                return Fail(out strError, "Fewer bits given than shifted");
            dataOut = new byte[(size + 7) / 8];
            Array.Copy(dataIn, dataOut, dataOut.Length);
            return 0;
        }

        public int JTAG_ShiftDR(int drSize, byte[] drIn, out byte[] drOut, out string strError) { return Shift(drSize, drIn, out drOut, out strError); }
        public int JTAG_ShiftIR(int irSize, byte[] irIn, out byte[] irOut, out string strError) { return Shift(irSize, irIn, out irOut, out strError); }

        #region I2C

        private bool BadI2C(int deviceAddr, out string strError)
        {
            if (NoPort(out strError))
                return true;
            strError = deviceAddr < 0 || deviceAddr > 0x7F ? "No I2C address " + deviceAddr : "";
            return strError != "";
        }

        private byte[] I2CDevice(int deviceAddr)
        {
            byte[] memory;
            if (!m_i2cDevices.TryGetValue(deviceAddr, out memory))
            {
                m_i2cDevices[deviceAddr] = memory = new byte[256];
                m_i2cPointers[deviceAddr] = 0;
            }
            return memory;
        }

        /// <summary>The first byte sent sets the device's pointer; the rest are stored from there.</summary>
        public int I2C_SendData(int deviceAddr, byte[] data, out string strError)
        {
            if (BadI2C(deviceAddr, out strError))
                return -1;
            if (data == null || data.Length == 0)
                return Fail(out strError, "No data");
            byte[] memory = I2CDevice(deviceAddr);
            int pointer = data[0];
            for (int index = 1; index < data.Length; index++)
                memory[pointer++ & 0xFF] = data[index];
            m_i2cPointers[deviceAddr] = pointer & 0xFF;
            return 0;
        }

        /// <summary>Reads from the device's pointer on; an address never written to does not answer.</summary>
        public int I2C_ReadData(int deviceAddr, int readSize, out byte[] data, out string strError)
        {
            data = null;
            if (BadI2C(deviceAddr, out strError))
                return -1;
            if (!m_i2cDevices.ContainsKey(deviceAddr))
                return Fail(out strError, "No I2C device answers at " + deviceAddr);
            if (readSize < 0)
                return Fail(out strError, "Negative size");
            data = new byte[readSize];
            int pointer = m_i2cPointers[deviceAddr];
            for (int index = 0; index < readSize; index++)
                data[index] = m_i2cDevices[deviceAddr][pointer++ & 0xFF];
            m_i2cPointers[deviceAddr] = pointer & 0xFF;
            return 0;
        }

        public int I2C_ReadDataFromReg(int deviceAddr, byte[] regAddr, int readSize, out byte[] dataOUT, out string strError)
        {
            dataOUT = null;
            if (regAddr == null || regAddr.Length != 1)
                return Fail(out strError, "A register address is one byte");
            if (m_i2cDevices.ContainsKey(deviceAddr))
                m_i2cPointers[deviceAddr] = regAddr[0];
            return I2C_ReadData(deviceAddr, readSize, out dataOUT, out strError);
        }

        /// <summary>Sends dataIN where it has bytes, then reads readLen bytes where that is not 0.</summary>
        public int I2C_DataTransfer(int deviceAddr, int mode, int readLen, byte[] dataIN, out byte[] dataOUT, out string strError)
        {
            dataOUT = new byte[0];
            if (dataIN != null && dataIN.Length > 0 && I2C_SendData(deviceAddr, dataIN, out strError) < 0)
                return -1;
            return readLen == 0 ? (BadI2C(deviceAddr, out strError) ? -1 : 0) : I2C_ReadData(deviceAddr, readLen, out dataOUT, out strError);
        }

        public int I2C_GetDeviceList(out byte[] deviceList, out string strError)
        {
            deviceList = new List<int>(m_i2cDevices.Keys).ConvertAll(address => (byte)address).ToArray();
            return NoPort(out strError) ? -1 : 0;
        }

        public int I2C_ResetBus(out string strError)
        {
            foreach (int address in new List<int>(m_i2cPointers.Keys))
                m_i2cPointers[address] = 0;
            return NoPort(out strError) ? -1 : 0;
        }

        public int I2C_SetSpeed(int speed, out string strError)
        {
            if (speed < 1 || speed > 9 || speed == 3)
                return Fail(out strError, "Unknown I2C speed " + speed);
            m_i2cSpeed = speed;
            return Done(out strError);
        }

        public int I2C_GetSpeed(out int speed, out string strError)
        {
            speed = m_i2cSpeed;
            return Done(out strError);
        }

        public int I2C_SetTimeout(int timeout, out string strError)
        {
            if (timeout <= 0)
                return Fail(out strError, "The time-out must be positive");
            m_i2cTimeout = timeout;
            return Done(out strError);
        }

        public int I2C_GetTimeout(out int timeout, out string strError)
        {
            timeout = m_i2cTimeout;
            return Done(out strError);
        }

        public int USB2IIC_SendData(byte[] dataIN, out string strError)
        {
            if (NoPort(out strError))
                return -1;
            if (USB2IIC_ReceivedData != null)
                USB2IIC_ReceivedData(Copy(dataIN));
            return 0;
        }

        public int USB2IIC_DataTransfer(byte[] dataIN, out byte[] dataOUT, out string strError)
        {
            dataOUT = Copy(dataIN);
            return NoPort(out strError) ? -1 : 0;
        }

        public int USB2IIC_AsyncMode(int mode, out string strError) { return USB2IIC_AsyncMode1(mode, new byte[0], out strError); }

        public int USB2IIC_AsyncMode1(int mode, byte[] paramsIN, out string strError)
        {
            if (mode != 0 && mode != 1)
                return Fail(out strError, "Unknown async mode " + mode);
            m_usb2iicMode = mode;
            m_usb2iicParams = Copy(paramsIN);
            return Done(out strError);
        }

        #endregion

        #region SPI and trace

        public int SPI_GetSupportedFreq(out uint[] freq, out string strError)
        {
            freq = (uint[])s_spiFrequencies.Clone();
            return Done(out strError);
        }

        public int SPI_ConfigureBus(int bitOrder, int spiMode, int freq, byte[] extra, out string strError)
        {
            if (Array.IndexOf(s_spiFrequencies, (uint)freq) < 0 || spiMode < 0 || spiMode > 3 || bitOrder < 0 || bitOrder > 1)
                return Fail(out strError, "Unsupported SPI setting");
            m_spiBitOrder = bitOrder;
            m_spiMode = spiMode;
            m_spiFrequency = (uint)freq;
            return Done(out strError);
        }

        public int SPI_DataTransfer(int transMode, byte[] dataIN, out byte[] dataOUT, out string strError)
        {
            dataOUT = Copy(dataIN);
            if (NoPort(out strError))
                return -1;
            return m_spiFrequency == 0 ? Fail(out strError, "The SPI bus is not configured") : 0;
        }

        public int SWV_Setup(int mode, int targetFreq, byte[] extra, out string strError)
        {
            if ((mode != 1 && mode != 2) || targetFreq <= 0)
                return Fail(out strError, "Unsupported trace setting");
            m_swvMode = mode;
            m_swvFrequency = targetFreq;
            m_trace.Clear();
            return Done(out strError);
        }

        /// <summary>Gives the words written to the ITM stimulus ports since the last read.</summary>
        public int SWV_ReadData(out byte[] dataOUT, out string strError)
        {
            dataOUT = null;
            if (NoPort(out strError))
                return -1;
            if (m_swvMode == 0)
                return Fail(out strError, "Trace is not set up");
            dataOUT = m_trace.ToArray();
            m_trace.Clear();
            return 0;
        }

        #endregion
    }
}
