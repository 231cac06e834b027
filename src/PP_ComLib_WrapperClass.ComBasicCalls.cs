/*
 * Forwards public operations to methods on the object held in ppCom through reflection, using
 * method handles stored in mi_ fields, and turns the results back into typed return values and out
 * parameters. Every wrapper follows one pattern. It builds an object array with one slot per
 * target parameter, fills the input slots and calls Invoke. Then it reads the out slots that the
 * call wrote back and unboxes the int status from the returned object. Any exception in that
 * sequence, whether from a null handle, a throwing target or a value of the wrong boxed type, is
 * caught and turned into -1 with STR_NoPP_Connected in strError and a fixed default for each
 * output. GetEventInfo_COM looks up four events by name on a given type and stores their
 * descriptors, and the private _event methods pass a port name or a data payload on to this
 * class's OnConnect, OnDisconnect and OnUSB2IIC_DataReceived delegates when those are set.
 */
using System;

namespace PP_ComLib_Wrapper
{
    public partial class PP_ComLib_WrapperClass : IClockLibrary, IClockLibrary_3_23,
        IWrapper, IWrapper_3_23, IWrapper_3_10, ICom, ICom_3_28,
        ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17,
        ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11,
        ICom_3_10, ILibrary, ILibrary_3_28, ILibrary_3_27, ILibrary_3_13,
        ILibrary_3_11, ILibrary_3_10, IGui, IGui_3_10
    {

        /// <summary>
        /// Looks up all four events even after one is missing, so every ei_ field is assigned, with
        /// null for an absent event. The result is true only when all four were found. For example,
        /// a type without USB2IIC_ReceivedData still gets ei_Connected, ei_Disconnected and
        /// ei_Notify filled, but the method returns false.
        /// </summary>
        private bool GetEventInfo_COM(System.Type ppType)
        {
            // Starts true and is only ever cleared, so a single missing event is enough to report
            // failure without stopping the remaining lookups.
            bool success = true;

            // Type.GetEvent with a plain name matches public events only and returns null rather
            // than throwing when nothing matches, which is what the null tests rely on.
            ei_Connected = ppType.GetEvent("Connected");
            if (ei_Connected == null)
                success = false;
            ei_Disconnected = ppType.GetEvent("Disconnected");
            if (ei_Disconnected == null)
                success = false;
            ei_Notify = ppType.GetEvent("Notify");
            if (ei_Notify == null)
                success = false;
            // The lookup string must match the target's event name exactly, including case, or
            // this descriptor stays null.
            ei_USB2IIC_ReceivedData = ppType.GetEvent("USB2IIC_ReceivedData");
            if (ei_USB2IIC_ReceivedData == null)
                success = false;

            // A false result still leaves the events that were found stored in their fields.
            return success;
        }

        /// <summary>
        /// Passes the port name on to OnConnect unchanged and does nothing when no handler is
        /// attached.
        /// </summary>
        private void _eventConnected(string portName)
        {
            // Without this test, invoking an unsubscribed delegate would throw
            // NullReferenceException.
            if (OnConnect != null)
                OnConnect.Invoke(portName);
        }

        /// <summary>
        /// Counterpart of _eventConnected for OnDisconnect, with the same guard against an empty
        /// delegate.
        /// </summary>
        private void _eventDisconnected(string portName)
        {
            if (OnDisconnect != null)
                OnDisconnect.Invoke(portName);
        }


        private void _eventNotify(string msg)
        {
        }

        /// <summary>
        /// Takes the payload as object and forwards it only when it really is a byte array. Any
        /// other type, and null, is dropped without an error or a callback.
        /// </summary>
        private void _eventUSB2IIC_ReceivedData(object data)
        {
            // Tested first, so no type check is done at all when nobody is listening.
            if (OnUSB2IIC_DataReceived != null)
            {
                // The as operator yields null instead of throwing on a type mismatch, so a wrong
                // payload type ends at the next test rather than in an exception.
                byte[] data_arr = data as byte[];
                if (data_arr != null)
                {
                    OnUSB2IIC_DataReceived(data_arr);
                }
            }
        }

        #region Com methods

        /// <summary>
        /// Reference shape for the simplest wrappers: no inputs, one out parameter for the error
        /// text and an int status returned. A caught exception yields -1, the same value a target
        /// could return itself.
        /// </summary>
        public int Acquire(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                // A single null slot stands for the target's one out parameter. The array length
                // must equal the target's parameter count, or Invoke throws
                // TargetParameterCountException and the catch reports -1.
                args = new object[1];

                // Invoke copies by-reference results back into args, so args[0] holds the error
                // text after it returns. An exception thrown inside the target arrives wrapped in
                // TargetInvocationException and is handled by the catch below.
                rv = mi_Acquire.Invoke(ppCom, args);

                // A cast to string succeeds on null, so a target that leaves the text unset gives
                // a null strError rather than an exception.
                strError = (string)args[0];

                // Unboxing needs rv to be a boxed int exactly. A null rv, such as from a void
                // target, throws here and is reported as -1.
                ret = (int)rv;
            }
            catch
            {
                // The catch is untyped, so a null mi_ handle, a wrong argument count and a failed
                // cast all end here with the same message and -1.
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same one-slot layout as Acquire: args[0] carries nothing in and only the error text out.
        /// </summary>
        public int AcquireChip(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_AcquireChip.Invoke(ppCom, args);

                strError = (string)args[0];

                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The only Acquire variant that has an input. The delay is boxed into slot 0 ahead of the
        /// out slot.
        /// </summary>
        public int AcquireChipWithDelay(int delay, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                // For example, delay 500 builds {500, null}, and after the call the text is read
                // from args[1], not args[0].
                args = new object[] { delay, null };

                rv = mi_AcquireChipWithDelay.Invoke(ppCom, args);

                strError = (string)args[1];

                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// acqMode is passed through unchanged; this wrapper does no validation of the mode string.
        /// </summary>
        public int SetAcquireMode(string acqMode, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[] { acqMode, null };

                rv = mi_SetAcquireMode.Invoke(ppCom, args);

                strError = (string)args[1];

                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Both outputs come from the array: slot 0 holds the mode and slot 1 holds the error text.
        /// </summary>
        public int GetAcquireMode(out string acqMode, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetAcquireMode.Invoke(ppCom, args);

                acqMode = (string)args[0];
                strError = (string)args[1];

                ret = (int)rv;
            }
            catch
            {
                // On failure acqMode becomes an empty string rather than null, unlike the
                // array-typed outputs in this file, which fall back to null.
                acqMode = "";
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The port list and the text are both out parameters, so the array starts as two null
        /// slots.
        /// </summary>
        public int GetPorts(out string[] ports, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetPorts.Invoke(ppCom, args);

                // The cast needs the target to return exactly a string array. Any other array type
                // throws, and the call's own status is discarded in favour of -1.
                ports = (string[])args[0];

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                // ports is null on failure, so callers must check it before iterating.
                ports = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same layout as AcquireChip, aimed at mi_ReleaseChip; ret is whatever status that call
        /// returned.
        /// </summary>
        public int ReleaseChip(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_ReleaseChip.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// One input and one output, laid out like AcquireChipWithDelay.
        /// </summary>
        public int OpenPort(string portName, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                // portName goes into slot 0 by value, and slot 1 is left null for the returned
                // text.
                args = new object[] { portName, null };

                rv = mi_OpenPort.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Two outputs: the ID bytes in slot 0 and the text in slot 1.
        /// </summary>
        public int GetSiliconId(out byte[] siliconID, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetSiliconId.Invoke(ppCom, args);

                // The byte array is taken as the target returned it; its length is not checked
                // here.
                siliconID = (byte[])args[0];

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                // A failed call gives a null array, not an empty one.
                siliconID = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same single-slot pattern as OpenPort's counterpart calls, with no port name needed.
        /// </summary>
        public int ClosePort(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_ClosePort.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The status return and portState are separate values: ret is the target's int result, and
        /// portState is read from args[0].
        /// </summary>
        public int IsPortOpen(out int portState, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_IsPortOpen.Invoke(ppCom, args);

                portState = (int)args[0];
                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                // portState falls back to 0 on failure, so only ret shows whether that 0 came from
                // the target.
                portState = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The only wrapper here without an error-text output. Its argument array is built inline
        /// with clientProcessID as the single element, so a failure shows only as -1.
        /// </summary>
        public int _StartSelfTerminator(int clientProcessID)
        {
            object rv;

            int ret;

            try
            {
                // No array is kept because there is no out parameter to read back after the call.
                rv = mi__StartSelfTerminator.Invoke(ppCom, new object[] { clientProcessID });

                ret = (int)rv;
            }
            catch
            {
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The version text comes from slot 0, and the error text from slot 1.
        /// </summary>
        public int GetProgrammerVersion(out string version, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetProgrammerVersion.Invoke(ppCom, args);

                version = (string)args[0];
                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                // version falls back to an empty string rather than null.
                version = "";
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The voltage is passed as text, so this wrapper neither parses nor checks it.
        /// </summary>
        public int SetPowerVoltage(string voltage, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[] { voltage, null };

                rv = mi_SetPowerVoltage.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// No inputs; slot 0 only receives the error text from mi_PowerOn.
        /// </summary>
        public int PowerOn(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_PowerOn.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Mirror of PowerOn aimed at mi_PowerOff, with the same layout and failure values.
        /// </summary>
        public int PowerOff(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_PowerOff.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Reads an int state from slot 0 alongside the usual text in slot 1.
        /// </summary>
        public int GetPower(out int power, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetPower.Invoke(ppCom, args);

                // The value must be a boxed int. Because 0 is also the failure default, only the
                // returned status tells a failed call from a genuine 0.
                power = (int)args[0];

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                power = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same two-output shape as GetSiliconId, filled from mi_GetProgrammerCapabilities.
        /// </summary>
        public int GetProgrammerCapabilities(out byte[] caps, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetProgrammerCapabilities.Invoke(ppCom, args);

                caps = (byte[])args[0];

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                caps = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Three slots: slot 0 carries fileName in, slot 1 returns the image size and slot 2
        /// returns the error text.
        /// </summary>
        public int ReadHexFile(string fileName, out int imageSize, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                // Only the input slot is filled before the call; the two output slots stay null
                // for the target to write.
                args[0] = fileName;

                rv = mi_ReadHexFile.Invoke(ppCom, args);

                // If the target leaves slot 1 null, the unboxing throws and the whole call reports
                // -1, even when rv held a success code.
                imageSize = (int)args[1];

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                imageSize = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// addr and size are boxed ints in slots 0 and 1, and the data and text come back in slots
        /// 2 and 3.
        /// </summary>
        public int ReadHexData(int addr, int size, out byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = addr;
                args[1] = size;

                rv = mi_ReadHexData.Invoke(ppCom, args);

                // The returned array is used as it is; whether its length equals size is not
                // checked here.
                data = (byte[])args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same four-slot layout as ReadHexData, dispatched to mi_ReadHexProtection.
        /// </summary>
        public int ReadHexProtection(int addr, int size, out byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = addr;
                args[1] = size;

                rv = mi_ReadHexProtection.Invoke(ppCom, args);

                data = (byte[])args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Returns a 16-bit checksum through slot 0.
        /// </summary>
        public int ReadHexChecksum(out ushort checksum, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_ReadHexChecksum.Invoke(ppCom, args);

                // Unboxing to ushort needs a boxed ushort exactly. A boxed int, even a small one,
                // throws InvalidCastException, and the call reports -1.
                checksum = (ushort)args[0];

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Dispatches to mi_Calibrate; calibrateIndex is boxed into slot 0 and the text comes back
        /// in slot 1.
        /// </summary>
        public int Clibrate(int calibrateIndex, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[] { calibrateIndex, null };

                rv = mi_Calibrate.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// No inputs; the single slot receives only the error text.
        /// </summary>
        public int EraseAll(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_EraseAll.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same shape as EraseAll, aimed at mi_ProtectAll.
        /// </summary>
        public int ProtectAll(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_ProtectAll.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }


        /// <summary>
        /// Takes one bank number; this wrapper applies no range check to bankID.
        /// </summary>
        public int Protect(int bankID, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[] { bankID, null };

                rv = mi_Protect.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Single out slot, like ProtectAll, with the outcome carried by the returned status.
        /// </summary>
        public int VerifyProtect(out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[1];

                rv = mi_VerifyProtect.Invoke(ppCom, args);

                strError = (string)args[0];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Returns three int geometry values plus the text, all through out slots, so the array
        /// starts as four nulls.
        /// </summary>
        public int GetFlashCharacteristics(out int blockSize, out int banks, out int blocksPerBank, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                rv = mi_GetFlashCharacteristics.Invoke(ppCom, args);

                checked
                {
                    // Each slot must hold a boxed int. The three are read in order, so a bad value
                    // in slot 1 leaves slot 2 unread.
                    blockSize = (int)args[0];
                    banks = (int)args[1];
                    blocksPerBank = (int)args[2];
                }

                strError = (string)args[3];
                ret = (int)rv;
            }
            catch
            {
                // A chained assignment sets all three geometry outputs to 0 on failure, which
                // replaces any values assigned before the throw.
                blockSize = banks = blocksPerBank = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// blockID goes in slot 0. The checksum comes back in slot 1 and is subject to the same
        /// exact ushort unboxing as ReadHexChecksum.
        /// </summary>
        public int CheckSum(int blockID, out ushort checksum, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = blockID;

                rv = mi_CheckSum.Invoke(ppCom, args);

                checksum = (ushort)args[1];

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Slot order is block then bank, the reverse of ReadBlock1 and VerifyBlock1. Swapping the
        /// two here would send a bank number as a block number without any error from this code.
        /// </summary>
        public int CheckSum1(int blockID, int bankID, out ushort checksum, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = blockID;
                args[1] = bankID;

                rv = mi_CheckSum1.Invoke(ppCom, args);

                checksum = (ushort)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Takes the same single bank number as Protect, with the same two-slot layout.
        /// </summary>
        public int SetBank(int bankID, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[] { bankID, null };

                rv = mi_SetBank.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// blockID goes in; sscResult and the text come back in slots 1 and 2.
        /// </summary>
        public int EraseBlock(int blockID, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = blockID;

                rv = mi_EraseBlock.Invoke(ppCom, args);

                sscResult = (int)args[1];

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                // sscResult falls back to -1 rather than 0, and the block-level wrappers below
                // follow the same convention.
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Block first, then bank, matching CheckSum1's order.
        /// </summary>
        public int EraseBlock1(int blockID, int bankID, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = blockID;
                args[1] = bankID;

                rv = mi_EraseBlock1.Invoke(ppCom, args);

                // With two inputs, the outputs shift up by one slot compared with EraseBlock:
                // sscResult is read from slot 2.
                sscResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// One input followed by three outputs: the block bytes in slot 1, sscResult in slot 2 and
        /// the text in slot 3.
        /// </summary>
        public int ReadBlock(int blockID, out byte[] block, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = blockID;

                rv = mi_ReadBlock.Invoke(ppCom, args);

                block = (byte[])args[1];

                sscResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                // Each output gets its own failure value: a null block, -1 for sscResult and the
                // not-connected text.
                block = null;
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Bank first, then block, the opposite of EraseBlock1 and CheckSum1, so callers porting
        /// code between these overloads must reorder their arguments.
        /// </summary>
        public int ReadBlock1(int bankID, int blockID, out byte[] block, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[5];

                args[0] = bankID;
                args[1] = blockID;

                rv = mi_ReadBlock1.Invoke(ppCom, args);

                block = (byte[])args[2];

                sscResult = (int)args[3];

                strError = (string)args[4];
                ret = (int)rv;

            }
            catch
            {
                block = null;
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The caller's array is placed in slot 1 as the same reference; its length is not checked
        /// against the block size here.
        /// </summary>
        public int WriteBlock(int blockID, byte[] block, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = blockID;
                args[1] = block;

                rv = mi_WriteBlock.Invoke(ppCom, args);

                sscResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                // On failure, block data is not returned; only sscResult and the text are reset.
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The parameter is named bank rather than bankID, but it fills the leading slot just as in
        /// ReadBlock1.
        /// </summary>
        public int WriteBlock1(int bank, int blockID, byte[] block, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[5];

                args[0] = bank;
                args[1] = blockID;
                args[2] = block;

                rv = mi_WriteBlock1.Invoke(ppCom, args);

                sscResult = (int)args[3];

                strError = (string)args[4];
                ret = (int)rv;

            }
            catch
            {
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Takes no data array; both block numbers are passed as ints in slots 0 and 1.
        /// </summary>
        public int WriteBlockFromHex(int hexBlockID, int flashBlockID, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = hexBlockID;
                args[1] = flashBlockID;

                rv = mi_WriteBlockFromHex.Invoke(ppCom, args);

                sscResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// bankID sits between the two block numbers, giving the layout hexBlockID, bankID,
        /// flashBlockID, then sscResult and the text in slots 3 and 4.
        /// </summary>
        public int WriteBlockFromHex1(int hexBlockID, int bankID, int flashBlockID, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[5];

                args[0] = hexBlockID;
                args[1] = bankID;
                args[2] = flashBlockID;

                rv = mi_WriteBlockFromHex1.Invoke(ppCom, args);

                sscResult = (int)args[3];

                strError = (string)args[4];
                ret = (int)rv;

            }
            catch
            {
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Three outputs plus the text: XA from slot 1, the table bytes from slot 2 and sscResult
        /// from slot 3.
        /// </summary>
        public int TableRead(int tableID, out int XA, out byte[] table, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[5];

                args[0] = tableID;

                rv = mi_TableRead.Invoke(ppCom, args);

                // If slot 1 is not a boxed int, the later slots are never read, and every output
                // takes its failure value in the catch.
                XA = (int)args[1];

                table = (byte[])args[2];

                sscResult = (int)args[3];

                strError = (string)args[4];
                ret = (int)rv;

            }
            catch
            {
                // XA falls back to 0, while sscResult uses -1 like the other block calls.
                XA = 0;
                table = null;
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same input layout as WriteBlock, except that slot 2 returns a verification result
        /// instead of sscResult.
        /// </summary>
        public int VerifyBlock(int blockID, byte[] block, out int verResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = blockID;
                args[1] = block;

                rv = mi_VerifyBlock.Invoke(ppCom, args);

                verResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                // verResult falls back to -1 on failure, matching the sscResult convention.
                verResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Bank, block, data order, as in ReadBlock1 rather than EraseBlock1.
        /// </summary>
        public int VerifyBlock1(int bankID, int blockID, byte[] block, out int verResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[5];

                args[0] = bankID;
                args[1] = blockID;
                args[2] = block;

                rv = mi_VerifyBlock1.Invoke(ppCom, args);

                verResult = (int)args[3];

                strError = (string)args[4];
                ret = (int)rv;

            }
            catch
            {
                verResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Only the hex block number is passed; no flash block or bank number appears in the
        /// arguments.
        /// </summary>
        public int VerifyBlockFromHex(int hexBlockID, out int verResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = hexBlockID;

                rv = mi_VerifyBlockFromHex.Invoke(ppCom, args);

                verResult = (int)args[1];

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                verResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Calls the target with no parameters and returns its string directly instead of a status
        /// code.
        /// </summary>
        public string Version()
        {
            try
            {
                // A null argument array is accepted by Invoke for a parameterless target.
                object rv = mi_Version.Invoke(ppCom, null);

                return (string)rv;
            }
            catch
            {
                // On failure the return value is the STR_NoPP_Connected text itself, so the same
                // string carries either a version or the message.
                return STR_NoPP_Connected;
            }
        }

        /// <summary>
        /// Same address-and-size layout as ReadHexData, dispatched to mi_ReadIO.
        /// </summary>
        public int ReadIO(int addr, int size, out byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = addr;
                args[1] = size;

                rv = mi_ReadIO.Invoke(ppCom, args);

                data = (byte[])args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Three slots: the address and data in slots 0 and 1, and the text out in slot 2. The
        /// write size is whatever length the array has.
        /// </summary>
        public int WriteIO(int addr, byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = addr;
                args[1] = data;

                rv = mi_WriteIO.Invoke(ppCom, args);

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same layout as ReadIO, aimed at mi_ReadRAM, with the same null-array failure value.
        /// </summary>
        public int ReadRAM(int addr, int size, out byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = addr;
                args[1] = size;

                rv = mi_ReadRAM.Invoke(ppCom, args);

                data = (byte[])args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same layout as WriteIO, aimed at mi_WriteRAM.
        /// </summary>
        public int WriteRAM(int addr, byte[] data, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = addr;
                args[1] = data;

                rv = mi_WriteRAM.Invoke(ppCom, args);

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The number is passed as the only input, and slot 1 returns the text.
        /// </summary>
        public int TestClock(int number, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                args[0] = number;

                rv = mi_TestClock.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The argument string is forwarded unchanged in slot 0, and this wrapper does not parse
        /// it.
        /// </summary>
        public int UpdateProgrammer(string arguments, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                args[0] = arguments;

                rv = mi_UpdateProgrammer.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Two inputs and two outputs: the command and the argument string in, a block number and
        /// the text out.
        /// </summary>
        public int UpdateProgrammer1(enumUpgradeFirmware cmd, string arguments, out int blockNo, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                // cmd is boxed with its enum type and handed to Invoke as it is; no conversion
                // happens in this wrapper.
                args[0] = cmd;
                args[1] = arguments;

                rv = mi_UpdateProgrammer1.Invoke(ppCom, args);

                blockNo = (int)args[2];
                strError = (string)args[3];
                ret = (int)rv;
            }
            catch
            {
                // blockNo falls back to -1 on failure.
                blockNo = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Returns the list as an untyped Array, so element types are left for callers to check.
        /// </summary>
        public int GetFamilyList(out Array familyList, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                rv = mi_GetFamilyList.Invoke(ppCom, args);

                familyList = (Array)args[0];

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                familyList = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// family goes in slot 0, and the device array and text come back in slots 1 and 2.
        /// </summary>
        public int GetDeviceList(string family, out Array deviceList, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = family;

                rv = mi_GetDeviceList.Invoke(ppCom, args);

                deviceList = (Array)args[1];

                strError = (string)args[2];
                ret = (int)rv;
            }
            catch
            {
                deviceList = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same shape as ReadBlock, but keyed by bank: the bank number in slot 0, and the bytes,
        /// sscResult and text in slots 1 to 3.
        /// </summary>
        public int ReadProtection(int bank, out byte[] block, out int sscResult, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[4];

                args[0] = bank;

                rv = mi_ReadProtection.Invoke(ppCom, args);

                block = (byte[])args[1];

                sscResult = (int)args[2];

                strError = (string)args[3];
                ret = (int)rv;

            }
            catch
            {
                block = null;
                sscResult = -1;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Both file names are inputs in slots 0 and 1; only the text comes back, in slot 2.
        /// </summary>
        public int RunFile(string scriptFile, string reportFile, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = scriptFile;
                args[1] = reportFile;

                rv = mi_RunFile.Invoke(ppCom, args);

                strError = (string)args[2];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The command string goes in slot 0 and the text comes back in slot 1.
        /// </summary>
        public int RunConsole(string cmd, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                args[0] = cmd;

                rv = mi_RunConsole.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The ID bytes are inputs here, the reverse of GetSiliconId, and the matching names come
        /// back as a string array in slot 1.
        /// </summary>
        public int GetDeviceMatchedList(byte[] siliconID, out string[] deviceList, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = siliconID;

                rv = mi_GetDeviceMatchedList.Invoke(ppCom, args);


                deviceList = (string[])args[1];

                strError = (string)args[2];
                ret = (int)rv;
            }
            catch
            {
                deviceList = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Eight slots: the name in slot 0, six outputs in slots 1 to 6 and the text in slot 7. The
        /// outputs are cast in order, so a bad value at, for example, slot 4 skips the rest.
        /// </summary>
        public int GetDeviceInfo(string deviceName, out string family, out int familyCode, out int pins, out int flashSize, out int acquireModes, out string[] siliconIDs, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[8];

                args[0] = deviceName;

                rv = mi_GetDeviceInfo.Invoke(ppCom, args);

                family = (string)args[1];
                familyCode = (int)args[2];
                pins = (int)args[3];
                flashSize = (int)args[4];
                acquireModes = (int)args[5];
                siliconIDs = (string[])args[6];

                strError = (string)args[7];
                ret = (int)rv;
            }
            catch
            {
                family = "";
                // The four int outputs are set to 0 in one chained assignment, while family
                // becomes empty and siliconIDs becomes null.
                familyCode = pins = flashSize = acquireModes = 0;
                siliconIDs = null;
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// fileName goes in slot 0, and only the text comes back.
        /// </summary>
        public int WriteHexFile(string fileName, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[2];

                args[0] = fileName;

                rv = mi_WriteHexFile.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;

            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same address-and-data layout as WriteIO, aimed at mi_WriteHexData.
        /// </summary>
        public int WriteHexData(int address, byte[] block, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = (int)(address);

                args[1] = block;

                rv = mi_WriteHexData.Invoke(ppCom, args);

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Same layout as WriteHexData, dispatched to mi_WriteHexProtection.
        /// </summary>
        public int WriteHexProtection(int address, byte[] block, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = (int)(address);

                args[1] = block;

                rv = mi_WriteHexProtection.Invoke(ppCom, args);

                strError = (string)args[2];
                ret = (int)rv;

            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// familyID is boxed into slot 0, and slot 1 returns the text.
        /// </summary>
        public int SetChipType(int familyID, out string strError)
        {

            object[] args;
            object rv;

            int ret;
            try
            {
                args = new object[2];

                args[0] = familyID;

                rv = mi_SetChipType.Invoke(ppCom, args);

                strError = (string)args[1];
                ret = (int)rv;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// The record comes back in slot 1 as an object of the target's own type, so its values are
        /// copied field by field into a new CFamilyInfo rather than cast directly.
        /// </summary>
        public int GetFamilyInfo(string familyName, out CFamilyInfo familyInfo, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = familyName;

                rv = mi_GetFamilyInfo.Invoke(ppCom, args);

                // A null slot 1 throws here, before any field is read, and ends in the catch.
                Type argsType = args[1].GetType();

                // GetField with just a name finds public fields only. A renamed or non-public
                // field yields null, and the matching GetValue below then throws.
                var iBPB_info = argsType.GetField("iBytesPerBlock");
                var iFC_info = argsType.GetField("iFamilyCode");
                var iProt_info = argsType.GetField("iProtocol");
                var sDispN_info = argsType.GetField("sDisplayName");
                var sFamN_info = argsType.GetField("sFamilyName");

                familyInfo = new CFamilyInfo();
                // Each GetValue result is unboxed or cast to the declared type, so an int field
                // holding any other boxed type makes the whole call return -1.
                familyInfo.iBytesPerBlock = (int)(iBPB_info.GetValue(args[1]));
                familyInfo.iFamilyCode = (int)(iFC_info.GetValue(args[1]));
                familyInfo.iProtocol = (int)(iProt_info.GetValue(args[1]));
                familyInfo.sDisplayName = (string)(sDispN_info.GetValue(args[1]));
                familyInfo.sFamilyName = (string)(sFamN_info.GetValue(args[1]));


                strError = (string)args[2];
                ret = (int)rv;
            }
            catch
            {
                // On failure the caller still gets a fresh CFamilyInfo rather than null.
                familyInfo = new CFamilyInfo();

                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same field-copying approach as GetFamilyInfo for a device record, with seven
        /// fields read by name from slot 1.
        /// </summary>
        public int GetDeviceInfo1(string devNameDisp, out CDeviceInfo deviceInfo, out string strError)
        {
            object[] args;
            object rv;

            int ret;

            try
            {
                args = new object[3];

                args[0] = devNameDisp;

                rv = mi_GetDeviceInfo1.Invoke(ppCom, args);

                // The record's runtime type is looked up on each call, so no field handles are
                // kept between calls.
                Type argsType = args[1].GetType();

                var iAM_info = argsType.GetField("iAcquireModes");
                var iFC_info = argsType.GetField("iFamilyCode");
                var iFS_info = argsType.GetField("iFlashSize");
                var iPins_info = argsType.GetField("iPins");
                var sFamN_info = argsType.GetField("sFamilyName");
                var silIDs_info = argsType.GetField("siliconIDs");
                var sVolt_info = argsType.GetField("sVoltage");

                deviceInfo = new CDeviceInfo();
                deviceInfo.iAcquireModes = (int)(iAM_info.GetValue(args[1]));
                deviceInfo.iFamilyCode = (int)(iFC_info.GetValue(args[1]));
                deviceInfo.iFlashSize = (int)(iFS_info.GetValue(args[1]));
                deviceInfo.iPins = (int)(iPins_info.GetValue(args[1]));
                deviceInfo.sFamilyName = (string)(sFamN_info.GetValue(args[1]));
                // siliconIDs must come back as a string array exactly; any other array type fails
                // the cast and discards the fields already copied.
                deviceInfo.siliconIDs = (string[])(silIDs_info.GetValue(args[1]));
                deviceInfo.sVoltage = (string)(sVolt_info.GetValue(args[1]));


                strError = (string)args[2];
                ret = (int)rv;
            }
            catch
            {
                // A new empty CDeviceInfo replaces the partially filled one, so callers never see
                // a half-copied record.
                deviceInfo = new CDeviceInfo();

                strError = STR_NoPP_Connected;
                ret = -1;
            }

            return ret;
        }

        #endregion
    }
}
