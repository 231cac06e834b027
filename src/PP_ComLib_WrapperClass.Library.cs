/*
 * Binds this partial class, through reflection, to a library type supplied at runtime, and
 * forwards calls and events between that type and the class's own members. Three lookup methods
 * take a Type and fetch MethodInfo, EventInfo and FieldInfo objects by name. Each returns one bool
 * that says whether every name was found. The lib_ wrappers then invoke the stored MethodInfo
 * objects on ppLib, and any exception becomes a silent return, -1, or another fixed default. The
 * lookups must run before the wrappers: a wrapper whose MethodInfo is still null throws inside its
 * own try and so returns its failure value, and the private _event methods pass their arguments on
 * to the public events declared at the end.
 */
using System;
using System.Collections.Generic;

//  This projects provides a simplified API to the PSoC Programmer's internal
//  communications library (PPComLib.dll). It makes available the following
//  functionality:
//      Load xml
//      OpenDevice
//      CloseDevice
//      Preset_USB2IIC
//      ReadStatus_USB2IIC
//      BulkTransfer_USB2IIC
//      Write_USB2IIC
//      Checksum
//      Blank
//      Program
//      Verify
//      Read_Security
//      Program_Security
//      Powered_ExternalVts
//      Powered_ExternalVss
//      Powered_Internal
//
//  Events available are as follows:
//      DeviceConnected
//      DeviceDisconnected
//      DataReceivedFromUSB2IIC

namespace PP_ComLib_Wrapper
{
    // The PP_ComLib_WrapperClass supports all of the interfaces shown below.
    public partial class PP_ComLib_WrapperClass :
        IClockLibrary,
        IClockLibrary_3_23,
        IWrapper,
        IWrapper_3_23,
        IWrapper_3_10,
        ICom,
        ICom_3_28,
        ICom_3_26,
        ICom_3_25,
        ICom_3_21,
        ICom_3_19,
        ICom_3_18,
        ICom_3_17,
        ICom_3_16,
        ICom_3_15,
        ICom_3_14,
        ICom_3_13,
        ICom_3_12,
        ICom_3_11,
        ICom_3_10,
        ILibrary,
        ILibrary_3_28,
        ILibrary_3_27,
        ILibrary_3_13,
        ILibrary_3_11,
        ILibrary_3_10,
        IGui,
        IGui_3_10
    {
        /// <summary>
        /// All of the following MethodInfo variables will be assigned
        /// to the MethodInfo objects which handle the implementation
        /// for the respective method.
        /// </summary>

        private bool GetMethodInfo_LIB(Type ppType)
        {
            // The lookups do not stop at the first miss; ok only records that some name was
            // absent. Every field is still assigned, so a caller that sees false cannot tell from
            // the return value which method is missing.
            bool ok = true;

            // Type.GetMethod(string) matches only public methods, by exact case-sensitive name. If
            // the name is overloaded it throws AmbiguousMatchException instead of returning null,
            // and that exception leaves this method without a result.
            mi_lib_GetLastError = ppType.GetMethod("GetLastError");
            if (mi_lib_GetLastError == null) ok = false;

            mi_lib_SetPPCOM = ppType.GetMethod("SetPPCOM");
            if (mi_lib_SetPPCOM == null) ok = false;

            mi_lib_SetHexFile = ppType.GetMethod("SetHexFile");
            if (mi_lib_SetHexFile == null) ok = false;

            mi_lib_SetFamily = ppType.GetMethod("SetFamily");
            if (mi_lib_SetFamily == null) ok = false;

            mi_lib_SetDevice = ppType.GetMethod("SetDevice");
            if (mi_lib_SetDevice == null) ok = false;

            mi_lib_SetAcquireMode = ppType.GetMethod("SetAcquireMode");
            if (mi_lib_SetAcquireMode == null) ok = false;

            mi_lib_SetVerification = ppType.GetMethod("SetVerification");
            if (mi_lib_SetVerification == null) ok = false;

            mi_lib_SetAutoChipDetection = ppType.GetMethod("SetAutoChipDetection");
            if (mi_lib_SetAutoChipDetection == null) ok = false;

            mi_lib_SetProtocol = ppType.GetMethod("SetProtocol");
            if (mi_lib_SetProtocol == null) ok = false;

            mi_lib_SetProtocolClock = ppType.GetMethod("SetProtocolClock");
            if (mi_lib_SetProtocolClock == null) ok = false;

            mi_lib_SetProtocolConnector = ppType.GetMethod("SetProtocolConnector");
            if (mi_lib_SetProtocolConnector == null) ok = false;

            mi_lib_SetStrict = ppType.GetMethod("SetStrict");
            if (mi_lib_SetStrict == null) ok = false;

            mi_lib_SetAutoReset = ppType.GetMethod("SetAutoReset");
            if (mi_lib_SetAutoReset == null) ok = false;

            mi_lib_SetJtagChainConfig = ppType.GetMethod("SetJtagChainConfig");
            if (mi_lib_SetJtagChainConfig == null) ok = false;

            mi_lib_UpgradeFirmware = ppType.GetMethod("UpgradeFirmware");
            if (mi_lib_UpgradeFirmware == null) ok = false;

            // The name looked up here is "CheckSum" with a capital S, while the field and wrapper
            // spell it Checksum; only the reflected string has to match the library member
            // exactly.
            mi_lib_Checksum = ppType.GetMethod("CheckSum");
            if (mi_lib_Checksum == null) ok = false;

            mi_lib_Read = ppType.GetMethod("Read");
            if (mi_lib_Read == null) ok = false;

            mi_lib_Verify = ppType.GetMethod("Verify");
            if (mi_lib_Verify == null) ok = false;

            mi_lib_Program = ppType.GetMethod("Program");
            if (mi_lib_Program == null) ok = false;

            mi_lib_EraseAll = ppType.GetMethod("EraseAll");
            if (mi_lib_EraseAll == null) ok = false;

            mi_lib_EraseBlock = ppType.GetMethod("EraseBlock");
            if (mi_lib_EraseBlock == null) ok = false;

            mi_lib_Patch = ppType.GetMethod("Patch");
            if (mi_lib_Patch == null) ok = false;

            mi_lib_PSoC3_Program_Debugger = ppType.GetMethod("PSoC3_Program_Debugger");
            if (mi_lib_PSoC3_Program_Debugger == null) ok = false;

            mi_lib_SetPartialProgram = ppType.GetMethod("SetPartialProgram");
            if (mi_lib_SetPartialProgram == null) ok = false;

            mi_lib_SetClearEEPROM = ppType.GetMethod("SetClearEEPROM");
            if (mi_lib_SetClearEEPROM == null) ok = false;

            mi_lib_GetSocketChip = ppType.GetMethod("GetSocketChip");
            if (mi_lib_GetSocketChip == null) ok = false;

            mi_lib_GetSiliconId = ppType.GetMethod("GetSiliconId");
            if (mi_lib_GetSiliconId == null) ok = false;

            mi_lib_SetChipLock = ppType.GetMethod("SetChipLock");
            if (mi_lib_SetChipLock == null) ok = false;

            mi_lib_SetCreatorMode = ppType.GetMethod("SetCreatorMode");
            if (mi_lib_SetCreatorMode == null) ok = false;

            mi_lib_GetCustomChecksumAddressRanges = ppType.GetMethod("GetCustomChecksumAddressRanges");
            if (mi_lib_GetCustomChecksumAddressRanges == null) ok = false;

            mi_lib_GetCustomChecksumIsIncludeRanges = ppType.GetMethod("GetCustomChecksumIsIncludeRanges");
            if (mi_lib_GetCustomChecksumIsIncludeRanges == null) ok = false;

            mi_lib_GetCustomChecksumMask = ppType.GetMethod("GetCustomChecksumMask");
            if (mi_lib_GetCustomChecksumMask == null) ok = false;

            mi_lib_GetCustomChecksumResults = ppType.GetMethod("GetCustomChecksumResults");
            if (mi_lib_GetCustomChecksumResults == null) ok = false;

            mi_lib_SetCustomChecksumAddressRanges = ppType.GetMethod("SetCustomChecksumAddressRanges");
            if (mi_lib_SetCustomChecksumAddressRanges == null) ok = false;

            mi_lib_SetCustomChecksumIsIncludeRanges = ppType.GetMethod("SetCustomChecksumIsIncludeRanges");
            if (mi_lib_SetCustomChecksumIsIncludeRanges == null) ok = false;

            mi_lib_SetCustomChecksumMask = ppType.GetMethod("SetCustomChecksumMask");
            if (mi_lib_SetCustomChecksumMask == null) ok = false;

            mi_lib_CustomChecksum = ppType.GetMethod("CustomChecksum");
            if (mi_lib_CustomChecksum == null) ok = false;

            mi_lib_GetOpenedPort = ppType.GetMethod("GetOpenedPort");
            if (mi_lib_GetOpenedPort == null) ok = false;

            // False here means at least one of the fields above is null, and the matching wrapper
            // will then fall into its catch on every call.
            return ok;
        }

        /// <summary>
        /// All of the follow EventInfo variables will be assigned to the EventInfo
        /// objects which handle the implementation for the respective event.  
        /// </summary>
        private bool GetEventInfo_LIB(Type ppType)
        {
            // Follows the method lookups: GetEvent(string) finds only public events by exact name,
            // each missing one clears ok, and the remaining lookups still run. The looked-up names
            // carry an Event_ prefix that the stored fields drop.
            bool ok = true;

            ei_lib_AppendTextToLog = ppType.GetEvent("Event_AppendTextToLog");
            if (ei_lib_AppendTextToLog == null) ok = false;

            ei_lib_AppendRangeToLog = ppType.GetEvent("Event_AppendRangeToLog");
            if (ei_lib_AppendRangeToLog == null) ok = false;

            ei_lib_UpdateProgressBar = ppType.GetEvent("Event_UpdateProgressBar");
            if (ei_lib_UpdateProgressBar == null) ok = false;

            ei_lib_UpdatePowerStatus = ppType.GetEvent("Event_UpdatePowerStatus");
            if (ei_lib_UpdatePowerStatus == null) ok = false;

            ei_lib_UpdateChipName = ppType.GetEvent("Event_UpdateChipName");
            if (ei_lib_UpdateChipName == null) ok = false;

            ei_lib_IGenProg = ppType.GetEvent("Event_IGenProg");
            if (ei_lib_IGenProg == null) ok = false;

            return ok;
        }

        /// <summary>
        /// All of the following FieldInfo variables will be assigned to the FieldInfo
        /// objects which handle the implementation for the respective public field.  
        /// </summary>
        private bool GetFieldInfo_LIB(Type ppType)
        {
            // GetField(string) returns only public fields, so a property with one of these names
            // would not be found and would clear ok. The FieldInfo objects read or write a value
            // only when they are later given an instance such as ppLib.
            bool ok = true;

            fi_lib_arraysNVL = ppType.GetField("m_arraysNVL");
            if (fi_lib_arraysNVL == null) ok = false;

            fi_lib_arraysFlash = ppType.GetField("m_arraysFlash");
            if (fi_lib_arraysFlash == null) ok = false;

            fi_lib_usChecksum = ppType.GetField("m_usChecksum");
            if (fi_lib_usChecksum == null) ok = false;

            fi_lib_baFlashImage = ppType.GetField("m_baFlashImage");
            if (fi_lib_baFlashImage == null) ok = false;

            fi_lib_baFlashProtection = ppType.GetField("m_baFlashProtection");
            if (fi_lib_baFlashProtection == null) ok = false;

            fi_lib_baChipLevelProtection = ppType.GetField("m_baChipLevelProtection");
            if (fi_lib_baChipLevelProtection == null) ok = false;

            return ok;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// The following "lib_" functions provide support for calls to invoke the managed code in the DLL
        /// object.  While the tightly coupled DLL enabled many of these calls to be hard coded within
        /// the executable, the loosely coupled DLL's interface is hidden within the assembly.  In that way, 
        /// the system can be upgraded or changed to a new interface easily without requiring modifications
        /// to the programmers application.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////////////////////////

        public void lib_SetPPCOM(object pp)
        {
            // Every void setter follows this pattern: the argument is boxed into a one-element
            // array and passed to Invoke on ppLib. Any failure is swallowed, and the caller gets
            // no sign that the setting did not take effect. This covers a null MethodInfo, a null
            // ppLib for an instance method, an argument type mismatch, and an exception inside the
            // library, which Invoke wraps in TargetInvocationException.
            try
            {
                mi_lib_SetPPCOM.Invoke(ppLib, new object[] { pp });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetHexFile(string hexFile)
        {
            try
            {
                // A null hexFile is still placed in the array and passed through; any check on it
                // is left to the library.
                mi_lib_SetHexFile.Invoke(ppLib, new object[] { hexFile });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetFamily(string family)
        {
            try
            {
                mi_lib_SetFamily.Invoke(ppLib, new object[] { family });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetDevice(string device)
        {
            try
            {
                mi_lib_SetDevice.Invoke(ppLib, new object[] { device });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetAcquireMode(string acquireMode)
        {
            try
            {
                mi_lib_SetAcquireMode.Invoke(ppLib, new object[] { acquireMode });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetVerification(bool verification)
        {
            try
            {
                mi_lib_SetVerification.Invoke(ppLib, new object[] { verification });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetAutoChipDetection(bool auto)
        {
            try
            {
                mi_lib_SetAutoChipDetection.Invoke(ppLib, new object[] { auto });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetProtocol(enumInterfaces protocol)
        {
            try
            {
                mi_lib_SetProtocol.Invoke(ppLib, new object[] { protocol });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetProtocolClock(enumFrequencies clock)
        {
            try
            {
                mi_lib_SetProtocolClock.Invoke(ppLib, new object[] { clock });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetProtocolConnector(int connector)
        {
            try
            {
                mi_lib_SetProtocolConnector.Invoke(ppLib, new object[] { connector });
            }
            catch
            {
                return;
            }
        }

        public void lib_SetStrict(int strict)
        {
            try
            {
                mi_lib_SetStrict.Invoke(ppLib, new object[] { strict });
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Wrapping the jagged IrDr array in its own object[] makes it one argument, not a spread
        /// of its rows. For example, selectedDevice 1 with a two-row IrDr gives the argument array
        /// {1, IrDr}, and the library receives a reference to the caller's array.
        /// </summary>
        public void lib_SetJtagChainConfig(int selectedDevice, ushort[][] IrDr)
        {
            try
            {
                mi_lib_SetJtagChainConfig.Invoke(ppLib, new object[] { selectedDevice, IrDr });
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// A null return from the library becomes an empty string, so a successful call never hands
        /// the caller null.
        /// </summary>
        public string lib_GetLastError()
        {
            try
            {
                // Passing null as the argument array is accepted for a parameterless method, just
                // as an empty array is in the other wrappers.
                object result = mi_lib_GetLastError.Invoke(ppLib, null);
                if(result == null) result = "";
                return (string)result;
            }
            catch
            {
                // Every kind of invocation failure returns the same STR_NoPP_Connected text, so
                // the caller cannot tell a missing MethodInfo from an exception inside the
                // library.
                return STR_NoPP_Connected;
            }
        }

        /// <summary>
        /// The integer wrappers share this pattern. The (int) unboxing succeeds only when the
        /// library method returns exactly Int32. A null result, another return type, a
        /// parameter-count mismatch or any invocation failure lands in the catch and yields -1. A
        /// -1 returned by the library itself therefore looks the same as a failed call.
        /// </summary>
        public int lib_UpgradeFirmware()
        {
            try
            {
                object result = mi_lib_UpgradeFirmware.Invoke(ppLib, new object[] {});
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Runs the method found under the name "CheckSum" and handles its result like the other
        /// integer wrappers.
        /// </summary>
        public int lib_Checksum()
        {
            try
            {
                object result = mi_lib_Checksum.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        public int lib_Read()
        {
            try
            {
                object result = mi_lib_Read.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        public int lib_Verify()
        {
            try
            {
                object result = mi_lib_Verify.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        public int lib_Program()
        {
            try
            {
                object result = mi_lib_Program.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        public int lib_EraseAll()
        {
            try
            {
                object result = mi_lib_EraseAll.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// BlockID and BankID are boxed in this order and bound to the library's parameters by
        /// position, so swapping two values of the same type would not be caught by reflection.
        /// </summary>
        public int lib_EraseBlock(int BlockID, int BankID)
        {
            try
            {
                object result = mi_lib_EraseBlock.Invoke(ppLib, new object[] { BlockID, BankID });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        public int lib_Patch()
        {
            try
            {
                object result = mi_lib_Patch.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Parameterless, with the same -1 rule as the other integer wrappers.
        /// </summary>
        public int lib_PSoC3_Program_Debugger()
        {
            try
            {
                object result = mi_lib_PSoC3_Program_Debugger.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// The following delegate functions are to support event processing that gets tunneled through. 
        /// This is an unfortunate situation because the Visual Studio does not handle the tunneling of events
        /// within the same application.  It is ingrained to use the event and delegate paradigms to abstract
        /// the effect of the CLR with the Threads associated with the delegate calls.
        /////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _eventAppendTextToLog(string Actions, string Results, bool ShowTime)
        {
            // Each _event method forwards its arguments unchanged to one delegate and does nothing
            // when no handler is attached, because invoking a null delegate would throw
            // NullReferenceException.
            if (OnAppendTextToLog != null)
            {
                OnAppendTextToLog(Actions, Results, ShowTime);
            }
        }

        /// <summary>
        /// The rows array is handed on as the same reference, so handlers see whatever the sender
        /// later does to it.
        /// </summary>
        private void _eventAppendRangeToLog(string[][] rows)
        {
            if (OnAppendRangeToLog != null)
            {
                OnAppendRangeToLog(rows);
            }
        }
        
        /// <summary>
        /// Value and Max are forwarded in that order with no range check. A Value above Max, or a
        /// Max of zero, reaches the handlers as is.
        /// </summary>
        private void _eventUpdateProgressBar(int Value, int Max)
        {
            if (OnUpdateProgressBar != null)
            {
                OnUpdateProgressBar(Value, Max);
            }
        }

        /// <summary>
        /// The power code is passed through as an int; no mapping or validation happens here.
        /// </summary>
        private void _eventUpdatePowerStatus(int power)
        {
            if (OnUpdatePowerStatus != null)
            {
                OnUpdatePowerStatus(power);
            }
        }

        private void _eventUpdateChipName(string familyName, string deviceName)
        {
            if (OnUpdateChipName != null)
            {
                OnUpdateChipName(familyName, deviceName);
            }
        }

        /// <summary>
        /// Unlike the other forwarders, this one targets m_UpdatePSoC3ProgStatus rather than a
        /// public On event; code and parameters reach it unchanged.
        /// </summary>
        private void _eventIGenProg(int code, string parameters)
        {
            if (m_UpdatePSoC3ProgStatus != null)
            {
                m_UpdatePSoC3ProgStatus(code, parameters);
            }
        }
        #region "IClockLibrary"
        /// <summary>
        /// The mode integer is passed as is, with no range check here, so any validation is left to
        /// the library; failures are swallowed like in the other setters.
        /// </summary>
        public void lib_SetAutoReset(int mode)
        {
            try
            {
                mi_lib_SetAutoReset.Invoke(ppLib, new object[] { mode });
            }
            catch
            {
                return;
            }
        }
        #endregion
        #region "ILibrary_3_10"
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// This interface supplements the ILibrary_3_09 interface.
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        public void lib_SetPartialProgram(bool PartialProgram)
        {
            // Void setter with the same swallow-all handling; the bool is boxed and passed as the
            // only argument.
            try
            {
                mi_lib_SetPartialProgram.Invoke(ppLib, new object[] { PartialProgram });
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The same pattern as SetPartialProgram.
        /// </summary>
        public void lib_SetClearEEPROM(bool ClearEEPROM)
        {
            try
            {
                mi_lib_SetClearEEPROM.Invoke(ppLib, new object[] { ClearEEPROM });
            }
            catch
            {
                return;
            }
        }
        #endregion
        #region "ILibrary_3_11"

        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// This interface supplements ILibrary_3_10 by returning the actual PSoC device.  The original
        /// interface derived from the ISSP chips uses the Part Number associated with the PSoC device.  The
        /// new devices are returning Silicon ID to identify the device.  This interface supports both.
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        public int lib_GetSocketChip(out String familyName, out String deviceName, out int flashSize)
        {
            // For out parameters, Invoke writes the values the library assigns back into the args
            // array. A three-element array of nulls is therefore passed in and read back by
            // position after the call, and its length must equal the library method's parameter
            // count. On any failure, including a cast that fails after a successful call, the outs
            // become empty strings and 0 and the method returns -1. This satisfies the C# rule
            // that out parameters be assigned on every path.
            try
            {
                object[] args = new object[3];
                object result = mi_lib_GetSocketChip.Invoke(ppLib, args);
                familyName = (String)args[0];
                deviceName = (String)args[1];
                flashSize = (int)args[2];
                return (int)result;
            }
            catch
            {
                familyName = "";
                deviceName = "";
                flashSize = 0;
                return -1;
            }
        }
        #endregion
        #region "ILibrary_3_13"
        /////////////////////////////////////////////////////////////////////
        /// This interface supplements ILibrary_3_11 by supporting the Silicon ID.
        /////////////////////////////////////////////////////////////////////
        public int lib_GetSiliconId(out byte[] siliconID, out int revisionID)
        {
            // Uses the same write-back pattern with two slots. On failure siliconID is null rather
            // than an empty array, so callers must check for null before reading its length;
            // revisionID becomes 0.
            try
            {
                object[] args = new object[2];
                object result = mi_lib_GetSiliconId.Invoke(ppLib, args);
                siliconID = (byte[])args[0];
                revisionID = (int)args[1];
                return (int)result;
            }
            catch
            {
                siliconID = null;
                revisionID = 0;
                return -1;
            }
        }
        #endregion
        #region "ILibrary_3_27"
        /////////////////////////////////////////////////////////////////////
        /// This interface supplements ILibrary_3_13 by supporting the Chip Lock bit settings.
        /////////////////////////////////////////////////////////////////////
        public void lib_SetChipLock(bool ChipLock)
        {
            // Void setter; the ChipLock flag reaches the library unchanged, and failures are
            // swallowed.
            try
            {
                mi_lib_SetChipLock.Invoke(ppLib, new object[] { ChipLock });
            }
            catch
            {
                return;
            }
        }
        #endregion
        #region "ILibrary_3_28"
        /////////////////////////////////////////////////////////////////////
        /// This interface supplements ILibrary_3_27 by supporting the creator mode setting.
        /////////////////////////////////////////////////////////////////////
        public void lib_SetCreatorMode(bool isCreatorMode)
        {
            // Void setter with the same handling as SetChipLock.
            try
            {
                mi_lib_SetCreatorMode.Invoke(ppLib, new object[] { isCreatorMode });
            }
            catch
            {
                return;
            }
        }
        #endregion
        #region "ICom_3_11"
        /////////////////////////////////////////////////////////////////////
        /// This interface supplements ICom_3_10 by supporting the custom checksum interface.
        /////////////////////////////////////////////////////////////////////
        public List<uint[]> lib_GetCustomChecksumAddressRanges()
        {
            // The cast does not copy, so the caller receives the very list object the library
            // returned. A null result casts without error and is returned as null, exactly as
            // every invocation failure is, so null here does not by itself mean the call failed.
            try
            {
                object result = mi_lib_GetCustomChecksumAddressRanges.Invoke(ppLib, new object[] { });
                return (List<uint[]>)result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// On failure this returns true, the same value a successful call gives when reporting
        /// include ranges, so the two cannot be told apart from the return value.
        /// </summary>
        public bool lib_GetCustomChecksumIsIncludeRanges()
        {
            try
            {
                object result = mi_lib_GetCustomChecksumIsIncludeRanges.Invoke(ppLib, new object[] { });
                return (bool)result;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Unboxing needs exactly UInt32. Any failure returns 0, which is indistinguishable from a
        /// real zero mask.
        /// </summary>
        public uint lib_GetCustomChecksumMask()
        {
            try
            {
                object result = mi_lib_GetCustomChecksumMask.Invoke(ppLib, new object[] { });
                return (uint)result;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the same write-back pattern as GetSocketChip. Slot 0 is read as the list of
        /// per-range values and slot 1 as the totals array; both outs are null on failure and the
        /// method returns -1.
        /// </summary>
        public int lib_GetCustomChecksumResults(out List<uint[]> checksumRanges, out uint[] checksumTotal)
        {
            try
            {
                object[] args = new object[2];
                object result = mi_lib_GetCustomChecksumResults.Invoke(ppLib, args);
                checksumRanges = (List<uint[]>)args[0];
                checksumTotal = (uint[])args[1];
                return (int)result;
            }
            catch
            {
                checksumRanges = null;
                checksumTotal = null;
                return -1;
            }
        }

        /// <summary>
        /// The setters in this region return the library's int status, unlike the void setters
        /// above, but they still map every invocation failure to -1. The list is passed by
        /// reference, not copied.
        /// </summary>
        public int lib_SetCustomChecksumAddressRanges(List<uint[]> addressRanges)
        {
            try
            {
                object result = mi_lib_SetCustomChecksumAddressRanges.Invoke(ppLib, new Object[] { addressRanges });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The flag is boxed as the only argument, and the returned status is unboxed as Int32.
        /// </summary>
        public int lib_SetCustomChecksumIsIncludeRanges(bool isIncludeRanges)
        {
            try
            {
                object result = mi_lib_SetCustomChecksumIsIncludeRanges.Invoke(ppLib, new Object[] { isIncludeRanges });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The mask is passed as uint; if the library's parameter has a different type, Invoke
        /// throws and -1 results.
        /// </summary>
        public int lib_SetCustomChecksumMask(uint checksumMask)
        {
            try
            {
                object result = mi_lib_SetCustomChecksumMask.Invoke(ppLib, new Object[] { checksumMask });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Parameterless call; -1 covers both a library result of -1 and a failed invoke.
        /// </summary>
        public int lib_CustomChecksum()
        {
            try
            {
                object result = mi_lib_CustomChecksum.Invoke(ppLib, new object[] { });
                return (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// On failure port becomes an empty string. A successful call that leaves args[0] null
        /// yields a null port instead, since casting null to String succeeds.
        /// </summary>
        public int lib_GetOpenedPort(out String port)
        {
            try
            {
                object[] args = new object[1];
                object result = mi_lib_GetOpenedPort.Invoke(ppLib, args);
                port = (String)args[0];
                return (int)result;
            }
            catch
            {
                port = "";
                return -1;
            }
        }
        #endregion
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /// The following wrapper classes and EventInfo/EventLog methods support the linking of the event
        /// objects to the DLL instance.  This allows the passing of the event from the C# DLL to the outer
        /// Managed C++ application's event object.  The idea is to support the pushing of the event trigger
        /// to the application's event handler without the application having to make the call often to
        /// pull the event handler.
        //////////////////////////////////////////////////////////////////////////////////////////////////////
        public event DelegateOneStringParam OnConnect;

        /// <summary>
        /// Every event here is field-like: its backing delegate stays null until a handler is added
        /// with +=, and it becomes null again when the last handler is removed. The null checks in
        /// the _event forwarders depend on this.
        /// </summary>
        public event DelegateOneStringParam OnDisconnect;

        public event DelegateByteArrayParam OnUSB2IIC_DataReceived;

        /// <summary>
        /// Handlers receive the Actions and Results strings and the ShowTime flag exactly as
        /// _eventAppendTextToLog got them.
        /// </summary>
        public event SetLogDelegate OnAppendTextToLog;

        public event SetLogRangeDelegate OnAppendRangeToLog;

        /// <summary>
        /// Handlers receive Value then Max, in the order _eventUpdateProgressBar passes them.
        /// </summary>
        public event SetProgressBarDelegate OnUpdateProgressBar;

        public event SetPowerStatus OnUpdatePowerStatus;

        /// <summary>
        /// Handlers receive the family name first and the device name second, matching
        /// _eventUpdateChipName.
        /// </summary>
        public event SetDetectedChipName OnUpdateChipName;
    }

}
