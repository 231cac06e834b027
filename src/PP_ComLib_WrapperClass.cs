/*
 * Loads the clock programmer and programmer COM assemblies at run time from a given folder,
 * creates one instance of a named type from each, and caches MethodInfo, EventInfo, PropertyInfo
 * and FieldInfo handles so that later calls reach those instances through reflection. Each loader
 * returns S_OK or E_FAIL and records the failure message in m_sLastError instead of letting the
 * exception escape. The cp_ wrapper methods depend on LoadClockProgrammerLibrary having run first:
 * each invokes a cached MethodInfo on cpLib, swallows every exception, and reports failure as -1,
 * null or a fixed message. LoadPPComWrapper also binds four events of the COM object to handler
 * methods of this instance, looked up by name.
 */
using System;
using System.Reflection;

namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Dynamically loads the .NET PSoC Programmer DLLs and makes them available with a simple API
    /// using early bound calls.
    /// </summary>
    public partial class PP_ComLib_WrapperClass :
                                IClockLibrary,
                                IClockLibrary_3_23,
                                IWrapper,
                                IWrapper_3_23, IWrapper_3_10,
                                ICom,
                                ICom_3_28,
                                ICom_3_26, ICom_3_25,
                                ICom_3_21,
                                ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14,
                                ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10,
                                ILibrary,
                                ILibrary_3_28, ILibrary_3_27,
                                ILibrary_3_13, ILibrary_3_11, ILibrary_3_10,
                                IGui, IGui_3_10

    {
        /// <summary>
        /// Status codes returned by both loaders; the cp_ wrappers use the literal -1 for failure,
        /// which has the same value as E_FAIL.
        /// </summary>
        private const int S_OK = 0;
        private const int E_FAIL = -1;

        private const string STR_NoAnyPP_Installed = "No installed PSoC Programmer found";
        private const string STR_NoPP_Connected = "PSoC Programmer is not connected!";
        private const string STR_PP_NotFound = "Programmer satisfying given condition not found!";
        /// <summary>
        /// Returned by cp_GetLastError whenever the call into the clock library throws, for example
        /// when cpLib is still null because loading failed or has not run yet.
        /// </summary>
        private const string STR_NoCP_Installed = "Clock Programmer is not Installed/Found!";

        #region CP_Wrapper
        /// <summary>
        /// Assigned by LoadClockProgrammerLibrary; it keeps its value if a later loading step
        /// fails, while cpLib is reset to null in that case.
        /// </summary>
        private Assembly asm_cpLib = null;
        /// <summary>
        /// Instance of ClockProgrammerOperations made by Activator; every cp_ wrapper passes it as
        /// the Invoke target, so it must be non-null before any of them can succeed.
        /// </summary>
        private Object cpLib = null;

        #region CP Methods
        /// <summary>
        /// Filled by GetMethodInfo_CP; a field left null makes its wrapper throw inside its own try
        /// and return that wrapper's failure value.
        /// </summary>
        private MethodInfo mi_cp_SetPPCOM;
        private MethodInfo mi_cp_SetDevice;
        private MethodInfo mi_cp_SetI2CAddr;
        private MethodInfo mi_cp_GetDeviceList;
        private MethodInfo mi_cp_GetLastError;
        private MethodInfo mi_cp_Connect;
        private MethodInfo mi_cp_Disconnect;
        private MethodInfo mi_cp_Load;
        private MethodInfo mi_cp_Program;
        private MethodInfo mi_cp_AlternativeProgram;
        #endregion

        /// <summary>
        /// Loads the clock programmer assembly from the folder in path, creates its operations
        /// class with the parameterless constructor and caches its methods; returns S_OK, or E_FAIL
        /// with the reason in m_sLastError.
        /// </summary>
        private int LoadClockProgrammerLibrary(string path)
        {
            int result = S_OK;
            try
            {
                // The file name is joined with a single backslash, so path is expected without a
                // trailing separator; a folder ending in a backslash would give a doubled
                // separator. LoadFrom throws for a missing or unreadable file, which lands in the
                // catch below.
                asm_cpLib = Assembly.LoadFrom(path + @"\" + STR_CP_LIB);
                if (asm_cpLib == null)
                {
                    m_sLastError = "Can not load " + STR_CP_LIB + " assembly";
                    // This exception is caught by the method's own catch, which writes the same
                    // message back into m_sLastError and returns E_FAIL.
                    throw new Exception(m_sLastError);
                }

                // GetType returns null when the full type name is not in the assembly;
                // CreateInstance then throws ArgumentNullException, so that case also ends in the
                // catch with cpLib reset.
                Type type_cp = asm_cpLib.GetType("ClockProgrammerLibrary.ClockProgrammerOperations");
                cpLib = Activator.CreateInstance(type_cp);

                // The bool from GetMethodInfo_CP does not affect result: the load reports S_OK
                // even if some methods were not found, and the matching cp_ calls then return
                // their failure values. A GetMethod call that throws is caught here and turns the
                // load into E_FAIL.
                GetMethodInfo_CP(type_cp);
            }
            catch (Exception exc)
            {
                // Resetting cpLib makes every later cp_ call go straight to its catch rather than
                // reach an object whose methods were only partly resolved.
                cpLib = null;
                m_sLastError = exc.Message;
                result = E_FAIL;
            }
            return result;
        }

        /// <summary>
        /// Looks up the ten public methods by name on the clock library type and stores each
        /// MethodInfo; returns false if any lookup finds nothing, but carries on so that every
        /// field that can be resolved is still set.
        /// </summary>
        bool GetMethodInfo_CP(Type ppType)
        {
            bool result = true;
            // GetMethod with only a name matches any public method of that name; if the type has
            // overloads of it, it throws AmbiguousMatchException instead of returning null.
            mi_cp_SetPPCOM = ppType.GetMethod("SetPPCOM");
            if (mi_cp_SetPPCOM == null) result = false;

            mi_cp_SetDevice = ppType.GetMethod("SetDevice");
            if (mi_cp_SetDevice == null) result = false;

            mi_cp_SetI2CAddr = ppType.GetMethod("SetI2CAddr");
            if (mi_cp_SetI2CAddr == null) result = false;

            mi_cp_GetDeviceList = ppType.GetMethod("GetDeviceList");
            if (mi_cp_GetDeviceList == null) result = false;

            mi_cp_GetLastError = ppType.GetMethod("GetLastError");
            if (mi_cp_GetLastError == null) result = false;

            mi_cp_Connect = ppType.GetMethod("Connect");
            if (mi_cp_Connect == null) result = false;

            mi_cp_Disconnect = ppType.GetMethod("Disconnect");
            if (mi_cp_Disconnect == null) result = false;

            mi_cp_Load = ppType.GetMethod("Load");
            if (mi_cp_Load == null) result = false;

            mi_cp_Program = ppType.GetMethod("Program");
            if (mi_cp_Program == null) result = false;

            mi_cp_AlternativeProgram = ppType.GetMethod("AlternativeProgram");
            if (mi_cp_AlternativeProgram == null) result = false;

            return result;
        }

        #region ICp Members

        /// <summary>
        /// Hands the programmer COM object to the clock library; all exceptions are swallowed, so
        /// the caller gets no signal when the call did not reach the library.
        /// </summary>
        public void cp_SetPPCOM(Object pp)
        {
            try
            {
                mi_cp_SetPPCOM.Invoke(cpLib, new Object[] { pp });
            }
            catch { }
        }

        /// <summary>
        /// Returns the library's int result, or -1 when the method is unresolved, the library is
        /// not loaded, the call throws, or the result is not a boxed int.
        /// </summary>
        public int cp_SetDevice(string device)
        {
            int result;
            try
            {
                // The (int) unboxing throws for a null or non-int return value, and the catch maps
                // that to -1 as well.
                result = (int)mi_cp_SetDevice.Invoke(cpLib, new Object[] { device });
            }
            catch { result = -1; }
            return result;
        }

        /// <summary>
        /// Same swallow-all pattern as cp_SetPPCOM; the address is boxed into the argument array as
        /// an int.
        /// </summary>
        public void cp_SetI2CAddr(int i2cAddr)
        {
            try
            {
                mi_cp_SetI2CAddr.Invoke(cpLib, new Object[] { i2cAddr });
            }
            catch { }
        }

        /// <summary>
        /// Reads the library's out parameter through reflection; devices is set to null on any
        /// failure so the out parameter is always assigned.
        /// </summary>
        public void cp_GetDeviceList(out string[] devices)
        {
            try
            {
                // Invoke writes an out argument back into its slot of this array, so the array has
                // to be kept in a variable to read the result after the call; null is the slot's
                // starting value.
                Object[] tmp_devices = new Object[] { null };
                mi_cp_GetDeviceList.Invoke(cpLib, tmp_devices);
                // If the library leaves the slot null, devices becomes null without an exception;
                // a value of any other type throws InvalidCastException and also ends with devices
                // set to null.
                devices = (string[])tmp_devices[0];
            }
            catch { devices = null; }
        }

        /// <summary>
        /// Returns the library's last message, an empty string when the library returns null, or
        /// STR_NoCP_Installed when the call cannot be made at all.
        /// </summary>
        public string cp_GetLastError()
        {
            try
            {
                // Invoke accepts a null argument array for a method without parameters.
                Object msg = mi_cp_GetLastError.Invoke(cpLib, null);
                if (msg == null)
                    msg = "";
                // After the null check this cast only fails if the library returns a non-string,
                // which also falls into the catch.
                return (string)msg;
            }
            catch
            {
                return STR_NoCP_Installed;
            }
        }

        /// <summary>
        /// Passes an empty argument array to the parameterless method; any exception, including an
        /// unloaded library or a non-int result, comes back as -1, the same value the method can
        /// return on its own.
        /// </summary>
        public int cp_Connect()
        {
            try
            {
                Object result = mi_cp_Connect.Invoke(cpLib, new Object[] { });
                return (int)result;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Same pattern as cp_Connect: the boxed int result is unboxed, and any exception becomes
        /// -1.
        /// </summary>
        public int cp_Disconnect()
        {
            try
            {
                Object result = mi_cp_Disconnect.Invoke(cpLib, new Object[] { });
                return (int)result;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The file path is passed to the library as given; a failed invocation or a non-int result
        /// gives -1.
        /// </summary>
        public int cp_Load(string jedecFile)
        {
            int result;
            try
            {
                result = (int)mi_cp_Load.Invoke(cpLib, new Object[] { jedecFile });
            }
            catch { result = -1; }
            return result;
        }

        /// <summary>
        /// Parameterless call like cp_Connect; -1 stands for any reflection or cast failure.
        /// </summary>
        public int cp_Program()
        {
            try
            {
                Object result = mi_cp_Program.Invoke(cpLib, new Object[] { });
                return (int)result;
            }
            catch { return -1; }
        }
        
        /// <summary>
        /// Same pattern as cp_Program, calling the library's AlternativeProgram method instead.
        /// </summary>
        public int cp_AlternativeProgram()
        {
            try
            {
                Object result = mi_cp_AlternativeProgram.Invoke(cpLib, new Object[] { });
                return (int)result;
            }
            catch { return -1; }
        }

        #endregion
        #endregion CP_Wrapper


        #region PP_COM_Wrapper
        /// <summary>
        /// Assigned by LoadPPComWrapper from the folder passed to it, using the same path joining
        /// as the clock library.
        /// </summary>
        private Assembly asm_ppCom = null;
        /// <summary>
        /// Instance of PSoCProgrammerCOM_ObjectClass; the four event handlers bound in
        /// LoadPPComWrapper are attached to this object.
        /// </summary>
        private Object ppCom = null;

        #region PP Methods
        private MethodInfo mi_Acquire;
        private MethodInfo mi_AcquireChip;
        private MethodInfo mi_AcquireChipWithDelay;
        private MethodInfo mi_SetAcquireMode;
        private MethodInfo mi_GetAcquireMode;
        private MethodInfo mi_GetPorts;
        private MethodInfo mi_ReleaseChip;
        private MethodInfo mi_OpenPort;
        private MethodInfo mi_GetSiliconId;
        private MethodInfo mi_ClosePort;
        private MethodInfo mi_IsPortOpen;
        private MethodInfo mi__StartSelfTerminator;
        private MethodInfo mi_GetProgrammerVersion;
        private MethodInfo mi_SetPowerVoltage;
        private MethodInfo mi_PowerOn;
        private MethodInfo mi_PowerOff;
        private MethodInfo mi_GetPower;
        private MethodInfo mi_GetProgrammerCapabilities;
        private MethodInfo mi_ReadHexFile;
        private MethodInfo mi_ReadHexData;
        private MethodInfo mi_ReadHexProtection;
        private MethodInfo mi_ReadHexChecksum;
        private MethodInfo mi_Calibrate;
        private MethodInfo mi_EraseAll;
        private MethodInfo mi_ProtectAll;
        private MethodInfo mi_Protect;
        private MethodInfo mi_VerifyProtect;
        private MethodInfo mi_GetFlashCharacteristics;
        private MethodInfo mi_CheckSum;
        private MethodInfo mi_CheckSum1;
        private MethodInfo mi_SetBank;
        private MethodInfo mi_EraseBlock;
        private MethodInfo mi_EraseBlock1;
        private MethodInfo mi_ReadBlock;
        private MethodInfo mi_ReadBlock1;
        private MethodInfo mi_WriteBlock;
        private MethodInfo mi_WriteBlock1;
        private MethodInfo mi_WriteBlockFromHex;
        private MethodInfo mi_WriteBlockFromHex1;
        private MethodInfo mi_TableRead;
        private MethodInfo mi_VerifyBlock;
        private MethodInfo mi_VerifyBlock1;
        private MethodInfo mi_VerifyBlockFromHex;
        private MethodInfo mi_Version;
        private MethodInfo mi_ReadIO;
        private MethodInfo mi_WriteIO;
        private MethodInfo mi_ReadRAM;
        private MethodInfo mi_WriteRAM;
        private MethodInfo mi_TestClock;
        private MethodInfo mi_UpdateProgrammer;
        private MethodInfo mi_UpdateProgrammer1;
        private MethodInfo mi_GetFamilyList;
        private MethodInfo mi_GetDeviceList;
        private MethodInfo mi_ReadProtection;
        private MethodInfo mi_RunFile;
        private MethodInfo mi_RunConsole;
        private MethodInfo mi_GetDeviceMatchedList;
        private MethodInfo mi_GetDeviceInfo;
        private MethodInfo mi_WriteHexFile;
        private MethodInfo mi_WriteHexData;
        private MethodInfo mi_WriteHexProtection;
        private MethodInfo mi_SetChipType;
        private MethodInfo mi_GetFamilyInfo;
        private MethodInfo mi_GetDeviceInfo1;
        private MethodInfo mi_GetPowerVoltage;
        private MethodInfo mi_GetPower1;
        private MethodInfo mi_SetProtocol;
        private MethodInfo mi_SetProtocolConnector;
        private MethodInfo mi_SetProtocolClock;
        private MethodInfo mi_GetProgrammerCapsByName;
        private MethodInfo mi_ProgrammerLedState;
        private MethodInfo mi_JTAG_EnumerateDevices;
        private MethodInfo mi_JTAG_SetChainConfig;
        private MethodInfo mi_PSoC3_SetJtagChainConfig;
        
        private MethodInfo mi_PSoC3_SetProtocolClock;
        private MethodInfo mi_PSoC3_GetSonosArrays;
        private MethodInfo mi_PSoC3_GetFlashArrayInfo;
        private MethodInfo mi_PSoC3_WriteIO;
        private MethodInfo mi_PSoC3_ReadIO;
        private MethodInfo mi_PSoC3_PollIO;
        private MethodInfo mi_PSoC3_PollIO1;
        private MethodInfo mi_PSoC3_EraseAll;
        private MethodInfo mi_PSoC3_WriteNvlArray;
        private MethodInfo mi_PSoC3_GetJtagID;
        private MethodInfo mi_PSoC3_ReadHexImageSizes;
        private MethodInfo mi_PSoC3_ReadHexJtagID;
        private MethodInfo mi_PSoC3_ReadHexNvlCustom;
        private MethodInfo mi_PSoC3_ReadHexNvlWo;
        private MethodInfo mi_PSoC3_ReadHexEEPROM;
        private MethodInfo mi_PSoC3_ReadHexConfig;
        private MethodInfo mi_PSoC3_ReadNvlArray;
        private MethodInfo mi_PSoC3_GetEccStatus;
        private MethodInfo mi_PSoC3_ProgramRow;
        private MethodInfo mi_PSoC3_ReadRow;
        private MethodInfo mi_PSoC3_ProtectArray;
        private MethodInfo mi_PSoC3_ProtectAll;
        private MethodInfo mi_PSoC3_ReadProtection;
        private MethodInfo mi_PSoC3_VerifyProtect;
        private MethodInfo mi_PSoC3_CheckSum;
        
        private MethodInfo mi_PSoC3_ProgramRowFromHex;
        private MethodInfo mi_PSoC3_VerifyRowFromHex;
        private MethodInfo mi_PSoC3_WriteRow;
        private MethodInfo mi_PSoC3_AcquireChip;
        private MethodInfo mi_PSoC3_ReleaseChip;
        private MethodInfo mi_PSoC3_DebugPortConfig;
        private MethodInfo mi_PSoC3_ProgramRowFast;
        private MethodInfo mi_PSoC3_Acquire;
        private MethodInfo mi_PSoC3_ReadHexExtra;
        private MethodInfo mi_PSoC3_InitChip;
        private MethodInfo mi_PSoC3_EraseRow;
        private MethodInfo mi_PSoC3_CheckSum_;
        private MethodInfo mi_PSoC3_GetEepromArrayInfo;
        private MethodInfo mi_PSoC3_EraseSector;
        private MethodInfo mi_SetAutoReset;
        private MethodInfo mi_ReadHexChecksum_;
        private MethodInfo mi_CheckSum1_;
        private MethodInfo mi_CheckSum_;
        private MethodInfo mi_GetProgrammerRevID;
        private MethodInfo mi_GetPower2;

        
        private MethodInfo mi_I2C_DataTransfer;
        private MethodInfo mi_I2C_SetSpeed;
        private MethodInfo mi_I2C_GetSpeed;
        private MethodInfo mi_I2C_GetDeviceList;
        private MethodInfo mi_I2C_ResetBus;
        private MethodInfo mi_I2C_SendData;
        private MethodInfo mi_I2C_ReadData;
        private MethodInfo mi_I2C_SetTimeout;
        private MethodInfo mi_I2C_GetTimeout;
        private MethodInfo mi_I2C_ReadDataFromReg;
        private MethodInfo mi_USB2IIC_DataTransfer;
        private MethodInfo mi_USB2IIC_SendData;
        private MethodInfo mi_USB2IIC_AsyncMode;
        private MethodInfo mi_USB2IIC_AsyncMode1;
        private MethodInfo mi_SPI_DataTransfer;
        private MethodInfo mi_SPI_GetSupportedFreq;
        private MethodInfo mi_SPI_ConfigureBus;
        private MethodInfo mi_jtagiow;
        private MethodInfo mi_jtagior;
        private MethodInfo mi_jtagio;
        private MethodInfo mi_swdior;
        private MethodInfo mi_swdiow;
        private MethodInfo mi_swdior_raw;
        private MethodInfo mi_swdiow_raw;
        private MethodInfo mi_SetMp3Handle;
        private MethodInfo mi_SetMp3OwnerPID;
        private MethodInfo mi_DAP_Acquire;
        private MethodInfo mi_DAP_AcquireChip;
        private MethodInfo mi_DAP_InitChip;
        private MethodInfo mi_DAP_WriteIO;
        private MethodInfo mi_DAP_ReadIO;
        private MethodInfo mi_DAP_PollIO;
        private MethodInfo mi_DAP_PollIO1;
        private MethodInfo mi_DAP_ReleaseChip;
        private MethodInfo mi_DAP_GetJtagID;
        private MethodInfo mi_DAP_AcquireChip1;
        private MethodInfo mi_DAP_AcquireChip2;
        private MethodInfo mi_HEX_ReadConfig;
        private MethodInfo mi_HEX_ReadExtra;
        private MethodInfo mi_HEX_ReadEEPROM;
        private MethodInfo mi_HEX_ReadImageSizes;
        private MethodInfo mi_HEX_ReadJtagID;
        private MethodInfo mi_HEX_ReadNvlCustom;
        private MethodInfo mi_HEX_ReadNvlWo;
        private MethodInfo mi_HEX_ReadFile;
        private MethodInfo mi_HEX_ReadData;
        private MethodInfo mi_HEX_ReadChecksum;
        private MethodInfo mi_HEX_ReadProtection;
        private MethodInfo mi_HEX_WriteData;
        private MethodInfo mi_HEX_WriteProtection;
        private MethodInfo mi_HEX_WriteFile;
        private MethodInfo mi_HEX_FileVersion;
        private MethodInfo mi_HEX_ReadBlock;
        private MethodInfo mi_HEX_WriteBlock;
        private MethodInfo mi_SWD_LineReset;
        private MethodInfo mi_SWD_SendPacket;
        private MethodInfo mi_ToggleReset;
        private MethodInfo mi_HEX_ReadChipProtection;
        private MethodInfo mi_PSoC4_WriteRow;
        private MethodInfo mi_PSoC4_ProgramRow;
        private MethodInfo mi_PSoC4_EraseAll;
        private MethodInfo mi_PSoC4_CheckSum;
        private MethodInfo mi_PSoC4_WriteProtection;
        private MethodInfo mi_PSoC4_ReadRow;
        private MethodInfo mi_PSoC4_ReadProtection;
        private MethodInfo mi_PSoC4_ProtectAll;
        private MethodInfo mi_PSoC4_VerifyProtect;
        private MethodInfo mi_PSoC4_GetFlashInfo;
        private MethodInfo mi_PSoC4_ProgramRowFromHex;
        private MethodInfo mi_PSoC4_VerifyRowFromHex;
        private MethodInfo mi_PSoC4_WriteNvl;
        private MethodInfo mi_PSoC4_ReadNvl;
        private MethodInfo mi_PSoC4_GetSiliconID ;
        private MethodInfo mi_HEX_WriteChipProtection;
        private MethodInfo mi_SWV_Setup;
        private MethodInfo mi_SWV_ReadData;
        private MethodInfo mi_HEX_WriteEEPROM;
        private MethodInfo mi_JTAG_SetIR;
        private MethodInfo mi_JTAG_ShiftDR;
        private MethodInfo mi_DAP_WriteRaw;
        private MethodInfo mi_DAP_ReadRaw;
        private MethodInfo mi_JTAG_ShiftIR;
        private MethodInfo mi_GetDeviceListBySiliconID;
        private MethodInfo mi_HEX_CompatibleWithSupersetPart;
        private MethodInfo mi_GetRowsPerArrayInFlash;
        private MethodInfo mi_FL_Init;
        private MethodInfo mi_FL_ProgramPage;
        private MethodInfo mi_FL_UnInit;
        private MethodInfo mi_FL_ProgramSector;
        private MethodInfo mi_FM0_FL_ProgramRowFromHex;
        private MethodInfo mi_FM0_VerifyRowFromHexOneRead;
        private MethodInfo mi_FM0_ProgramRow;
        private MethodInfo mi_FM0_EraseAll;
        private MethodInfo mi_FM0_CheckSum;
        private MethodInfo mi_FM0_ReadRow;
        private MethodInfo mi_FM0_GetFlashInfo;
        private MethodInfo mi_FM0_ProgramRowFromHex;
        private MethodInfo mi_FM0_VerifyRowFromHex;
        private MethodInfo mi_FM0_GetSiliconID;
        private MethodInfo mi_FM0_EraseSector;
        private MethodInfo mi_PSoC6_WriteRow;
        private MethodInfo mi_PSoC6_ProgramRow;
        private MethodInfo mi_PSoC6_EraseAll;
        private MethodInfo mi_PSoC6_EraseRow;
        private MethodInfo mi_PSoC6_CheckSum;
        private MethodInfo mi_PSoC6_WriteProtection;
        private MethodInfo mi_PSoC6_WriteCustomData;
        private MethodInfo mi_PSoC6_WriteCustomDataFromHex;
        private MethodInfo mi_PSoC6_ReadEfuseData;
        private MethodInfo mi_PSoC6_VerifyProtect;
        private MethodInfo mi_PSoC6_CheckEfuseIntegrity;
        private MethodInfo mi_PSoC6_ReadRow;
        private MethodInfo mi_PSoC6_ReadProtection;
        private MethodInfo mi_PSoC6_ProtectAll;
        private MethodInfo mi_PSoC6_GetFlashInfo;
        private MethodInfo mi_PSoC6_ProgramRowFromHex;
        private MethodInfo mi_PSoC6_VerifyRowFromHex;
        private MethodInfo mi_PSoC6_GetSiliconID;
        private MethodInfo mi_PSoC6_WriteRowFromHex;
        private MethodInfo mi_HEX_GetRowAddress ;
        private MethodInfo mi_HEX_GetRowsCount;
        private MethodInfo mi_DAP_JTAGtoSWD;
        private MethodInfo mi_DAP_SWDtoJTAG;
        private MethodInfo mi_DAP_JTAGtoDS;
        private MethodInfo mi_DAP_SWDtoDS;
        private MethodInfo mi_DAP_DStoSWD;
        private MethodInfo mi_DAP_DStoJTAG;
        private MethodInfo mi_GetOpenedPort;

        //EVENTS
        private EventInfo ei_Connected; //_eventConnected
        /// <summary>
        /// As with ei_Connected, the trailing comment names the method of this class that
        /// LoadPPComWrapper binds to this event by name.
        /// </summary>
        private EventInfo ei_Disconnected; //_eventDisconnected
        private EventInfo ei_Notify; //_eventNotify
        private EventInfo ei_USB2IIC_ReceivedData; //_eventUSB2IIC_ReceivedData
        #endregion

        /// <summary>
        /// Loads the programmer COM wrapper assembly, creates its object class, resolves its
        /// members and subscribes four handlers of this instance to its events; returns S_OK, or
        /// E_FAIL with m_sLastError set.
        /// </summary>
        private int LoadPPComWrapper(string path)
        {
            int result = S_OK;
            try
            {
                // A backslash is inserted between path and file name, and LoadFrom throws, rather
                // than returning, when the file cannot be loaded.
                asm_ppCom = Assembly.LoadFrom(path + @"\" + STR_PP_COM);
                if (asm_ppCom == null)
                {
                    m_sLastError = "Can not load " + STR_PP_COM + " assembly";
                    // Returns directly here instead of throwing, so ppCom keeps whatever value it
                    // held before this call.
                    return E_FAIL;
                }

                Type type_ppCom =
                    asm_ppCom.GetType("PP_COM_Wrapper.PSoCProgrammerCOM_ObjectClass");
                // The object has to exist before the events are hooked, because AddEventHandler
                // attaches each delegate to this instance.
                ppCom = Activator.CreateInstance(type_ppCom);

                // The ei_ fields used below must be non-null after these lookups; reading
                // EventHandlerType from a null EventInfo throws, and the catch returns E_FAIL.
                GetMethodInfo_COM(type_ppCom);
                GetEventInfo_COM(type_ppCom);

                Delegate del;
                // CreateDelegate binds the named instance method of this object to the event's
                // handler type, and throws ArgumentException if no method with that name and a
                // matching signature can be bound.
                del = System.Delegate.CreateDelegate(ei_Connected.EventHandlerType,
                                                    this, "_eventConnected");
                // Each delegate is created and attached before the next one, so handlers are
                // hooked in this order: Connected, Disconnected, Notify, then
                // USB2IIC_ReceivedData.
                ei_Connected.AddEventHandler(ppCom, del);
                
                del = System.Delegate.CreateDelegate(ei_Disconnected.EventHandlerType,
                                                    this, "_eventDisconnected");
                ei_Disconnected.AddEventHandler(ppCom, del);

                del = System.Delegate.CreateDelegate(ei_Notify.EventHandlerType,
                                                    this, "_eventNotify");
                ei_Notify.AddEventHandler(ppCom, del);
                
                del = System.Delegate.CreateDelegate(ei_USB2IIC_ReceivedData.EventHandlerType,
                                                    this, "_eventUSB2IIC_ReceivedData");
                ei_USB2IIC_ReceivedData.AddEventHandler(ppCom, del);
            }
            catch (Exception exc)
            {
                // ppCom is not cleared here, so after a failure partway through, the created
                // object and any handlers already attached to it stay in place.
                m_sLastError = exc.Message;
                result = E_FAIL;
            }
            return result;
        }
        #endregion


        #region PP_GUI_Wrapper
        /// <summary>
        /// Assembly and object for the GUI part of the programmer, kept alongside the handles
        /// declared below.
        /// </summary>
        private Assembly asm_ppGui = null;
        private Object ppGui = null;

        #region GUI Methods
        private MethodInfo mi_gui_Show;
        private MethodInfo mi_gui_ShowDialog;
        private MethodInfo mi_gui_GetDocument;
        /// <summary>
        /// Kept as a PropertyInfo rather than a MethodInfo because IsDisposed is read as a
        /// property.
        /// </summary>
        private PropertyInfo pi_gui_IsDisposed;
        #endregion
        #endregion


        #region PP_Lib_Wrapper
        /// <summary>
        /// Assembly and object for the programming library that the lib_ handles below are meant to
        /// be used with.
        /// </summary>
        private Assembly asm_ppLib = null;
        private Object ppLib = null;

        #region LIB Methods
        private MethodInfo mi_lib_GetLastError;
        /// <summary>
        /// Counterpart of mi_cp_SetPPCOM: this library also takes the programmer COM object through
        /// a SetPPCOM method.
        /// </summary>
        private MethodInfo mi_lib_SetPPCOM;
        private MethodInfo mi_lib_SetHexFile;
        private MethodInfo mi_lib_SetFamily;
        private MethodInfo mi_lib_SetDevice;
        private MethodInfo mi_lib_SetAcquireMode;
        private MethodInfo mi_lib_SetVerification;
        private MethodInfo mi_lib_SetAutoChipDetection;
        private MethodInfo mi_lib_SetProtocol;
        private MethodInfo mi_lib_SetProtocolClock;
        private MethodInfo mi_lib_SetProtocolConnector;
        private MethodInfo mi_lib_SetStrict;
        private MethodInfo mi_lib_SetAutoReset;
        private MethodInfo mi_lib_SetJtagChainConfig;

        private MethodInfo mi_lib_UpgradeFirmware;
        private MethodInfo mi_lib_Checksum;
        private MethodInfo mi_lib_Read;
        private MethodInfo mi_lib_Verify;
        private MethodInfo mi_lib_Program;
        private MethodInfo mi_lib_EraseAll;
        private MethodInfo mi_lib_EraseBlock;
        private MethodInfo mi_lib_Patch;
        private MethodInfo mi_lib_PSoC3_Program_Debugger;

        private MethodInfo mi_lib_SetPartialProgram;
        private MethodInfo mi_lib_SetClearEEPROM;
        private MethodInfo mi_lib_GetSocketChip;
        private MethodInfo mi_lib_GetSiliconId;
        private MethodInfo mi_lib_SetChipLock;

        private MethodInfo mi_lib_SetCreatorMode;
        private MethodInfo mi_lib_GetCustomChecksumAddressRanges;
        private MethodInfo mi_lib_GetCustomChecksumIsIncludeRanges;
        private MethodInfo mi_lib_GetCustomChecksumMask;
        private MethodInfo mi_lib_GetCustomChecksumResults;
        private MethodInfo mi_lib_SetCustomChecksumAddressRanges;
        private MethodInfo mi_lib_SetCustomChecksumIsIncludeRanges;
        private MethodInfo mi_lib_SetCustomChecksumMask;
        private MethodInfo mi_lib_CustomChecksum;

        private MethodInfo mi_lib_GetOpenedPort;

        //EVENTS
        private EventInfo ei_lib_AppendTextToLog;
        private EventInfo ei_lib_AppendRangeToLog;
        private EventInfo ei_lib_UpdateProgressBar;
        private EventInfo ei_lib_UpdatePowerStatus;
        private EventInfo ei_lib_UpdateChipName;
        private EventInfo ei_lib_IGenProg;
        #endregion

        #region Fields
        /// <summary>
        /// FieldInfo handles give direct access to fields of a loaded object through GetValue and
        /// SetValue, without going through its methods.
        /// </summary>
        private FieldInfo fi_lib_arraysNVL;
        private FieldInfo fi_lib_arraysFlash;
        private FieldInfo fi_lib_usChecksum;
        private FieldInfo fi_lib_baFlashImage;
        private FieldInfo fi_lib_baFlashProtection;
        private FieldInfo fi_lib_baChipLevelProtection;
        #endregion
        #endregion

        //internal variables
        private string m_sLastError;
        private PP_Info m_PP_Info;

        //Delegates for LIB methods
        private DelegateOneStringParam m_PSoC3ProgressUpdate;
        private DelegateOneStringParam m_RefreshStatusBar;
        private DelegateByteArrayParam m_UpdatePower;
        private SetLogDelegate m_AppendLog;
        private SetLogRangeDelegate m_AppendRangeLog;
        private SetProgressBarDelegate m_UpdateProgressBar;
        private SetPowerStatus m_UpdatePowerStatus;
        private SetDetectedChipName m_UpdateChipName;
        private SetPSoC3ProgStatus m_UpdatePSoC3ProgStatus;
    }
}
