// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll): a plain, memory-backed
// replacement that lets the wrapper's code run where the suite and its device are not available.
// This part: the programmer and its port, power, reset, protocol and chip acquisition.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PP_COM_Wrapper
{
    public delegate void PortEventHandler(string portName);
    public delegate void NotifyEventHandler(string msg);
    public delegate void DataReceivedEventHandler(object data);

    public partial class PSoCProgrammerCOM_ObjectClass
    {
        public event PortEventHandler Connected;
        public event PortEventHandler Disconnected;
        public event NotifyEventHandler Notify;
        public event DataReceivedEventHandler USB2IIC_ReceivedData;

        /// <summary>The stand-in's own programmers: port name and hardware revision.</summary>
        private static readonly string[] s_ports = { "MiniProg3/1A2B3C4D", "KitProg2/5E6F7081" };
        private static readonly short[] s_revisions = { 0x0104, 0x0203 };
        private static readonly string[] s_voltages = { "5.0", "3.3", "2.5", "1.8" };
        private static readonly string[] s_acquireModes = { "Reset", "Power", "PowerDetect" };

        private int m_clientProcessID;
        private int m_mp3Handle;
        private int m_mp3OwnerPID;
        private string m_port;
        private bool m_acquired;
        private bool m_powered;
        private string m_voltage = "3.3";
        private string m_acquireMode = "Reset";
        private int m_protocol = 8;
        private int m_connector;
        private int m_clock;
        private int m_transferMode;
        private int m_autoReset;
        private int m_calibration = -1;
        private readonly Dictionary<int, int> m_leds = new Dictionary<int, int>();
        private byte[] m_firmware;

        private int Done(out string strError)
        {
            strError = "";
            return 0;
        }

        private int Fail(out string strError, string text)
        {
            strError = text;
            return -1;
        }

        /// <summary>True, with the reason in strError, while no port is open.</summary>
        private bool NoPort(out string strError)
        {
            strError = m_port == null ? "No port is open" : "";
            return m_port == null;
        }

        /// <summary>True, with the reason in strError, while the chip is not acquired.</summary>
        private bool NoChip(out string strError)
        {
            if (NoPort(out strError))
                return true;
            strError = m_acquired ? "" : "The chip is not acquired";
            return !m_acquired;
        }

        public string Version()
        {
            return GetType().Assembly.GetName().Version.ToString();
        }

        public int _StartSelfTerminator(int clientProcessID)
        {
            try
            {
                Process.GetProcessById(clientProcessID);
            }
            catch (ArgumentException)
            {
                return -1;
            }
            m_clientProcessID = clientProcessID;
            return 0;
        }

        public int SetMp3Handle(int mp3Handle)
        {
            m_mp3Handle = mp3Handle;
            return 0;
        }

        public int SetMp3OwnerPID(int mp3OwnerPID)
        {
            m_mp3OwnerPID = mp3OwnerPID;
            return 0;
        }

        public int GetPorts(out string[] ports, out string strError)
        {
            // The list is fixed, so the same two programmers are reported whether or not any are
            // attached, unlike the suite, whose GetPorts lists the programmers it finds connected
            // to the machine.
            ports = (string[])s_ports.Clone();
            return Done(out strError);
        }

        public int OpenPort(string portName, out string strError)
        {
            if (Array.IndexOf(s_ports, portName) < 0)
                return Fail(out strError, "No programmer at port " + portName);
            if (m_port != null && m_port != portName)
                return Fail(out strError, "Port " + m_port + " is already open");
            m_port = portName;
            if (Connected != null)
                Connected(portName);
            return Done(out strError);
        }

        public int ClosePort(out string strError)
        {
            if (NoPort(out strError))
                return -1;
            string port = m_port;
            m_port = null;
            m_acquired = false;
            m_powered = false;
            if (Disconnected != null)
                Disconnected(port);
            return Done(out strError);
        }

        public int IsPortOpen(out int portState, out string strError)
        {
            portState = m_port == null ? 0 : 1;
            return Done(out strError);
        }

        public int GetOpenedPort(out string port, out string strError)
        {
            port = m_port ?? "";
            return NoPort(out strError) ? -1 : 0;
        }

        public int GetProgrammerVersion(out string version, out string strError)
        {
            version = null;
            if (NoPort(out strError))
                return -1;
            short revision = s_revisions[Array.IndexOf(s_ports, m_port)];
            version = m_port.Split('/')[0] + " " + (revision >> 8) + "." + (revision & 0xFF);
            return 0;
        }

        public int GetProgrammerRevID(out short revID, out string strError)
        {
            revID = 0;
            if (NoPort(out strError))
                return -1;
            revID = s_revisions[Array.IndexOf(s_ports, m_port)];
            return 0;
        }

        /// <summary>Capability bytes: protocols, voltages, acquire modes, power abilities.</summary>
        public int GetProgrammerCapsByName(string portName, out byte[] caps, out string strError)
        {
            caps = null;
            int index = Array.IndexOf(s_ports, portName);
            if (index < 0)
                return Fail(out strError, "No programmer at port " + portName);
            // The second programmer has no ISSP and no 5 V supply.
            caps = index == 0 ? new byte[] { 0x3F, 0x0F, 0x07, 0x0F } : new byte[] { 0x3D, 0x0E, 0x07, 0x0F };
            return Done(out strError);
        }

        public int GetProgrammerCapabilities(out byte[] caps, out string strError)
        {
            caps = null;
            if (NoPort(out strError))
                return -1;
            return GetProgrammerCapsByName(m_port, out caps, out strError);
        }

        public int ProgrammerLedState(int ledNo, int ledState, out string strError)
        {
            if (NoPort(out strError))
                return -1;
            if (ledNo < 0 || ledNo > 2)
                return Fail(out strError, "No LED " + ledNo);
            m_leds[ledNo] = ledState;
            return 0;
        }

        /// <summary>Takes the firmware file named in arguments.</summary>
        public int UpdateProgrammer(string arguments, out string strError)
        {
            int blockNo;
            return UpdateProgrammer1(0, arguments, out blockNo, out strError);
        }

        /// <summary>
        /// cmd 0 reads the firmware file named in arguments and gives its block count; 1 and 2
        /// write and verify the block whose number is in arguments; 3 finishes.
        /// </summary>
        public int UpdateProgrammer1(int cmd, string arguments, out int blockNo, out string strError)
        {
            blockNo = -1;
            if (NoPort(out strError))
                return -1;
            if (cmd == 0)
            {
                if (!System.IO.File.Exists(arguments))
                    return Fail(out strError, "Firmware file not found: " + arguments);
                // Only reads the file and counts its 64-byte blocks; commands 1 and 2 below just
                // check the block number, and nothing is sent to a programmer, whereas the suite's
                // update writes this firmware into the programmer.
                m_firmware = System.IO.File.ReadAllBytes(arguments);
                blockNo = (m_firmware.Length + 63) / 64;
                return 0;
            }
            if (m_firmware == null)
                return Fail(out strError, "No firmware loaded");
            if (cmd == 3)
            {
                blockNo = (m_firmware.Length + 63) / 64;
                m_firmware = null;
                return 0;
            }
            if ((cmd != 1 && cmd != 2) || !int.TryParse(arguments, out blockNo) || blockNo < 0 || blockNo * 64 >= m_firmware.Length)
                return Fail(out strError, "Bad firmware step " + cmd + " " + arguments);
            return 0;
        }

        public int TestClock(int number, out string strError)
        {
            if (NoPort(out strError))
                return -1;
            return number < 0 || number > 3 ? Fail(out strError, "No clock " + number) : 0;
        }

        public int Calibrate(int calibrateIndex, out string strError)
        {
            if (NoChip(out strError))
                return -1;
            if (calibrateIndex < 0 || calibrateIndex > 3)
                return Fail(out strError, "No calibration " + calibrateIndex);
            m_calibration = calibrateIndex;
            return 0;
        }

        public int RunFile(string scriptFile, string reportFile, out string strError)
        {
            return Fail(out strError, "RunFile is not supported");
        }

        public int RunConsole(string cmd, out string strError)
        {
            return Fail(out strError, "RunConsole is not supported");
        }

        public int SetPowerVoltage(string voltage, out string strError)
        {
            if (Array.IndexOf(s_voltages, voltage) < 0)
                return Fail(out strError, "Unsupported voltage " + voltage);
            m_voltage = voltage;
            return Done(out strError);
        }

        public int GetPowerVoltage(out string voltage, out string strError)
        {
            voltage = m_voltage;
            return Done(out strError);
        }

        public int PowerOn(out string strError)
        {
            if (NoPort(out strError))
                return -1;
            // Only sets a flag, and no supply is switched on, unlike the suite, where PowerOn
            // powers the target through the programmer.
            m_powered = true;
            return 0;
        }

        public int PowerOff(out string strError)
        {
            if (NoPort(out strError))
                return -1;
            m_powered = false;
            m_acquired = false;
            return 0;
        }

        public int GetPower(out int power, out string strError)
        {
            int voltage;
            return GetPower1(out power, out voltage, out strError);
        }

        /// <summary>The voltage is given in millivolts, 0 while the power is off.</summary>
        public int GetPower1(out int power, out int voltage, out string strError)
        {
            power = m_powered ? 1 : 0;
            voltage = m_powered ? (int)(double.Parse(m_voltage, System.Globalization.CultureInfo.InvariantCulture) * 1000) : 0;
            return NoPort(out strError) ? -1 : 0;
        }

        public int GetPower2(out int power, out int voltage1, out int voltage2, out string strError)
        {
            voltage2 = 0;
            return GetPower1(out power, out voltage1, out strError);
        }

        public int ToggleReset(int polarity, int duration, out string strError)
        {
            if (NoPort(out strError))
                return -1;
            if (duration < 0)
                return Fail(out strError, "Negative reset duration");
            m_acquired = false;
            if (Notify != null)
                Notify("Reset toggled");
            return 0;
        }

        public int SetAutoReset(int mode, out string strError)
        {
            m_autoReset = mode;
            return Done(out strError);
        }

        public int SetProtocol(int protocol, out string strError)
        {
            // One interface bit at a time: JTAG, ISSP, I2C, SWD, SPI or SWD_SWV.
            if (protocol <= 0 || protocol > 0x20 || (protocol & (protocol - 1)) != 0)
                return Fail(out strError, "Unknown protocol " + protocol);
            m_protocol = protocol;
            return Done(out strError);
        }

        public int SetProtocolConnector(int connector, out string strError)
        {
            if (connector != 0 && connector != 1)
                return Fail(out strError, "Unknown connector " + connector);
            m_connector = connector;
            return Done(out strError);
        }

        public int SetProtocolClock(int clock, out string strError)
        {
            m_clock = clock;
            return Done(out strError);
        }

        public int PSoC3_SetProtocolClock(int clock, out string strError)
        {
            return SetProtocolClock(clock, out strError);
        }

        public int PSoC3_DebugPortConfig(int transferMode, out string strError)
        {
            m_transferMode = transferMode;
            return Done(out strError);
        }

        public int SetAcquireMode(string acqMode, out string strError)
        {
            if (Array.IndexOf(s_acquireModes, acqMode) < 0)
                return Fail(out strError, "Unknown acquire mode " + acqMode);
            m_acquireMode = acqMode;
            return Done(out strError);
        }

        public int GetAcquireMode(out string acqMode, out string strError)
        {
            acqMode = m_acquireMode;
            return Done(out strError);
        }

        public int Acquire(out string strError)
        {
            if (NoPort(out strError))
                return -1;
            // Power acquire modes power the chip themselves; reset needs it powered.
            if (m_acquireMode == "Reset" && !m_powered)
                return Fail(out strError, "The chip is not powered");
            // Acquiring changes only these two flags and no chip is reset or contacted, unlike the
            // suite, where acquisition goes to the device through the programmer; later calls that
            // need an acquired chip therefore succeed with no hardware present.
            m_powered = true;
            m_acquired = true;
            return 0;
        }

        public int AcquireChip(out string strError)
        {
            return Acquire(out strError);
        }

        public int AcquireChipWithDelay(int delay, out string strError)
        {
            if (delay < 0)
                return Fail(out strError, "Negative delay");
            return Acquire(out strError);
        }

        public int ReleaseChip(out string strError)
        {
            if (NoPort(out strError))
                return -1;
            m_acquired = false;
            return 0;
        }

        public int PSoC3_Acquire(out string strError) { return Acquire(out strError); }
        public int PSoC3_AcquireChip(out string strError) { return Acquire(out strError); }
        public int PSoC3_InitChip(out string strError) { return NoChip(out strError) ? -1 : 0; }
        public int PSoC3_ReleaseChip(out string strError) { return ReleaseChip(out strError); }
        public int DAP_Acquire(out string strError) { return Acquire(out strError); }
        public int DAP_AcquireChip(out string strError) { return Acquire(out strError); }
        public int DAP_InitChip(out string strError) { return NoChip(out strError) ? -1 : 0; }
        public int DAP_ReleaseChip(out string strError) { return ReleaseChip(out strError); }

        /// <summary>mode[0] names the acquire target: 0 test, 1 debug, 2 M0S8, 255 all.</summary>
        public int DAP_AcquireChip1(byte[] mode, out string strError)
        {
            if (mode == null || mode.Length == 0 || (mode[0] > 2 && mode[0] != 255))
                return Fail(out strError, "Unknown acquire target");
            return Acquire(out strError);
        }

        public int DAP_AcquireChip2(byte[] mode, out string strError)
        {
            return DAP_AcquireChip1(mode, out strError);
        }

        private int SwitchProtocol(int from, int to, out string strError)
        {
            if (NoPort(out strError))
                return -1;
            if (m_protocol != from)
                return Fail(out strError, "The debug port is not in the mode to switch from");
            m_protocol = to;
            return 0;
        }

        // Debug port modes: JTAG 1, SWD 8, and dormant (DS), kept as 0.
        public int DAP_JTAGtoSWD(out string strError) { return SwitchProtocol(1, 8, out strError); }
        public int DAP_SWDtoJTAG(out string strError) { return SwitchProtocol(8, 1, out strError); }
        public int DAP_JTAGtoDS(out string strError) { return SwitchProtocol(1, 0, out strError); }
        public int DAP_SWDtoDS(out string strError) { return SwitchProtocol(8, 0, out strError); }
        public int DAP_DStoSWD(out string strError) { return SwitchProtocol(0, 8, out strError); }
        public int DAP_DStoJTAG(out string strError) { return SwitchProtocol(0, 1, out strError); }
    }
}
