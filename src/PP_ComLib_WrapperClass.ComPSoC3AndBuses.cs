/*
 * Forwards programmer, PSoC3, I2C, USB2IIC, JTAG and SWD calls to the object in ppCom by calling
 * the matching mi_ member through Invoke with a new object array for each call. Inputs go into
 * that array in the callee's parameter order, and out slots start as null. After the call, each
 * out value is read back from its slot by position and cast to the type this wrapper declares. On
 * success the callee's int status is returned unchanged. Any exception, whether from Invoke, the
 * callee or a cast of the results, becomes -1 with fixed fallback out values, and with
 * STR_NoPP_Connected as the error text where the method has one.
 */
using System;

namespace PP_ComLib_Wrapper
{
    public partial class PP_ComLib_WrapperClass : IClockLibrary,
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
        /// Returns the voltage as text. On failure voltage is an empty string rather than null, so
        /// a caller can display it without checking for null first.
        /// </summary>
        public int GetPowerVoltage(out string voltage, out string strError)
        {
            try
            {
                // Both slots are out values: voltage goes in slot 0 and the error text in slot 1,
                // in the callee's parameter order.
                object[] parameters = new object[2] { null, null };
                // Invoke copies the library's out and ref results back into the parameters array,
                // not into locals, so every result must be read from the array after this call
                // returns. An exception here is caught below, whether it comes from the called
                // method, from an unset ppCom or mi_ field, or from an argument-count mismatch.
                // The caller sees it only as -1.
                object res = mi_GetPowerVoltage.Invoke(ppCom, parameters);
                // Casting a null slot to string does not throw, so a callee that leaves a string
                // out unset gives a null value here while the call still returns the callee's
                // status.
                voltage = (string)parameters[0];
                strError = (string)parameters[1];

                // (int)res unboxes the callee's return value. If it is not a boxed int, the unbox
                // throws and the catch reports -1 even though the library call has already run.
                return (int)res;
            }
            catch
            {
                // The fallback values are set here because C# requires every out parameter to be
                // assigned before the method returns, even on the exception path.
                voltage = "";
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same slot pattern, with two value-type outs: power in slot 0, voltage in slot 1 and the
        /// error text in slot 2.
        /// </summary>
        public int GetPower1(out int power, out int voltage, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { null, null, null };
                object res = mi_GetPower1.Invoke(ppCom, parameters);
                // Unboxing a null slot to int throws. If the callee leaves an int slot null, the
                // whole call falls into the catch and returns -1 with zeroed outs.
                power = (int)parameters[0];
                voltage = (int)parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                power = 0;
                voltage = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The enum value goes into slot 0 boxed. If Invoke rejects it because it does not fit the
        /// callee's parameter, the exception is turned into -1 by the catch.
        /// </summary>
        public int SetProtocol(enumInterfaces protocol, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { protocol, null };
                object res = mi_SetProtocol.Invoke(ppCom, parameters);
                // Only the error slot is read back. Slot 0 holds the input and is not looked at
                // after the call.
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Passes the connector number boxed in slot 0 and reads the error text from slot 1.
        /// Nothing else is returned besides the status.
        /// </summary>
        public int SetProtocolConnector(int connector, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { connector, null };
                object res = mi_SetProtocolConnector.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same two-slot layout as SetProtocol, but takes an enumFrequencies value and calls
        /// mi_SetProtocolClock.
        /// </summary>
        public int SetProtocolClock(enumFrequencies clock, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { clock, null };
                object res = mi_SetProtocolClock.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// portName goes into slot 0, caps comes back from slot 1 and the error text from slot 2.
        /// On failure caps is null, so check the status or null before indexing it.
        /// </summary>
        public int GetProgrammerCapsByName(string portName, out byte[] caps, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { portName, null, null };
                object res = mi_GetProgrammerCapsByName.Invoke(ppCom, parameters);
                caps = (byte[])parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                caps = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Both LED arguments are inputs in slots 0 and 1. The error text is the third slot, so it
        /// is read from index 2.
        /// </summary>
        public int ProgrammerLedState(int ledNo, int ledState, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { ledNo, ledState, null };
                object res = mi_ProgrammerLedState.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// On failure devices is an empty array rather than null, unlike most array outs in this
        /// class, so a loop over it simply runs zero times.
        /// </summary>
        public int JTAG_EnumerateDevices(out string[] devices, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_JTAG_EnumerateDevices.Invoke(ppCom, parameters);

                // A direct (string[]) cast throws if the slot holds a different array type, and
                // that path also ends at -1 with an empty array.
                devices = (string[])parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                devices = new string[0];
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// selectedDevice is boxed as a byte and the IrDr array object is put unchanged into slot
        /// 1. The error text follows in slot 2.
        /// </summary>
        public int PSoC3_SetJtagChainConfig(byte selectedDevice, int[] IrDr, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { selectedDevice, IrDr, null };
                object res = mi_PSoC3_SetJtagChainConfig.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same layout as SetProtocolClock, but calls mi_PSoC3_SetProtocolClock. The clock enum
        /// goes in slot 0 and the error text comes from slot 1.
        /// </summary>
        public int PSoC3_SetProtocolClock(enumFrequencies clock, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { clock, null };
                object res = mi_PSoC3_SetProtocolClock.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The output is typed only as System.Array, which is why this file imports System. Any
        /// array the callee puts in slot 1 passes the cast, and the caller must cast it further.
        /// </summary>
        public int PSoC3_GetSonosArrays(enumSonosArrays arrayGroup, out Array arrays, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { arrayGroup, null, null };
                object res = mi_PSoC3_GetSonosArrays.Invoke(ppCom, parameters);

                // A non-null slot that is not an array makes this cast throw, so the method
                // returns -1 and arrays becomes null.
                arrays = (Array)parameters[1];
                strError = (string)parameters[2];
                return (int)res;
            }
            catch
            {
                arrays = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Slot layout: arrayID in 0, then rowSize in 1, rowsPerArray in 2, eccPresence in 3 and
        /// the error text in 4.
        /// </summary>
        public int PSoC3_GetFlashArrayInfo(int arrayID, out int rowSize, out int rowsPerArray, out int eccPresence, out string strError)
        {
            try
            {
                // The array is filled by index rather than with an initializer. The explicit null
                // assignments give the same content that new object[5] already has.
                object[] parameters = new object[5];
                parameters[0] = arrayID;
                parameters[1] = null;
                parameters[2] = null;
                parameters[3] = null;
                parameters[4] = null;

                object res = mi_PSoC3_GetFlashArrayInfo.Invoke(ppCom, parameters);

                // Each of the three int outs is unboxed from its slot. A null in any one of them
                // throws, so none of the values are returned and all three fall back to 0.
                rowSize = (int)parameters[1];
                rowsPerArray = (int)parameters[2];
                eccPresence = (int)parameters[3];
                strError = (string)parameters[4];

                return (int)res;
            }
            catch
            {
                // A chained assignment sets all three int outs to 0 at once, because the language
                // requires them to be assigned before returning.
                rowSize = rowsPerArray = eccPresence = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// baseAddr and data are both inputs, so the only value read back is the error text in slot
        /// 2.
        /// </summary>
        public int PSoC3_WriteIO(int baseAddr, int data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { baseAddr, data, null };
                object res = mi_PSoC3_WriteIO.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The value read comes back boxed in slot 1. On failure data is 0, so only the -1 status
        /// tells a failed read apart from a real zero.
        /// </summary>
        public int PSoC3_ReadIO(int baseAddr, out int data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { baseAddr, null, null };
                object res = mi_PSoC3_ReadIO.Invoke(ppCom, parameters);
                data = (int)parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                data = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// baseAddr, expectedData and timeOut fill slots 0 to 2, so the error text is read from
        /// slot 3. timeOut is passed through without a change of unit.
        /// </summary>
        public int PSoC3_PollIO(int baseAddr, int expectedData, int timeOut, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { baseAddr, expectedData, timeOut, null };
                object res = mi_PSoC3_PollIO.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same four-slot layout as PSoC3_PollIO, but expectedMask goes in slot 1 and
        /// mi_PSoC3_PollIO1 is called.
        /// </summary>
        public int PSoC3_PollIO1(int baseAddr, int expectedMask, int timeOut, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { baseAddr, expectedMask, timeOut, null };
                object res = mi_PSoC3_PollIO1.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Takes no inputs, so the argument array has one slot, for the error text only.
        /// </summary>
        public int PSoC3_EraseAll(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_EraseAll.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// arrayID and the data array are inputs in slots 0 and 1. The error text is read from slot
        /// 2.
        /// </summary>
        public int PSoC3_WriteNvlArray(int arrayID, byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { arrayID, data, null };
                object res = mi_PSoC3_WriteNvlArray.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The (byte[]) cast throws for a non-null slot of any other type, which ends at -1 with
        /// jtagID set to null.
        /// </summary>
        public int PSoC3_GetJtagID(out byte[] jtagID, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_PSoC3_GetJtagID.Invoke(ppCom, parameters);
                jtagID = (byte[])parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                jtagID = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Five int outs are followed by the error text in slot 5. They are unboxed in order, so a
        /// null in any int slot skips the rest and zeroes all five.
        /// </summary>
        public int PSoC3_ReadHexImageSizes(out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError)
        {
            try
            {
                // All six slots are out values and start as null.
                object[] parameters = new object[6] { null, null, null, null, null, null };
                object res = mi_PSoC3_ReadHexImageSizes.Invoke(ppCom, parameters);
                flashSize = (int)parameters[0];
                configSize = (int)parameters[1];
                eepromSize = (int)parameters[2];
                nvlUserSize = (int)parameters[3];
                nvlWoSize = (int)parameters[4];
                strError = (string)parameters[5];

                return (int)res;
            }
            catch
            {
                // A chained assignment zeroes all five sizes in one statement.
                flashSize = configSize = eepromSize = nvlUserSize = nvlWoSize = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Reads the JTAG ID from the hex image rather than from the device, and handles its output
        /// more loosely than PSoC3_GetJtagID.
        /// </summary>
        public int PSoC3_ReadHexJtagID(out byte[] JtagID, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_PSoC3_ReadHexJtagID.Invoke(ppCom, parameters);
                // The as operator gives null instead of throwing when slot 0 holds something other
                // than a byte array. A mismatched type therefore still returns the callee's
                // status, with a null JtagID.
                JtagID = parameters[0] as byte[];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                // On failure JtagID is a four-byte array of zeros rather than null, so callers
                // that read four bytes from it do not throw.
                byte[] jtagID = new byte[4];
                JtagID = jtagID;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Shares its layout with the other ReadHex range readers: addr and size in slots 0 and 1,
        /// data in slot 2, and the error text in slot 3.
        /// </summary>
        public int PSoC3_ReadHexNvlCustom(int addr, int size, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { addr, size, null, null };
                object res = mi_PSoC3_ReadHexNvlCustom.Invoke(ppCom, parameters);
                // Data is null on failure, and also null if the callee leaves slot 2 unset while
                // still returning a status.
                data = (byte[])parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same layout as PSoC3_ReadHexNvlCustom, but calls mi_PSoC3_ReadHexNvlWo.
        /// </summary>
        public int PSoC3_ReadHexNvlWo(int addr, int size, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { addr, size, null, null };
                object res = mi_PSoC3_ReadHexNvlWo.Invoke(ppCom, parameters);
                data = (byte[])parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same addr, size, data, error layout, but calls mi_PSoC3_ReadHexEEPROM.
        /// </summary>
        public int PSoC3_ReadHexEEPROM(int addr, int size, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { addr, size, null, null };
                object res = mi_PSoC3_ReadHexEEPROM.Invoke(ppCom, parameters);
                data = (byte[])parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same addr, size, data, error layout, but calls mi_PSoC3_ReadHexConfig.
        /// </summary>
        public int PSoC3_ReadHexConfig(int addr, int size, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { addr, size, null, null };
                object res = mi_PSoC3_ReadHexConfig.Invoke(ppCom, parameters);
                data = (byte[])parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// arrayID goes in slot 0, data comes back from slot 1 and the error text from slot 2. On
        /// failure data is null.
        /// </summary>
        public int PSoC3_ReadNvlArray(int arrayID, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { arrayID, null, null };
                object res = mi_PSoC3_ReadNvlArray.Invoke(ppCom, parameters);
                data = (byte[])parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The status value comes back boxed in slot 0. A failed call leaves status at 0, so check
        /// the returned -1 before trusting it.
        /// </summary>
        public int PSoC3_GetEccStatus(out int status, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_PSoC3_GetEccStatus.Invoke(ppCom, parameters);
                status = (int)parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                status = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// arrayID, rowID and the row bytes are inputs in slots 0 to 2. Only the error text is read
        /// back, from slot 3.
        /// </summary>
        public int PSoC3_ProgramRow(int arrayID, int rowID, byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { arrayID, rowID, data, null };
                object res = mi_PSoC3_ProgramRow.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// eccSpace is the third input, so the row bytes come from slot 3 and the error text from
        /// slot 4.
        /// </summary>
        public int PSoC3_ReadRow(int arrayID, int rowID, int eccSpace, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[5] { arrayID, rowID, eccSpace, null, null };
                object res = mi_PSoC3_ReadRow.Invoke(ppCom, parameters);
                data = (byte[])parameters[3];
                strError = (string)parameters[4];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// arrayID and the protection bytes are inputs. The error text comes back from slot 2.
        /// </summary>
        public int PSoC3_ProtectArray(int arrayID, byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { arrayID, data, null };
                object res = mi_PSoC3_ProtectArray.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Takes no inputs, so the argument array has one slot, for the error text only.
        /// </summary>
        public int PSoC3_ProtectAll(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_ProtectAll.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The protection bytes come back from slot 1. On failure data is null.
        /// </summary>
        public int PSoC3_ReadProtection(int arrayID, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { arrayID, null, null };
                object res = mi_PSoC3_ReadProtection.Invoke(ppCom, parameters);
                data = (byte[])parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Takes no inputs; the single slot returns the error text and the int result is the only
        /// status.
        /// </summary>
        public int PSoC3_VerifyProtect(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_VerifyProtect.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// arrayID, startRowID and noOfRows fill slots 0 to 2, the checksum comes from slot 3 and
        /// the error text from slot 4.
        /// </summary>
        public int PSoC3_CheckSum(int arrayID, int startRowID, int noOfRows, out ulong checksum, out string strError)
        {
            try
            {
                object[] parameters = new object[5] { arrayID, startRowID, noOfRows, null, null };
                object res = mi_PSoC3_CheckSum.Invoke(ppCom, parameters);
                // The slot is unboxed as uint and then widened to ulong. Unboxing needs the exact
                // boxed type, so a boxed ulong or int here throws and returns -1. For example, a
                // boxed uint 4294967295 becomes checksum 4294967295.
                checksum = (uint)parameters[3];
                strError = (string)parameters[4];

                return (int)res;
            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Three int inputs fill slots 0 to 2, so the error text is at slot 3. The row data is
        /// supplied by the callee, not passed from here.
        /// </summary>
        public int PSoC3_ProgramRowFromHex(int arrayID, int rowID, int eccOption, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { arrayID, rowID, eccOption, null };
                object res = mi_PSoC3_ProgramRowFromHex.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// verResult is unboxed from slot 3 before the error text is read from slot 4. On failure
        /// it is 0, so check the status before reading it.
        /// </summary>
        public int PSoC3_VerifyRowFromHex(int arrayID, int rowID, int eccOption, out int verResult, out string strError)
        {
            try
            {
                object[] parameters = new object[5] { arrayID, rowID, eccOption, null, null };
                object res = mi_PSoC3_VerifyRowFromHex.Invoke(ppCom, parameters);
                verResult = (int)parameters[3];
                strError = (string)parameters[4];

                return (int)res;
            }
            catch
            {
                verResult = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same layout as PSoC3_ProgramRow, but calls mi_PSoC3_WriteRow.
        /// </summary>
        public int PSoC3_WriteRow(int arrayID, int rowID, byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { arrayID, rowID, data, null };
                object res = mi_PSoC3_WriteRow.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Takes no inputs, so only the error text slot is passed.
        /// </summary>
        public int PSoC3_AcquireChip(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_AcquireChip.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same one-slot pattern as PSoC3_AcquireChip, but calls mi_PSoC3_ReleaseChip.
        /// </summary>
        public int PSoC3_ReleaseChip(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_ReleaseChip.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// transferMode goes boxed into slot 0 and the error text comes back from slot 1.
        /// </summary>
        public int PSoC3_DebugPortConfig(int transferMode, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { transferMode, null };
                object res = mi_PSoC3_DebugPortConfig.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Same slot layout as PSoC3_ProgramRowFromHex, but calls mi_PSoC3_ProgramRowFast.
        /// </summary>
        public int PSoC3_ProgramRowFast(int arrayID, int rowID, int eccOption, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { arrayID, rowID, eccOption, null };
                object res = mi_PSoC3_ProgramRowFast.Invoke(ppCom, parameters);
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// Calls mi_PSoC3_Acquire, which is a different member from mi_PSoC3_AcquireChip, using the
        /// same one-slot error layout.
        /// </summary>
        public int PSoC3_Acquire(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_Acquire.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Both slots are out values: the bytes in slot 0 and the error text in slot 1. On failure
        /// data is null.
        /// </summary>
        public int PSoC3_ReadHexExtra(out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_PSoC3_ReadHexExtra.Invoke(ppCom, parameters);
                data = (byte[])parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// One slot, which returns the error text. The init result is reported only through the
        /// status.
        /// </summary>
        public int PSoC3_InitChip(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_PSoC3_InitChip.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// Four inputs fill slots 0 to 3 (deviceAddr, mode, readLen and dataIN). dataOUT then comes
        /// from slot 4 and the error text from slot 5.
        /// </summary>
        public int I2C_DataTransfer(int deviceAddr, int mode, int readLen, byte[] dataIN, out byte[] dataOUT, out string strError)
        {
            try
            {
                object[] parameters = new object[6] { deviceAddr, mode, readLen, dataIN, null, null };
                object res = mi_I2C_DataTransfer.Invoke(ppCom, parameters);
                dataOUT = (byte[])parameters[4];
                strError = (string)parameters[5];

                return (int)res;
            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The speed enum goes boxed into slot 0 and the error text comes back from slot 1.
        /// </summary>
        public int I2C_SetSpeed(enumI2Cspeed speed, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { speed, null };
                object res = mi_I2C_SetSpeed.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        public int I2C_GetSpeed(out enumI2Cspeed speed, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_I2C_GetSpeed.Invoke(ppCom, parameters);
                // The slot is unboxed to enumI2Cspeed. A null slot throws here and sends the call
                // to the catch.
                speed = (enumI2Cspeed)parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                // A failed read still gives a valid enum member, CLK_100K. Only the -1 status
                // tells it apart from a bus that really runs at that speed.
                speed = enumI2Cspeed.CLK_100K;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// The device list comes back as bytes in slot 0. On failure it is null rather than empty.
        /// </summary>
        public int I2C_GetDeviceList(out byte[] deviceList, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_I2C_GetDeviceList.Invoke(ppCom, parameters);
                deviceList = (byte[])parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                deviceList = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Takes no inputs, so the argument array has one slot, for the error text.
        /// </summary>
        public int I2C_ResetBus(out string strError)
        {
            try
            {
                object[] parameters = new object[1] { null };
                object res = mi_I2C_ResetBus.Invoke(ppCom, parameters);
                strError = (string)parameters[0];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// deviceAddr and the bytes to send are inputs. The error text is read from slot 2.
        /// </summary>
        public int I2C_SendData(int deviceAddr, byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { deviceAddr, data, null };
                object res = mi_I2C_SendData.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// readSize is an input in slot 1. The bytes read come from slot 2 and the error text from
        /// slot 3.
        /// </summary>
        public int I2C_ReadData(int deviceAddr, int readSize, out byte[] data, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { deviceAddr, readSize, null, null };
                object res = mi_I2C_ReadData.Invoke(ppCom, parameters);
                data = (byte[])parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The timeout is passed through as given, and the error text is read from slot 1.
        /// </summary>
        public int I2C_SetTimeout(int timeout, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { timeout, null };
                object res = mi_I2C_SetTimeout.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The timeout comes back boxed in slot 0. On failure it is 0, which the -1 status
        /// separates from a real zero.
        /// </summary>
        public int I2C_GetTimeout(out int timeout, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { null, null };
                object res = mi_I2C_GetTimeout.Invoke(ppCom, parameters);
                timeout = (int)parameters[0];
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                timeout = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// regAddr is a byte array, so register addresses of any width are passed as the callee
        /// takes them. The result bytes come from slot 3.
        /// </summary>
        public int I2C_ReadDataFromReg(int deviceAddr, byte[] regAddr, int readSize, out byte[] dataOUT, out string strError)
        {
            try
            {
                object[] parameters = new object[5] { deviceAddr, regAddr, readSize, null, null };
                object res = mi_I2C_ReadDataFromReg.Invoke(ppCom, parameters);
                dataOUT = (byte[])parameters[3];
                strError = (string)parameters[4];

                return (int)res;
            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// Takes only the bytes to send, with no device address. The reply comes from slot 1 and
        /// the error text from slot 2.
        /// </summary>
        public int USB2IIC_DataTransfer(byte[] dataIN, out byte[] dataOUT, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { dataIN, null, null };
                object res = mi_USB2IIC_DataTransfer.Invoke(ppCom, parameters);
                dataOUT = (byte[])parameters[1];
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Sends dataIN and reads back only the error text from slot 1.
        /// </summary>
        public int USB2IIC_SendData(byte[] dataIN,  out string strError)
        {
            try
            {
                object[] parameters = new object[2] { dataIN, null };
                object res = mi_USB2IIC_SendData.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// mode goes into slot 0 and the error text comes back from slot 1.
        /// </summary>
        public int USB2IIC_AsyncMode(int mode, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { mode, null };
                object res = mi_USB2IIC_AsyncMode.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Adds a paramsIN byte array in slot 1 to the mode, so the error text moves to slot 2.
        /// </summary>
        public int USB2IIC_AsyncMode1(int mode, byte[] paramsIN, out string strError)
        {
            try
            {
                object[] parameters = new object[3] { mode, paramsIN, null };
                object res = mi_USB2IIC_AsyncMode1.Invoke(ppCom, parameters);
                strError = (string)parameters[2];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        /// <summary>
        /// Has no error text out, like the other jtag and swd methods below. A failure shows only
        /// as -1 with tdo set to null.
        /// </summary>
        public int jtagio(byte read, byte[] tdi_tms, out byte[] tdo)
        {
            try
            {
                // read is boxed as a byte, and tdi_tms is put into slot 1 without change. tdo is
                // read from slot 2.
                object[] parameters = new object[3] { read, tdi_tms, null };
                object res = mi_jtagio.Invoke(ppCom, parameters);
                tdo = (byte[])parameters[2];

                return (int)res;

            }
            catch
            {
                tdo = null;
                return -1;
            }

        }

        /// <summary>
        /// The register value comes back boxed in slot 1. On failure data is 0.
        /// </summary>
        public int jtagior(int address, out int data)
        {
            try
            {
                object[] parameters = new object[2] { address, null };
                object res = mi_jtagior.Invoke(ppCom, parameters);

                data = (int)parameters[1];

                return (int)res;

            }
            catch
            {
                data = 0;
                return -1;
            }
        }

        /// <summary>
        /// Both arguments are inputs, so nothing is read back from the array after the call.
        /// </summary>
        public int jtagiow(int address, int data)
        {
            try
            {
                object[] parameters = new object[2] { address, data };
                object res = mi_jtagiow.Invoke(ppCom, parameters);

                return (int)res;

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// On failure data is set to -1, not 0 as in jtagior.
        /// </summary>
        public int swdior(int address, out int data)
        {
            try
            {
                object[] parameters = new object[2] { address, null };
                object res = mi_swdior.Invoke(ppCom, parameters);

                data = (int)parameters[1];

                return (int)res;

            }
            catch
            {
                data = -1;
                return -1;
            }
        }

        /// <summary>
        /// Same two-input pattern as jtagiow, but calls mi_swdiow.
        /// </summary>
        public int swdiow(int address, int data)
        {
            try
            {
                object[] parameters = new object[2] { address, data };
                object res = mi_swdiow.Invoke(ppCom, parameters);

                return (int)res;

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// On failure output is an empty array rather than null, so reading its Length is still
        /// valid.
        /// </summary>
        public int swdior_raw(byte[] input, out byte[] output)
        {
            try
            {
                object[] parameters = new object[2] { input, null };
                object res = mi_swdior_raw.Invoke(ppCom, parameters);

                output = (byte[])parameters[1];

                return (int)res;

            }
            catch
            {
                output = new byte[0];
                return -1;
            }
        }

        /// <summary>
        /// Same layout and empty-array fallback as swdior_raw, but calls mi_swdiow_raw.
        /// </summary>
        public int swdiow_raw(byte[] input, out byte[] output)
        {
            try
            {
                object[] parameters = new object[2] { input, null };
                object res = mi_swdiow_raw.Invoke(ppCom, parameters);

                output = (byte[])parameters[1];

                return (int)res;

            }
            catch
            {
                output = new byte[0];
                return -1;
            }
        }

        /// <summary>
        /// Passes a single int and returns only the callee's status. There is no error text on
        /// failure.
        /// </summary>
        public int SetMp3Handle(int mp3Handle)
        {
            try
            {
                object[] parameters = new object[1] { mp3Handle };
                object res = mi_SetMp3Handle.Invoke(ppCom, parameters);

                return (int)res;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// mode goes into slot 0 and the error text comes back from slot 1.
        /// </summary>
        public int SetAutoReset(int mode, out string strError)
        {
            try
            {
                object[] parameters = new object[2] { mode, null };
                object res = mi_SetAutoReset.Invoke(ppCom, parameters);
                strError = (string)parameters[1];

                return (int)res;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// Three int outs come before the error text in slot 3. They are unboxed in order, so a
        /// null in any one of them sends the call to the catch.
        /// </summary>
        public int GetPower2(out int power, out int voltage1, out int voltage2, out string strError)
        {
            try
            {
                object[] parameters = new object[4] { null, null, null, null };
                object res = mi_GetPower2.Invoke(ppCom, parameters);
                power = (int)parameters[0];
                voltage1 = (int)parameters[1];
                voltage2 = (int)parameters[2];
                strError = (string)parameters[3];

                return (int)res;
            }
            catch
            {
                power = 0;
                // Both voltages are zeroed in one chained assignment, next to power.
                voltage1 = voltage2 = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
    }
}
