/*
 * Looks up public methods by exact name on a type supplied at run time, through reflection, and
 * stores each result in its own mi_ field of the partial class so the handles can be reused
 * without searching again. A single private method does all the work. It walks a fixed list of
 * names in order, overwrites each field with whatever Type.GetMethod returns (a handle or null),
 * and folds every miss into one boolean. The lookup must run with the intended type before any
 * code reads these fields. A false result means at least one field now holds null.
 */
using System;
namespace PP_ComLib_Wrapper
{
    public partial class PP_ComLib_WrapperClass : IClockLibrary, IClockLibrary_3_23, IWrapper, IWrapper_3_23, IWrapper_3_10, ICom, ICom_3_28, ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10, ILibrary, ILibrary_3_28, ILibrary_3_27, ILibrary_3_13, ILibrary_3_11, ILibrary_3_10, IGui, IGui_3_10
    {
        /// <summary>
        /// Takes the type whose public methods are to be bound and returns true only when every
        /// listed name resolves. A null ppType throws a NullReferenceException at the first
        /// GetMethod call, before any field changes. A miss does not stop the method: it goes on
        /// looking up the remaining names, so one absent name still leaves every other field
        /// holding a usable handle.
        /// </summary>
        private bool GetMethodInfo_COM(Type ppType)
        {
            // Starts at true and can only be cleared. Every check below assigns false and none
            // assigns true, so the result is the logical AND of all lookups. Example: if only the
            // third name is absent, ret turns false at that check and stays false through the
            // final lookup, while the later fields still receive their handles.
            bool ret = true;

            // Type.GetMethod(string) matches the name exactly and case-sensitively against public
            // methods, static or instance, including public instance methods inherited from base
            // types. Private and internal methods are not found and yield null here. The field is
            // assigned unconditionally, so a handle cached by an earlier call with a different
            // type is replaced, by null if this type lacks the name.
            mi_Acquire = ppType.GetMethod("Acquire");
            // Each null test follows its own assignment. A lookup added without this test would
            // leave its field null on a miss while the method still returned true, so a caller
            // that trusts the boolean would not notice the gap.
            if (mi_Acquire == null)
            {
                // Only marks failure: the name that failed is not recorded anywhere. A caller that
                // needs to know which entry is absent must test the individual fields for null
                // after a false return.
                ret = false;
            }
            // Names that share a stem, such as Acquire, AcquireChip and AcquireChipWithDelay, are
            // independent lookups. GetMethod compares the whole string, so finding Acquire says
            // nothing about whether the longer names exist, and the reverse is also true.
            mi_AcquireChip = ppType.GetMethod("AcquireChip");
            if (mi_AcquireChip == null)
            {
                ret = false;
            }
            mi_AcquireChipWithDelay = ppType.GetMethod("AcquireChipWithDelay");
            if (mi_AcquireChipWithDelay == null)
            {
                ret = false;
            }
            mi_SetAcquireMode = ppType.GetMethod("SetAcquireMode");
            if (mi_SetAcquireMode == null)
            {
                ret = false;
            }
            mi_GetAcquireMode = ppType.GetMethod("GetAcquireMode");
            if (mi_GetAcquireMode == null)
            {
                ret = false;
            }
            // When the type declares two or more public overloads under one name,
            // GetMethod(string) throws AmbiguousMatchException instead of returning null. That
            // exception leaves this method at once. Fields assigned above keep their new values,
            // fields below keep whatever they held before, and no boolean is returned, so a caller
            // sees an exception rather than false.
            mi_GetPorts = ppType.GetMethod("GetPorts");
            if (mi_GetPorts == null)
            {
                ret = false;
            }
            mi_ReleaseChip = ppType.GetMethod("ReleaseChip");
            if (mi_ReleaseChip == null)
            {
                ret = false;
            }
            mi_OpenPort = ppType.GetMethod("OpenPort");
            if (mi_OpenPort == null)
            {
                ret = false;
            }
            mi_GetSiliconId = ppType.GetMethod("GetSiliconId");
            if (mi_GetSiliconId == null)
            {
                ret = false;
            }
            mi_ClosePort = ppType.GetMethod("ClosePort");
            if (mi_ClosePort == null)
            {
                ret = false;
            }
            mi_IsPortOpen = ppType.GetMethod("IsPortOpen");
            if (mi_IsPortOpen == null)
            {
                ret = false;
            }
            // The leading underscore is part of the string being searched. The name is passed as
            // written, with no trimming or normalization, so only a public method whose name
            // begins with that underscore matches.
            mi__StartSelfTerminator = ppType.GetMethod("_StartSelfTerminator");
            if (mi__StartSelfTerminator == null)
            {
                ret = false;
            }
            mi_GetProgrammerVersion = ppType.GetMethod("GetProgrammerVersion");
            if (mi_GetProgrammerVersion == null)
            {
                ret = false;
            }
            mi_SetPowerVoltage = ppType.GetMethod("SetPowerVoltage");
            if (mi_SetPowerVoltage == null)
            {
                ret = false;
            }
            mi_PowerOn = ppType.GetMethod("PowerOn");
            if (mi_PowerOn == null)
            {
                ret = false;
            }
            mi_PowerOff = ppType.GetMethod("PowerOff");
            if (mi_PowerOff == null)
            {
                ret = false;
            }
            mi_GetPower = ppType.GetMethod("GetPower");
            if (mi_GetPower == null)
            {
                ret = false;
            }
            mi_GetProgrammerCapabilities = ppType.GetMethod("GetProgrammerCapabilities");
            if (mi_GetProgrammerCapabilities == null)
            {
                ret = false;
            }
            // The ReadHex entries resolve each member separately. When no exception occurs, the
            // order of the lookups has no effect on the result, because no lookup reads another
            // field or the current value of ret.
            mi_ReadHexFile = ppType.GetMethod("ReadHexFile");
            if (mi_ReadHexFile == null)
            {
                ret = false;
            }
            mi_ReadHexData = ppType.GetMethod("ReadHexData");
            if (mi_ReadHexData == null)
            {
                ret = false;
            }
            mi_ReadHexProtection = ppType.GetMethod("ReadHexProtection");
            if (mi_ReadHexProtection == null)
            {
                ret = false;
            }
            mi_ReadHexChecksum = ppType.GetMethod("ReadHexChecksum");
            if (mi_ReadHexChecksum == null)
            {
                ret = false;
            }
            // Nothing here calls the resolved methods or checks their parameter lists or return
            // types. A method with the right name but a different signature still counts as found,
            // and the mismatch only shows up when the handle is later invoked through reflection
            // with arguments that do not fit.
            mi_Calibrate = ppType.GetMethod("Calibrate");
            if (mi_Calibrate == null)
            {
                ret = false;
            }
            mi_EraseAll = ppType.GetMethod("EraseAll");
            if (mi_EraseAll == null)
            {
                ret = false;
            }
            mi_ProtectAll = ppType.GetMethod("ProtectAll");
            if (mi_ProtectAll == null)
            {
                ret = false;
            }
            mi_Protect = ppType.GetMethod("Protect");
            if (mi_Protect == null)
            {
                ret = false;
            }
            mi_VerifyProtect = ppType.GetMethod("VerifyProtect");
            if (mi_VerifyProtect == null)
            {
                ret = false;
            }
            mi_GetFlashCharacteristics = ppType.GetMethod("GetFlashCharacteristics");
            if (mi_GetFlashCharacteristics == null)
            {
                ret = false;
            }
            // CheckSum and CheckSum1 are two distinct names, not overloads of one name. The digit
            // is part of the string, so each needs its own public method on the type. If the type
            // instead exposed both under the single name CheckSum, this lookup would throw as
            // described above rather than return either handle.
            mi_CheckSum = ppType.GetMethod("CheckSum");
            if (mi_CheckSum == null)
            {
                ret = false;
            }
            mi_CheckSum1 = ppType.GetMethod("CheckSum1");
            if (mi_CheckSum1 == null)
            {
                ret = false;
            }
            mi_SetBank = ppType.GetMethod("SetBank");
            if (mi_SetBank == null)
            {
                ret = false;
            }
            // Several names in this run come in a plain form and a numbered form, such as
            // EraseBlock and EraseBlock1 or ReadBlock and ReadBlock1. A type that offers only the
            // plain forms leaves the numbered fields null and makes the whole method return false,
            // even though the plain fields are set.
            mi_EraseBlock = ppType.GetMethod("EraseBlock");
            if (mi_EraseBlock == null)
            {
                ret = false;
            }
            mi_EraseBlock1 = ppType.GetMethod("EraseBlock1");
            if (mi_EraseBlock1 == null)
            {
                ret = false;
            }
            mi_ReadBlock = ppType.GetMethod("ReadBlock");
            if (mi_ReadBlock == null)
            {
                ret = false;
            }
            mi_ReadBlock1 = ppType.GetMethod("ReadBlock1");
            if (mi_ReadBlock1 == null)
            {
                ret = false;
            }
            mi_WriteBlock = ppType.GetMethod("WriteBlock");
            if (mi_WriteBlock == null)
            {
                ret = false;
            }
            mi_WriteBlock1 = ppType.GetMethod("WriteBlock1");
            if (mi_WriteBlock1 == null)
            {
                ret = false;
            }
            mi_WriteBlockFromHex = ppType.GetMethod("WriteBlockFromHex");
            if (mi_WriteBlockFromHex == null)
            {
                ret = false;
            }
            mi_WriteBlockFromHex1 = ppType.GetMethod("WriteBlockFromHex1");
            if (mi_WriteBlockFromHex1 == null)
            {
                ret = false;
            }
            mi_TableRead = ppType.GetMethod("TableRead");
            if (mi_TableRead == null)
            {
                ret = false;
            }
            mi_VerifyBlock = ppType.GetMethod("VerifyBlock");
            if (mi_VerifyBlock == null)
            {
                ret = false;
            }
            mi_VerifyBlock1 = ppType.GetMethod("VerifyBlock1");
            if (mi_VerifyBlock1 == null)
            {
                ret = false;
            }
            mi_VerifyBlockFromHex = ppType.GetMethod("VerifyBlockFromHex");
            if (mi_VerifyBlockFromHex == null)
            {
                ret = false;
            }
            // Only methods are searched. A public property or field named Version on the type is
            // not a method to GetMethod(string), because a property's accessor carries its own
            // generated name, so such a member would still leave this field null and clear ret.
            mi_Version = ppType.GetMethod("Version");
            if (mi_Version == null)
            {
                ret = false;
            }
            mi_ReadIO = ppType.GetMethod("ReadIO");
            if (mi_ReadIO == null)
            {
                ret = false;
            }
            mi_WriteIO = ppType.GetMethod("WriteIO");
            if (mi_WriteIO == null)
            {
                ret = false;
            }
            mi_ReadRAM = ppType.GetMethod("ReadRAM");
            if (mi_ReadRAM == null)
            {
                ret = false;
            }
            mi_WriteRAM = ppType.GetMethod("WriteRAM");
            if (mi_WriteRAM == null)
            {
                ret = false;
            }
            // In every pair in this method, the string passed to GetMethod is the field name with
            // its mi_ prefix removed. That correspondence is the only thing tying a field to the
            // method it holds, and the compiler does not check it, so keep the two in step when
            // adding or renaming an entry.
            mi_TestClock = ppType.GetMethod("TestClock");
            if (mi_TestClock == null)
            {
                ret = false;
            }
            mi_UpdateProgrammer = ppType.GetMethod("UpdateProgrammer");
            if (mi_UpdateProgrammer == null)
            {
                ret = false;
            }
            mi_UpdateProgrammer1 = ppType.GetMethod("UpdateProgrammer1");
            if (mi_UpdateProgrammer1 == null)
            {
                ret = false;
            }
            mi_GetFamilyList = ppType.GetMethod("GetFamilyList");
            if (mi_GetFamilyList == null)
            {
                ret = false;
            }
            mi_GetDeviceList = ppType.GetMethod("GetDeviceList");
            if (mi_GetDeviceList == null)
            {
                ret = false;
            }
            mi_ReadProtection = ppType.GetMethod("ReadProtection");
            if (mi_ReadProtection == null)
            {
                ret = false;
            }
            // Reflection reports an absent name only through a null return, not an exception. That
            // is why each lookup is paired with a null test instead of being wrapped in exception
            // handling; only the ambiguous-overload case throws.
            mi_RunFile = ppType.GetMethod("RunFile");
            if (mi_RunFile == null)
            {
                ret = false;
            }
            mi_RunConsole = ppType.GetMethod("RunConsole");
            if (mi_RunConsole == null)
            {
                ret = false;
            }
            mi_GetDeviceMatchedList = ppType.GetMethod("GetDeviceMatchedList");
            if (mi_GetDeviceMatchedList == null)
            {
                ret = false;
            }
            mi_GetDeviceInfo = ppType.GetMethod("GetDeviceInfo");
            if (mi_GetDeviceInfo == null)
            {
                ret = false;
            }
            mi_WriteHexFile = ppType.GetMethod("WriteHexFile");
            if (mi_WriteHexFile == null)
            {
                ret = false;
            }
            mi_WriteHexData = ppType.GetMethod("WriteHexData");
            if (mi_WriteHexData == null)
            {
                ret = false;
            }
            mi_WriteHexProtection = ppType.GetMethod("WriteHexProtection");
            if (mi_WriteHexProtection == null)
            {
                ret = false;
            }
            // Each GetMethod call searches the type's members again, so the cost of this method
            // grows with the length of the list. Running it once per type and keeping the fields
            // avoids repeating that search on every use.
            mi_SetChipType = ppType.GetMethod("SetChipType");
            if (mi_SetChipType == null)
            {
                ret = false;
            }
            mi_GetFamilyInfo = ppType.GetMethod("GetFamilyInfo");
            if (mi_GetFamilyInfo == null)
            {
                ret = false;
            }
            mi_GetDeviceInfo1 = ppType.GetMethod("GetDeviceInfo1");
            if (mi_GetDeviceInfo1 == null)
            {
                ret = false;
            }
            mi_GetPowerVoltage = ppType.GetMethod("GetPowerVoltage");
            if (mi_GetPowerVoltage == null)
            {
                ret = false;
            }
            // GetPower1 here and GetPower2 further down are separate from GetPower near the top.
            // Entries with a shared stem are not always adjacent in this list, so when adding,
            // removing or renaming a variant, search the whole method for the stem.
            mi_GetPower1 = ppType.GetMethod("GetPower1");
            if (mi_GetPower1 == null)
            {
                ret = false;
            }
            mi_SetProtocol = ppType.GetMethod("SetProtocol");
            if (mi_SetProtocol == null)
            {
                ret = false;
            }
            mi_SetProtocolConnector = ppType.GetMethod("SetProtocolConnector");
            if (mi_SetProtocolConnector == null)
            {
                ret = false;
            }
            mi_SetProtocolClock = ppType.GetMethod("SetProtocolClock");
            if (mi_SetProtocolClock == null)
            {
                ret = false;
            }
            mi_GetProgrammerCapsByName = ppType.GetMethod("GetProgrammerCapsByName");
            if (mi_GetProgrammerCapsByName == null)
            {
                ret = false;
            }
            mi_ProgrammerLedState = ppType.GetMethod("ProgrammerLedState");
            if (mi_ProgrammerLedState == null)
            {
                ret = false;
            }
            mi_JTAG_EnumerateDevices = ppType.GetMethod("JTAG_EnumerateDevices");
            if (mi_JTAG_EnumerateDevices == null)
            {
                ret = false;
            }
            mi_SetAutoReset = ppType.GetMethod("SetAutoReset");
            if (mi_SetAutoReset == null)
            {
                ret = false;
            }
            // Example: for a type that has every listed name except GetPower2, ret is still true
            // after the SetAutoReset check, becomes false here, and stays false through the
            // GetOpenedPort check. mi_GetPower2 ends up null and every other field holds a handle.
            mi_GetPower2 = ppType.GetMethod("GetPower2");
            if (mi_GetPower2 == null)
            {
                ret = false;
            }
            // CheckSum_, CheckSum1_ and ReadHexChecksum_ differ from CheckSum, CheckSum1 and
            // ReadHexChecksum only by a trailing underscore. Because the full string is compared,
            // each pair resolves to two different methods, and a type that has only one member of
            // a pair fails the overall check.
            mi_CheckSum_ = ppType.GetMethod("CheckSum_");
            if (mi_CheckSum_ == null)
            {
                ret = false;
            }
            mi_CheckSum1_ = ppType.GetMethod("CheckSum1_");
            if (mi_CheckSum1_ == null)
            {
                ret = false;
            }
            mi_ReadHexChecksum_ = ppType.GetMethod("ReadHexChecksum_");
            if (mi_ReadHexChecksum_ == null)
            {
                ret = false;
            }
            mi_GetProgrammerRevID = ppType.GetMethod("GetProgrammerRevID");
            if (mi_GetProgrammerRevID == null)
            {
                ret = false;
            }
            mi_JTAG_SetChainConfig = ppType.GetMethod("JTAG_SetChainConfig");
            if (mi_JTAG_SetChainConfig == null)
            {
                ret = false;
            }
            // The PSoC3_ entries starting here are searched exactly like the unprefixed names
            // above. The prefix is part of the literal string, and no lookup falls back to the
            // unprefixed method when the prefixed one is absent, or the other way round.
            mi_PSoC3_SetJtagChainConfig = ppType.GetMethod("PSoC3_SetJtagChainConfig");
            if (mi_PSoC3_SetJtagChainConfig == null)
            {
                ret = false;
            }
            mi_PSoC3_SetProtocolClock = ppType.GetMethod("PSoC3_SetProtocolClock");
            if (mi_PSoC3_SetProtocolClock == null)
            {
                ret = false;
            }
            mi_PSoC3_GetSonosArrays = ppType.GetMethod("PSoC3_GetSonosArrays");
            if (mi_PSoC3_GetSonosArrays == null)
            {
                ret = false;
            }
            mi_PSoC3_GetFlashArrayInfo = ppType.GetMethod("PSoC3_GetFlashArrayInfo");
            if (mi_PSoC3_GetFlashArrayInfo == null)
            {
                ret = false;
            }
            mi_PSoC3_WriteIO = ppType.GetMethod("PSoC3_WriteIO");
            if (mi_PSoC3_WriteIO == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadIO = ppType.GetMethod("PSoC3_ReadIO");
            if (mi_PSoC3_ReadIO == null)
            {
                ret = false;
            }
            mi_PSoC3_PollIO = ppType.GetMethod("PSoC3_PollIO");
            if (mi_PSoC3_PollIO == null)
            {
                ret = false;
            }
            // PSoC3_PollIO1 is a separate name from PSoC3_PollIO just above it. The same
            // plain-and-numbered split appears again in the DAP_ entries, and each half is checked
            // on its own.
            mi_PSoC3_PollIO1 = ppType.GetMethod("PSoC3_PollIO1");
            if (mi_PSoC3_PollIO1 == null)
            {
                ret = false;
            }
            mi_PSoC3_EraseAll = ppType.GetMethod("PSoC3_EraseAll");
            if (mi_PSoC3_EraseAll == null)
            {
                ret = false;
            }
            mi_PSoC3_WriteNvlArray = ppType.GetMethod("PSoC3_WriteNvlArray");
            if (mi_PSoC3_WriteNvlArray == null)
            {
                ret = false;
            }
            mi_PSoC3_GetJtagID = ppType.GetMethod("PSoC3_GetJtagID");
            if (mi_PSoC3_GetJtagID == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexImageSizes = ppType.GetMethod("PSoC3_ReadHexImageSizes");
            if (mi_PSoC3_ReadHexImageSizes == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexJtagID = ppType.GetMethod("PSoC3_ReadHexJtagID");
            if (mi_PSoC3_ReadHexJtagID == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexNvlCustom = ppType.GetMethod("PSoC3_ReadHexNvlCustom");
            if (mi_PSoC3_ReadHexNvlCustom == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexNvlWo = ppType.GetMethod("PSoC3_ReadHexNvlWo");
            if (mi_PSoC3_ReadHexNvlWo == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexEEPROM = ppType.GetMethod("PSoC3_ReadHexEEPROM");
            if (mi_PSoC3_ReadHexEEPROM == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexConfig = ppType.GetMethod("PSoC3_ReadHexConfig");
            if (mi_PSoC3_ReadHexConfig == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadNvlArray = ppType.GetMethod("PSoC3_ReadNvlArray");
            if (mi_PSoC3_ReadNvlArray == null)
            {
                ret = false;
            }
            // Each PSoC3_ read and protection entry from here on has its own field. A null in any
            // one of them clears ret even when the unprefixed counterparts near the top, such as
            // ReadProtection or VerifyProtect, resolved.
            mi_PSoC3_GetEccStatus = ppType.GetMethod("PSoC3_GetEccStatus");
            if (mi_PSoC3_GetEccStatus == null)
            {
                ret = false;
            }
            mi_PSoC3_ProgramRow = ppType.GetMethod("PSoC3_ProgramRow");
            if (mi_PSoC3_ProgramRow == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadRow = ppType.GetMethod("PSoC3_ReadRow");
            if (mi_PSoC3_ReadRow == null)
            {
                ret = false;
            }
            mi_PSoC3_ProtectArray = ppType.GetMethod("PSoC3_ProtectArray");
            if (mi_PSoC3_ProtectArray == null)
            {
                ret = false;
            }
            mi_PSoC3_ProtectAll = ppType.GetMethod("PSoC3_ProtectAll");
            if (mi_PSoC3_ProtectAll == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadProtection = ppType.GetMethod("PSoC3_ReadProtection");
            if (mi_PSoC3_ReadProtection == null)
            {
                ret = false;
            }
            mi_PSoC3_VerifyProtect = ppType.GetMethod("PSoC3_VerifyProtect");
            if (mi_PSoC3_VerifyProtect == null)
            {
                ret = false;
            }
            mi_PSoC3_CheckSum = ppType.GetMethod("PSoC3_CheckSum");
            if (mi_PSoC3_CheckSum == null)
            {
                ret = false;
            }
            mi_PSoC3_ProgramRowFromHex = ppType.GetMethod("PSoC3_ProgramRowFromHex");
            if (mi_PSoC3_ProgramRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC3_VerifyRowFromHex = ppType.GetMethod("PSoC3_VerifyRowFromHex");
            if (mi_PSoC3_VerifyRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC3_WriteRow = ppType.GetMethod("PSoC3_WriteRow");
            if (mi_PSoC3_WriteRow == null)
            {
                ret = false;
            }
            // PSoC3_AcquireChip and PSoC3_ReleaseChip are cached in their own fields, separate
            // from mi_AcquireChip and mi_ReleaseChip near the top. Each set succeeds or fails
            // independently and never shares a handle with the other.
            mi_PSoC3_AcquireChip = ppType.GetMethod("PSoC3_AcquireChip");
            if (mi_PSoC3_AcquireChip == null)
            {
                ret = false;
            }
            mi_PSoC3_ReleaseChip = ppType.GetMethod("PSoC3_ReleaseChip");
            if (mi_PSoC3_ReleaseChip == null)
            {
                ret = false;
            }
            mi_PSoC3_DebugPortConfig = ppType.GetMethod("PSoC3_DebugPortConfig");
            if (mi_PSoC3_DebugPortConfig == null)
            {
                ret = false;
            }
            mi_PSoC3_ProgramRowFast = ppType.GetMethod("PSoC3_ProgramRowFast");
            if (mi_PSoC3_ProgramRowFast == null)
            {
                ret = false;
            }
            mi_PSoC3_Acquire = ppType.GetMethod("PSoC3_Acquire");
            if (mi_PSoC3_Acquire == null)
            {
                ret = false;
            }
            mi_PSoC3_ReadHexExtra = ppType.GetMethod("PSoC3_ReadHexExtra");
            if (mi_PSoC3_ReadHexExtra == null)
            {
                ret = false;
            }
            mi_PSoC3_InitChip = ppType.GetMethod("PSoC3_InitChip");
            if (mi_PSoC3_InitChip == null)
            {
                ret = false;
            }
            mi_PSoC3_EraseRow = ppType.GetMethod("PSoC3_EraseRow");
            if (mi_PSoC3_EraseRow == null)
            {
                ret = false;
            }
            // PSoC3_CheckSum_ is distinct from PSoC3_CheckSum above because of its trailing
            // underscore, the same pattern as the unprefixed CheckSum_ entries. Each needs its own
            // exactly named public method.
            mi_PSoC3_CheckSum_ = ppType.GetMethod("PSoC3_CheckSum_");
            if (mi_PSoC3_CheckSum_ == null)
            {
                ret = false;
            }
            mi_PSoC3_GetEepromArrayInfo = ppType.GetMethod("PSoC3_GetEepromArrayInfo");
            if (mi_PSoC3_GetEepromArrayInfo == null)
            {
                ret = false;
            }
            mi_PSoC3_EraseSector = ppType.GetMethod("PSoC3_EraseSector");
            if (mi_PSoC3_EraseSector == null)
            {
                ret = false;
            }
            // The I2C_, USB2IIC_ and SPI_ names from here through SPI_GetSupportedFreq are
            // required like all the rest. The method has no notion of an optional entry, so a type
            // that lacks only these still produces false.
            mi_I2C_DataTransfer = ppType.GetMethod("I2C_DataTransfer");
            if (mi_I2C_DataTransfer == null)
            {
                ret = false;
            }
            mi_I2C_SetSpeed = ppType.GetMethod("I2C_SetSpeed");
            if (mi_I2C_SetSpeed == null)
            {
                ret = false;
            }
            mi_I2C_GetSpeed = ppType.GetMethod("I2C_GetSpeed");
            if (mi_I2C_GetSpeed == null)
            {
                ret = false;
            }
            mi_I2C_GetDeviceList = ppType.GetMethod("I2C_GetDeviceList");
            if (mi_I2C_GetDeviceList == null)
            {
                ret = false;
            }
            mi_I2C_ResetBus = ppType.GetMethod("I2C_ResetBus");
            if (mi_I2C_ResetBus == null)
            {
                ret = false;
            }
            mi_I2C_SendData = ppType.GetMethod("I2C_SendData");
            if (mi_I2C_SendData == null)
            {
                ret = false;
            }
            mi_I2C_ReadData = ppType.GetMethod("I2C_ReadData");
            if (mi_I2C_ReadData == null)
            {
                ret = false;
            }
            mi_I2C_SetTimeout = ppType.GetMethod("I2C_SetTimeout");
            if (mi_I2C_SetTimeout == null)
            {
                ret = false;
            }
            mi_I2C_GetTimeout = ppType.GetMethod("I2C_GetTimeout");
            if (mi_I2C_GetTimeout == null)
            {
                ret = false;
            }
            mi_I2C_ReadDataFromReg = ppType.GetMethod("I2C_ReadDataFromReg");
            if (mi_I2C_ReadDataFromReg == null)
            {
                ret = false;
            }
            // USB2IIC_AsyncMode and USB2IIC_AsyncMode1 below again form a plain-and-numbered pair.
            // Both strings are matched whole, so neither lookup can satisfy the other.
            mi_USB2IIC_DataTransfer = ppType.GetMethod("USB2IIC_DataTransfer");
            if (mi_USB2IIC_DataTransfer == null)
            {
                ret = false;
            }
            mi_USB2IIC_SendData = ppType.GetMethod("USB2IIC_SendData");
            if (mi_USB2IIC_SendData == null)
            {
                ret = false;
            }
            mi_USB2IIC_AsyncMode = ppType.GetMethod("USB2IIC_AsyncMode");
            if (mi_USB2IIC_AsyncMode == null)
            {
                ret = false;
            }
            mi_USB2IIC_AsyncMode1 = ppType.GetMethod("USB2IIC_AsyncMode1");
            if (mi_USB2IIC_AsyncMode1 == null)
            {
                ret = false;
            }
            mi_SPI_ConfigureBus = ppType.GetMethod("SPI_ConfigureBus");
            if (mi_SPI_ConfigureBus == null)
            {
                ret = false;
            }
            mi_SPI_DataTransfer = ppType.GetMethod("SPI_DataTransfer");
            if (mi_SPI_DataTransfer == null)
            {
                ret = false;
            }
            mi_SPI_GetSupportedFreq = ppType.GetMethod("SPI_GetSupportedFreq");
            if (mi_SPI_GetSupportedFreq == null)
            {
                ret = false;
            }
            // jtagio, jtagior, jtagiow and the swd entries below are lowercase strings, and the
            // match is case-sensitive. A public method spelled with different capitalization on
            // the type would not be found, and its field would be null.
            mi_jtagio = ppType.GetMethod("jtagio");
            if (mi_jtagio == null)
            {
                ret = false;
            }
            mi_jtagior = ppType.GetMethod("jtagior");
            if (mi_jtagior == null)
            {
                ret = false;
            }
            mi_jtagiow = ppType.GetMethod("jtagiow");
            if (mi_jtagiow == null)
            {
                ret = false;
            }
            mi_swdior = ppType.GetMethod("swdior");
            if (mi_swdior == null)
            {
                ret = false;
            }
            mi_swdiow = ppType.GetMethod("swdiow");
            if (mi_swdiow == null)
            {
                ret = false;
            }
            // The _raw suffix makes swdior_raw and swdiow_raw separate from swdior and swdiow. The
            // underscore inside the name is matched literally like every other character.
            mi_swdior_raw = ppType.GetMethod("swdior_raw");
            if (mi_swdior_raw == null)
            {
                ret = false;
            }
            mi_swdiow_raw = ppType.GetMethod("swdiow_raw");
            if (mi_swdiow_raw == null)
            {
                ret = false;
            }
            mi_SetMp3Handle = ppType.GetMethod("SetMp3Handle");
            if (mi_SetMp3Handle == null)
            {
                ret = false;
            }
            mi_SetMp3OwnerPID = ppType.GetMethod("SetMp3OwnerPID");
            if (mi_SetMp3OwnerPID == null)
            {
                ret = false;
            }
            // The DAP_ entries repeat several operation names from the PSoC3_ entries, namely
            // Acquire, AcquireChip, InitChip, WriteIO, ReadIO, PollIO, PollIO1, ReleaseChip and
            // GetJtagID, under a different prefix. Each is a separate string and field, so
            // changing one family's lookup does not affect the other.
            mi_DAP_Acquire = ppType.GetMethod("DAP_Acquire");
            if (mi_DAP_Acquire == null)
            {
                ret = false;
            }
            mi_DAP_AcquireChip = ppType.GetMethod("DAP_AcquireChip");
            if (mi_DAP_AcquireChip == null)
            {
                ret = false;
            }
            mi_DAP_InitChip = ppType.GetMethod("DAP_InitChip");
            if (mi_DAP_InitChip == null)
            {
                ret = false;
            }
            mi_DAP_WriteIO = ppType.GetMethod("DAP_WriteIO");
            if (mi_DAP_WriteIO == null)
            {
                ret = false;
            }
            mi_DAP_ReadIO = ppType.GetMethod("DAP_ReadIO");
            if (mi_DAP_ReadIO == null)
            {
                ret = false;
            }
            mi_DAP_PollIO = ppType.GetMethod("DAP_PollIO");
            if (mi_DAP_PollIO == null)
            {
                ret = false;
            }
            mi_DAP_PollIO1 = ppType.GetMethod("DAP_PollIO1");
            if (mi_DAP_PollIO1 == null)
            {
                ret = false;
            }
            mi_DAP_ReleaseChip = ppType.GetMethod("DAP_ReleaseChip");
            if (mi_DAP_ReleaseChip == null)
            {
                ret = false;
            }
            mi_DAP_GetJtagID = ppType.GetMethod("DAP_GetJtagID");
            if (mi_DAP_GetJtagID == null)
            {
                ret = false;
            }
            // DAP_AcquireChip1 and DAP_AcquireChip2 join DAP_AcquireChip as three independent
            // names. A type that exposed them as overloads of DAP_AcquireChip would make that
            // earlier lookup throw, and these two fields would never be reached.
            mi_DAP_AcquireChip1 = ppType.GetMethod("DAP_AcquireChip1");
            if (mi_DAP_AcquireChip1 == null)
            {
                ret = false;
            }
            mi_DAP_AcquireChip2 = ppType.GetMethod("DAP_AcquireChip2");
            if (mi_DAP_AcquireChip2 == null)
            {
                ret = false;
            }
            // The HEX_ entries parallel the PSoC3_ReadHex and unprefixed ReadHex names with
            // strings of their own: HEX_ReadConfig beside PSoC3_ReadHexConfig, HEX_ReadFile beside
            // ReadHexFile, and so on. All of them must resolve, so the presence of one family does
            // not make up for a gap in another.
            mi_HEX_ReadConfig = ppType.GetMethod("HEX_ReadConfig");
            if (mi_HEX_ReadConfig == null)
            {
                ret = false;
            }
            mi_HEX_ReadExtra = ppType.GetMethod("HEX_ReadExtra");
            if (mi_HEX_ReadExtra == null)
            {
                ret = false;
            }
            mi_HEX_ReadEEPROM = ppType.GetMethod("HEX_ReadEEPROM");
            if (mi_HEX_ReadEEPROM == null)
            {
                ret = false;
            }
            mi_HEX_ReadImageSizes = ppType.GetMethod("HEX_ReadImageSizes");
            if (mi_HEX_ReadImageSizes == null)
            {
                ret = false;
            }
            mi_HEX_ReadJtagID = ppType.GetMethod("HEX_ReadJtagID");
            if (mi_HEX_ReadJtagID == null)
            {
                ret = false;
            }
            mi_HEX_ReadNvlCustom = ppType.GetMethod("HEX_ReadNvlCustom");
            if (mi_HEX_ReadNvlCustom == null)
            {
                ret = false;
            }
            mi_HEX_ReadNvlWo = ppType.GetMethod("HEX_ReadNvlWo");
            if (mi_HEX_ReadNvlWo == null)
            {
                ret = false;
            }
            mi_HEX_ReadFile = ppType.GetMethod("HEX_ReadFile");
            if (mi_HEX_ReadFile == null)
            {
                ret = false;
            }
            mi_HEX_ReadData = ppType.GetMethod("HEX_ReadData");
            if (mi_HEX_ReadData == null)
            {
                ret = false;
            }
            mi_HEX_ReadChecksum = ppType.GetMethod("HEX_ReadChecksum");
            if (mi_HEX_ReadChecksum == null)
            {
                ret = false;
            }
            mi_HEX_ReadProtection = ppType.GetMethod("HEX_ReadProtection");
            if (mi_HEX_ReadProtection == null)
            {
                ret = false;
            }
            mi_HEX_WriteData = ppType.GetMethod("HEX_WriteData");
            if (mi_HEX_WriteData == null)
            {
                ret = false;
            }
            mi_HEX_WriteProtection = ppType.GetMethod("HEX_WriteProtection");
            if (mi_HEX_WriteProtection == null)
            {
                ret = false;
            }
            mi_HEX_WriteFile = ppType.GetMethod("HEX_WriteFile");
            if (mi_HEX_WriteFile == null)
            {
                ret = false;
            }
            mi_HEX_FileVersion = ppType.GetMethod("HEX_FileVersion");
            if (mi_HEX_FileVersion == null)
            {
                ret = false;
            }
            mi_HEX_ReadBlock = ppType.GetMethod("HEX_ReadBlock");
            if (mi_HEX_ReadBlock == null)
            {
                ret = false;
            }
            mi_HEX_WriteBlock = ppType.GetMethod("HEX_WriteBlock");
            if (mi_HEX_WriteBlock == null)
            {
                ret = false;
            }
            mi_HEX_ReadChipProtection = ppType.GetMethod("HEX_ReadChipProtection");
            if (mi_HEX_ReadChipProtection == null)
            {
                ret = false;
            }
            // The PSoC4_ entries begin here. GetRowsPerArrayInFlash sits among them without the
            // prefix, so a search for the prefix alone will skip that entry when moving or
            // removing these lines.
            mi_PSoC4_WriteRow = ppType.GetMethod("PSoC4_WriteRow");
            if (mi_PSoC4_WriteRow == null)
            {
                ret = false;
            }
            mi_PSoC4_ProgramRow = ppType.GetMethod("PSoC4_ProgramRow");
            if (mi_PSoC4_ProgramRow == null)
            {
                ret = false;
            }
            mi_PSoC4_EraseAll = ppType.GetMethod("PSoC4_EraseAll");
            if (mi_PSoC4_EraseAll == null)
            {
                ret = false;
            }
            mi_PSoC4_CheckSum = ppType.GetMethod("PSoC4_CheckSum");
            if (mi_PSoC4_CheckSum == null)
            {
                ret = false;
            }
            mi_PSoC4_WriteProtection = ppType.GetMethod("PSoC4_WriteProtection");
            if (mi_PSoC4_WriteProtection == null)
            {
                ret = false;
            }
            mi_PSoC4_ReadRow = ppType.GetMethod("PSoC4_ReadRow");
            if (mi_PSoC4_ReadRow == null)
            {
                ret = false;
            }
            mi_PSoC4_ReadProtection = ppType.GetMethod("PSoC4_ReadProtection");
            if (mi_PSoC4_ReadProtection == null)
            {
                ret = false;
            }
            mi_PSoC4_ProtectAll = ppType.GetMethod("PSoC4_ProtectAll");
            if (mi_PSoC4_ProtectAll == null)
            {
                ret = false;
            }
            mi_PSoC4_VerifyProtect = ppType.GetMethod("PSoC4_VerifyProtect");
            if (mi_PSoC4_VerifyProtect == null)
            {
                ret = false;
            }
            mi_PSoC4_GetFlashInfo = ppType.GetMethod("PSoC4_GetFlashInfo");
            if (mi_PSoC4_GetFlashInfo == null)
            {
                ret = false;
            }
            mi_GetRowsPerArrayInFlash = ppType.GetMethod("GetRowsPerArrayInFlash");
            if (mi_GetRowsPerArrayInFlash == null)
            {
                ret = false;
            }
            mi_PSoC4_ProgramRowFromHex = ppType.GetMethod("PSoC4_ProgramRowFromHex");
            if (mi_PSoC4_ProgramRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC4_VerifyRowFromHex = ppType.GetMethod("PSoC4_VerifyRowFromHex");
            if (mi_PSoC4_VerifyRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC4_WriteNvl = ppType.GetMethod("PSoC4_WriteNvl");
            if (mi_PSoC4_WriteNvl == null)
            {
                ret = false;
            }
            mi_PSoC4_ReadNvl = ppType.GetMethod("PSoC4_ReadNvl");
            if (mi_PSoC4_ReadNvl == null)
            {
                ret = false;
            }
            mi_PSoC4_GetSiliconID = ppType.GetMethod("PSoC4_GetSiliconID");
            if (mi_PSoC4_GetSiliconID == null)
            {
                ret = false;
            }
            // HEX_WriteChipProtection stands apart from HEX_ReadChipProtection and the other HEX_
            // entries, as does HEX_WriteEEPROM further down. Position in the list does not affect
            // the result, only the exact string does, so entries can sit anywhere.
            mi_HEX_WriteChipProtection = ppType.GetMethod("HEX_WriteChipProtection");
            if (mi_HEX_WriteChipProtection == null)
            {
                ret = false;
            }
            mi_ToggleReset = ppType.GetMethod("ToggleReset");
            if (mi_ToggleReset == null)
            {
                ret = false;
            }
            mi_SWD_LineReset = ppType.GetMethod("SWD_LineReset");
            if (mi_SWD_LineReset == null)
            {
                ret = false;
            }
            mi_SWD_SendPacket = ppType.GetMethod("SWD_SendPacket");
            if (mi_SWD_SendPacket == null)
            {
                ret = false;
            }
            mi_SWV_Setup = ppType.GetMethod("SWV_Setup");
            if (mi_SWV_Setup == null)
            {
                ret = false;
            }
            mi_SWV_ReadData = ppType.GetMethod("SWV_ReadData");
            if (mi_SWV_ReadData == null)
            {
                ret = false;
            }
            mi_HEX_WriteEEPROM = ppType.GetMethod("HEX_WriteEEPROM");
            if (mi_HEX_WriteEEPROM == null)
            {
                ret = false;
            }
            mi_JTAG_SetIR = ppType.GetMethod("JTAG_SetIR");
            if (mi_JTAG_SetIR == null)
            {
                ret = false;
            }
            mi_JTAG_ShiftDR = ppType.GetMethod("JTAG_ShiftDR");
            if (mi_JTAG_ShiftDR == null)
            {
                ret = false;
            }
            // DAP_WriteRaw and DAP_ReadRaw sit between the JTAG_ entries rather than with the
            // other DAP_ names. They are checked the same way, and each clears ret on its own if
            // absent.
            mi_DAP_WriteRaw = ppType.GetMethod("DAP_WriteRaw");
            if (mi_DAP_WriteRaw == null)
            {
                ret = false;
            }
            mi_DAP_ReadRaw = ppType.GetMethod("DAP_ReadRaw");
            if (mi_DAP_ReadRaw == null)
            {
                ret = false;
            }
            mi_JTAG_ShiftIR = ppType.GetMethod("JTAG_ShiftIR");
            if (mi_JTAG_ShiftIR == null)
            {
                ret = false;
            }
            mi_GetDeviceListBySiliconID = ppType.GetMethod("GetDeviceListBySiliconID");
            if (mi_GetDeviceListBySiliconID == null)
            {
                ret = false;
            }
            mi_HEX_CompatibleWithSupersetPart = ppType.GetMethod("HEX_CompatibleWithSupersetPart");
            if (mi_HEX_CompatibleWithSupersetPart == null)
            {
                ret = false;
            }
            // FL_Init, FL_ProgramSector, FL_ProgramPage and FL_UnInit are only looked up here.
            // This method neither enforces nor records any calling order among them; it only
            // confirms that each name exists.
            mi_FL_Init = ppType.GetMethod("FL_Init");
            if (mi_FL_Init == null)
            {
                ret = false;
            }
            mi_FL_ProgramSector = ppType.GetMethod("FL_ProgramSector");
            if (mi_FL_ProgramSector == null)
            {
                ret = false;
            }
            mi_FL_ProgramPage = ppType.GetMethod("FL_ProgramPage");
            if (mi_FL_ProgramPage == null)
            {
                ret = false;
            }
            mi_FL_UnInit = ppType.GetMethod("FL_UnInit");
            if (mi_FL_UnInit == null)
            {
                ret = false;
            }
            // FM0_FL_ProgramRowFromHex is a different name from FM0_ProgramRowFromHex further
            // down. Likewise, FM0_VerifyRowFromHexOneRead is distinct from FM0_VerifyRowFromHex.
            // Each pair needs two separate public methods on the type.
            mi_FM0_FL_ProgramRowFromHex = ppType.GetMethod("FM0_FL_ProgramRowFromHex");
            if (mi_FM0_FL_ProgramRowFromHex == null)
            {
                ret = false;
            }
            mi_FM0_VerifyRowFromHexOneRead = ppType.GetMethod("FM0_VerifyRowFromHexOneRead");
            if (mi_FM0_VerifyRowFromHexOneRead == null)
            {
                ret = false;
            }
            mi_FM0_ProgramRow = ppType.GetMethod("FM0_ProgramRow");
            if (mi_FM0_ProgramRow == null)
            {
                ret = false;
            }
            mi_FM0_EraseAll = ppType.GetMethod("FM0_EraseAll");
            if (mi_FM0_EraseAll == null)
            {
                ret = false;
            }
            mi_FM0_CheckSum = ppType.GetMethod("FM0_CheckSum");
            if (mi_FM0_CheckSum == null)
            {
                ret = false;
            }
            mi_FM0_ReadRow = ppType.GetMethod("FM0_ReadRow");
            if (mi_FM0_ReadRow == null)
            {
                ret = false;
            }
            mi_FM0_GetFlashInfo = ppType.GetMethod("FM0_GetFlashInfo");
            if (mi_FM0_GetFlashInfo == null)
            {
                ret = false;
            }
            mi_FM0_ProgramRowFromHex = ppType.GetMethod("FM0_ProgramRowFromHex");
            if (mi_FM0_ProgramRowFromHex == null)
            {
                ret = false;
            }
            mi_FM0_VerifyRowFromHex = ppType.GetMethod("FM0_VerifyRowFromHex");
            if (mi_FM0_VerifyRowFromHex == null)
            {
                ret = false;
            }
            mi_FM0_GetSiliconID = ppType.GetMethod("FM0_GetSiliconID");
            if (mi_FM0_GetSiliconID == null)
            {
                ret = false;
            }
            mi_FM0_EraseSector = ppType.GetMethod("FM0_EraseSector");
            if (mi_FM0_EraseSector == null)
            {
                ret = false;
            }
            // The PSoC6_ entries mirror many PSoC4_ names, such as WriteRow, ProgramRow, EraseAll,
            // CheckSum and ReadRow. They also include names with no PSoC4_ counterpart, such as
            // PSoC6_EraseRow and PSoC6_WriteRowFromHex, and every one must exist on the type for a
            // true result.
            mi_PSoC6_WriteRow = ppType.GetMethod("PSoC6_WriteRow");
            if (mi_PSoC6_WriteRow == null)
            {
                ret = false;
            }
            mi_PSoC6_ProgramRow = ppType.GetMethod("PSoC6_ProgramRow");
            if (mi_PSoC6_ProgramRow == null)
            {
                ret = false;
            }
            mi_PSoC6_EraseAll = ppType.GetMethod("PSoC6_EraseAll");
            if (mi_PSoC6_EraseAll == null)
            {
                ret = false;
            }
            mi_PSoC6_EraseRow = ppType.GetMethod("PSoC6_EraseRow");
            if (mi_PSoC6_EraseRow == null)
            {
                ret = false;
            }
            mi_PSoC6_CheckSum = ppType.GetMethod("PSoC6_CheckSum");
            if (mi_PSoC6_CheckSum == null)
            {
                ret = false;
            }
            mi_PSoC6_WriteProtection = ppType.GetMethod("PSoC6_WriteProtection");
            if (mi_PSoC6_WriteProtection == null)
            {
                ret = false;
            }
            mi_PSoC6_WriteCustomData = ppType.GetMethod("PSoC6_WriteCustomData");
            if (mi_PSoC6_WriteCustomData == null)
            {
                ret = false;
            }
            mi_PSoC6_WriteCustomDataFromHex = ppType.GetMethod("PSoC6_WriteCustomDataFromHex");
            if (mi_PSoC6_WriteCustomDataFromHex == null)
            {
                ret = false;
            }
            mi_PSoC6_ReadEfuseData = ppType.GetMethod("PSoC6_ReadEfuseData");
            if (mi_PSoC6_ReadEfuseData == null)
            {
                ret = false;
            }
            mi_PSoC6_VerifyProtect = ppType.GetMethod("PSoC6_VerifyProtect");
            if (mi_PSoC6_VerifyProtect == null)
            {
                ret = false;
            }
            mi_PSoC6_CheckEfuseIntegrity = ppType.GetMethod("PSoC6_CheckEfuseIntegrity");
            if (mi_PSoC6_CheckEfuseIntegrity == null)
            {
                ret = false;
            }
            mi_PSoC6_ReadRow = ppType.GetMethod("PSoC6_ReadRow");
            if (mi_PSoC6_ReadRow == null)
            {
                ret = false;
            }
            mi_PSoC6_ReadProtection = ppType.GetMethod("PSoC6_ReadProtection");
            if (mi_PSoC6_ReadProtection == null)
            {
                ret = false;
            }
            mi_PSoC6_ProtectAll = ppType.GetMethod("PSoC6_ProtectAll");
            if (mi_PSoC6_ProtectAll == null)
            {
                ret = false;
            }
            mi_PSoC6_GetFlashInfo = ppType.GetMethod("PSoC6_GetFlashInfo");
            if (mi_PSoC6_GetFlashInfo == null)
            {
                ret = false;
            }
            mi_PSoC6_ProgramRowFromHex = ppType.GetMethod("PSoC6_ProgramRowFromHex");
            if (mi_PSoC6_ProgramRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC6_VerifyRowFromHex = ppType.GetMethod("PSoC6_VerifyRowFromHex");
            if (mi_PSoC6_VerifyRowFromHex == null)
            {
                ret = false;
            }
            mi_PSoC6_GetSiliconID = ppType.GetMethod("PSoC6_GetSiliconID");
            if (mi_PSoC6_GetSiliconID == null)
            {
                ret = false;
            }
            mi_PSoC6_WriteRowFromHex = ppType.GetMethod("PSoC6_WriteRowFromHex");
            if (mi_PSoC6_WriteRowFromHex == null)
            {
                ret = false;
            }
            // Like every entry, these assignments happen even on a miss. A null field after a
            // false return therefore means the name was not found on this type, not that the
            // lookup was skipped.
            mi_HEX_GetRowAddress = ppType.GetMethod("HEX_GetRowAddress");
            if (mi_HEX_GetRowAddress == null)
            {
                ret = false;
            }
            mi_HEX_GetRowsCount = ppType.GetMethod("HEX_GetRowsCount");
            if (mi_HEX_GetRowsCount == null)
            {
                ret = false;
            }
            // The six DAP_ entries here are separate lookups. Finding DAP_JTAGtoSWD does not imply
            // that DAP_SWDtoJTAG exists, and each absent one clears ret independently of the
            // others.
            mi_DAP_JTAGtoSWD = ppType.GetMethod("DAP_JTAGtoSWD");
            if (mi_DAP_JTAGtoSWD == null)
            {
                ret = false;
            }
            mi_DAP_SWDtoJTAG = ppType.GetMethod("DAP_SWDtoJTAG");
            if (mi_DAP_SWDtoJTAG == null)
            {
                ret = false;
            }
            mi_DAP_JTAGtoDS = ppType.GetMethod("DAP_JTAGtoDS");
            if (mi_DAP_JTAGtoDS == null)
            {
                ret = false;
            }
            mi_DAP_SWDtoDS = ppType.GetMethod("DAP_SWDtoDS");
            if (mi_DAP_SWDtoDS == null)
            {
                ret = false;
            }
            mi_DAP_DStoSWD = ppType.GetMethod("DAP_DStoSWD");
            if (mi_DAP_DStoSWD == null)
            {
                ret = false;
            }
            mi_DAP_DStoJTAG = ppType.GetMethod("DAP_DStoJTAG");
            if (mi_DAP_DStoJTAG == null)
            {
                ret = false;
            }
            // The final lookup. Any entry added between here and the return must follow the same
            // assign-then-test pattern to take part in the result.
            mi_GetOpenedPort = ppType.GetMethod("GetOpenedPort");
            if (mi_GetOpenedPort == null)
            {
                ret = false;
            }
            // Reports only the combined outcome. Because every assignment above is followed by a
            // null test, true guarantees that every field set here is non-null, while false
            // guarantees that at least one is null without saying which.
            return ret;
        }
    }
}
