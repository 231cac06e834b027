namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Values are codes passed through to the tool, not frequencies. They are neither ordered nor
    /// contiguous, so never compare or sort them numerically.
    /// </summary>
    public enum enumFrequencies
    {
        FREQ_48_0 = 0x00,
        FREQ_24_0 = 0x04,
        FREQ_16_0 = 0x10,
        FREQ_03_2 = 0x18,
        FREQ_06_0 = 0x60,
        FREQ_12_0 = 0x84,
        FREQ_08_0 = 0x90,
        FREQ_04_0 = 0x91,
        FREQ_01_6 = 0x98,
        FREQ_01_5 = 0xc0,
        FREQ_03_0 = 0xe0,
        FREQ_00_8 = 0x99,
        FREQ_00_4 = 0x1a,
        FREQ_00_2 = 0x9a,
        FREQ_RESET = 0xfc,
    }

    /// <summary>
    /// Each voltage has its own bit, so values can be combined with bitwise OR in one SetVoltages
    /// call.
    /// </summary>
    public enum enumVoltages
    {
        VOLT_50V = 0x1,
        VOLT_33V = 0x2,
        VOLT_25V = 0x4,
        VOLT_18V = 0x8,
    }

    /// <summary>
    /// Capability flags with one bit per acquire mode, meant to be tested with bitwise AND.
    /// </summary>
    public enum enumValidAcquireModes
    {
        CAN_RESET_ACQUIRE = 1,
        CAN_POWER_CYCLE_ACQUIRE = (1 << 1),
        CAN_POWER_DETECT_ACQUIRE = (1 << 2),
        CAN_SOFT_RESET_ACQUIRE = (1 << 3),
    }

    public enum enumCanProgram
    {
        CAN_PROGRAM_CARBON = (1),
        CAN_PROGRAM_ENCORE = (1 << 1),
    }

    /// <summary>
    /// Capability bits that may be combined. A caller checks each one separately.
    /// </summary>
    public enum enumCanPowerDevice
    {
        CAN_POWER_DEVICE = 0x1,
        CAN_READ_POWER = 0x2,
        CAN_MEASURE_POWER = 0x4,
        CAN_MEASURE_POWER_2 = 0x8,
    }

    /// <summary>
    /// Zero is UNKNOWN, so a default-initialized value reads as "no recognized hex type".
    /// </summary>
    public enum enumHexFileType
    {
        UNKNOWN = 0,
        PSoC1 = 1,
        PSoC3_ES0 = 2,
        PSoC3_ES2 = 3,
        PSoC5 = 4,
        PSoC4 = 5,
        Gen4_B2B = 6,
        SPIRIT = 7
    }

    /// <summary>
    /// Codes are not in speed order. CLK_50K is 0x04 while CLK_100K is 0x01, and 0x03 is unused.
    /// </summary>
    public enum enumI2Cspeed
    {
        CLK_100K = 0x01,
        CLK_400K = 0x02,
        CLK_50K = 0x04,
        CLK_1000K = 0x05,
        CLK_750K = 0x06,
        CLK_1500K = 0x07,
        CLK_2000K = 0x08,
        CLK_3000K = 0x09,
    }

    /// <summary>
    /// Step codes for CTL_UpgradeFirmware, presumably sent as INITIALIZE, then blocks, then
    /// FINALIZE.
    /// </summary>
    public enum enumUpgradeFirmware
    {
        INITIALIZE = 0x00,
        UPGRADE_BLOCK = 0x01,
        VERIFY_BLOCK = 0x02,
        FINALIZE = 0x03,
    }

    public enum enumSonosArrays
    {
        ARRAY_FLASH = 0x1,
        ARRAY_EEPROM = 0x2,
        ARRAY_NVL_USER = 0x4,
        ARRAY_NVL_FACTORY = 0x8,
        ARRAY_NVL_WO_LATCHES = 0x10,
        /// <summary>
        /// ARRAY_ALL adds distinct single bits, so the sum equals their bitwise OR (0x1F). Adding
        /// another array here means giving it a new bit first.
        /// </summary>
        ARRAY_ALL = ARRAY_FLASH + ARRAY_EEPROM + ARRAY_NVL_USER + ARRAY_NVL_FACTORY + ARRAY_NVL_WO_LATCHES, 
    }

    /// <summary>
    /// One bit per interface. SWD_SWV is its own bit (0x20), not SWD combined with another flag.
    /// </summary>
    public enum enumInterfaces
    {
        JTAG = 1,
        ISSP = 2,
        I2C = (1 << 2),
        SWD = (1 << 3),
        SPI = (1 << 4),
        SWD_SWV = (1 << 5)
    }

    /// <summary>
    /// Declaration order sets the values 0 to 3. Reordering changes what is sent.
    /// </summary>
    public enum enumSpiMode
    {
        Mode_00,
        Mode_01,
        Mode_02,
        Mode_03,
    }

    public enum enumSpiBitOrder
    {
        MSB,
        LSB,
    }

    public enum enumSWVMode
    {
        TX8 = 0x1,        //BIT8
        MANCHESTER = 0x2  //Manchester
    }

    /// <summary>
    /// data is a reference and may be null in a default-constructed value.
    /// </summary>
    public struct NvlArrayData
    {
        public byte arrayID;
        public byte[] data;
    }

    /// <summary>
    /// Selects how HEX_CompatibleWithSupersetPart interprets its ID byte arrays.
    /// </summary>
    public enum enumChipIDType
    {
        SILICON_ID = 1,
        JTAG_ID = 2
    }

    /// <summary>
    /// Structure containing information about a installed revision of PSoC Programmer.
    /// </summary>
    public struct PP_Info
    {
        /// <summary>
        /// Major revision of PSoC Programmer's GUI
        /// </summary>
        public int guiMajor;
        /// <summary>
        /// Minor revision of PSoC Programmer's GUI
        /// </summary>
        public int guiMinor;
        /// <summary>
        /// Patch revision of PSoC Programmer's GUI
        /// </summary>
        public int guiPatch;
        /// <summary>
        /// Build revision of PSoC Programmer's GUI
        /// </summary>
        public int guiBuild;
        /// <summary>
        /// Major revision of the COM library installed with this revision of PSoC Programmer
        /// </summary>
        public byte comMajor;
        /// <summary>
        /// Minor revision of the COM library installed with this revision of PSoC Programmer
        /// </summary>
        public byte comMinor;
        /// <summary>
        /// Path to the COM library installed with this revision of PSoC Programmer
        /// </summary>
        public string path;
    }
}
