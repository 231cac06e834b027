using System;
using System.Reflection;
using System.Windows.Forms;

namespace PP_ComLib_Wrapper
{
    public partial class PP_ComLib_WrapperClass : IClockLibrary, IClockLibrary_3_23, IWrapper, IWrapper_3_23, IWrapper_3_10, ICom, ICom_3_28, ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10, ILibrary, ILibrary_3_28, ILibrary_3_27, ILibrary_3_13, ILibrary_3_11, ILibrary_3_10, IGui, IGui_3_10
    {
        /// <summary>
        /// The DAP acquire chip2.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_AcquireChip2(byte[] mode, out string strError)
        {
            // Every wrapper below follows one pattern: inputs and null placeholders go into an
            // args array, and after Invoke the out and ref values are read back from the same
            // array slots by position, so slot order must match the target method's parameter
            // order.
            try
            {
                object[] args = new object[] { mode, null };
                object result = mi_DAP_AcquireChip2.Invoke(ppCom, args);
                strError = (string)args[1];
                // The boxed return value is unboxed as int, so the target method must return
                // exactly int or the cast throws and the call reports -1.
                return (int)result;
            }
            catch
            {
                // Any exception, including a null method info or component before loading, an
                // invocation failure or a bad cast, gives -1 with the no-programmer message and
                // default out values.
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The jtag shift ir.
        /// </summary>
        /// <param name="irSize">
        /// The ir size.
        /// </param>
        /// <param name="irIn">
        /// The ir in.
        /// </param>
        /// <param name="irOut">
        /// The ir out.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int JTAG_ShiftIR(int irSize, byte[] irIn, out byte[] irOut, out string strError)
        {
            try
            {
                // Slot 2 receives the shifted-out IR bits and slot 3 the error text.
                object[] args = new object[] { irSize, irIn, null, null };
                object result = mi_JTAG_ShiftIR.Invoke(ppCom, args);
                irOut = (byte[])args[2];
                strError = (string)args[3];
                return (int)result;
            }
            catch
            {
                irOut = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The get device list by silicon id.
        /// </summary>
        /// <param name="siliconID">
        /// The silicon id.
        /// </param>
        /// <param name="ignoreRevisionID">
        /// The ignore revision id.
        /// </param>
        /// <param name="deviceList">
        /// The device list.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int GetDeviceListBySiliconID(byte[] siliconID, byte ignoreRevisionID, out string[] deviceList, out string strError)
        {
            try
            {
                // The byte flag is passed boxed as a byte, so the target parameter must be of type
                // byte for reflection binding to succeed.
                object[] args = new object[] { siliconID, ignoreRevisionID, null, null };
                object result = mi_GetDeviceListBySiliconID.Invoke(ppCom, args);
                deviceList = (string[])args[2];
                strError = (string)args[3];
                return (int)result;
            }
            catch
            {
                deviceList = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The hex compatible with superset part.
        /// </summary>
        /// <param name="idType">
        /// The id type.
        /// </param>
        /// <param name="hexID">
        /// The hex id.
        /// </param>
        /// <param name="chipID">
        /// The chip id.
        /// </param>
        /// <param name="compatible">
        /// The compatible.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int HEX_CompatibleWithSupersetPart(enumChipIDType idType, byte[] hexID, byte[] chipID, out bool compatible, out string strError)
        {
            try
            {
                object[] args = new object[] { idType, hexID, chipID, null, null };
                object result = mi_HEX_CompatibleWithSupersetPart.Invoke(ppCom, args);
                compatible = (bool)args[3];
                strError = (string)args[4];
                return (int)result;
            }
            catch
            {
                compatible = false;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The get rows per array in flash.
        /// </summary>
        /// <param name="rowsPerArray">
        /// The rows per array.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int GetRowsPerArrayInFlash(out int rowsPerArray, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null };
                object result = mi_GetRowsPerArrayInFlash.Invoke(ppCom, args);
                // Unboxing needs the exact type: if the target's out parameter is not int, this
                // cast throws and the call falls into the catch.
                rowsPerArray = (int)args[0];
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                rowsPerArray = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fl_ init.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FL_Init(byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { data, null };
                object result = mi_FL_Init.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fl_ program sector.
        /// </summary>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FL_ProgramSector(int address, byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { address, data, null };
                object result = mi_FL_ProgramSector.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fl_ program page.
        /// </summary>
        /// <param name="pageID">
        /// The page id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FL_ProgramPage(int pageID, byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { pageID, data, null };
                object result = mi_FL_ProgramPage.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fl_ un init.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FL_UnInit(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_FL_UnInit.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ fl_ program row from hex.
        /// </summary>
        /// <param name="pageID">
        /// The page id.
        /// </param>
        /// <param name="size">
        /// The size.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_FL_ProgramRowFromHex(int pageID, int size, out string strError)
        {
            try
            {
                object[] args = new object[] { pageID, size, null };
                object result = mi_FM0_FL_ProgramRowFromHex.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ verify row from hex one read.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="size">
        /// The size.
        /// </param>
        /// <param name="chipData">
        /// The chip data.
        /// </param>
        /// <param name="verResult">
        /// The ver result.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_VerifyRowFromHexOneRead(int rowID, int size, byte[] chipData, out int verResult, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, size, chipData, null, null };
                object result = mi_FM0_VerifyRowFromHexOneRead.Invoke(ppCom, args);
                // The out value comes back boxed as a byte and is widened to int here; a target
                // that returned an int in this slot would make the unbox fail.
                verResult = (byte)args[3];
                strError = (string)args[4];
                return (int)result;
            }
            catch
            {
                verResult = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ program row.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_ProgramRow(int rowID, byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, data, null };
                object result = mi_FM0_ProgramRow.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ erase all.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_EraseAll(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_FM0_EraseAll.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ check sum.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="checkSum">
        /// The check sum.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_CheckSum(int rowID, out int checkSum, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null, null };
                object result = mi_FM0_CheckSum.Invoke(ppCom, args);
                checkSum = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                checkSum = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ read row.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_ReadRow(int rowID, out byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null, null };
                object result = mi_FM0_ReadRow.Invoke(ppCom, args);
                data = (byte[])args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ get flash info.
        /// </summary>
        /// <param name="rowPerFlash">
        /// The row per flash.
        /// </param>
        /// <param name="rowSize">
        /// The row size.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null, null };
                object result = mi_FM0_GetFlashInfo.Invoke(ppCom, args);
                rowPerFlash = (int)args[0];
                rowSize = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                rowPerFlash = 0;
                rowSize = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ program row from hex.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_ProgramRowFromHex(int rowID, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null };
                object result = mi_FM0_ProgramRowFromHex.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ verify row from hex.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="verResult">
        /// The ver result.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_VerifyRowFromHex(int rowID, out int verResult, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null, null };
                object result = mi_FM0_VerifyRowFromHex.Invoke(ppCom, args);
                verResult = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                verResult = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ get silicon id.
        /// </summary>
        /// <param name="SiliconID">
        /// The silicon id.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_GetSiliconID(out byte[] SiliconID, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null };
                object result = mi_FM0_GetSiliconID.Invoke(ppCom, args);
                SiliconID = (byte[])args[0];
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                SiliconID = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The fm 0_ erase sector.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int FM0_EraseSector(int rowID, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null };
                object result = mi_FM0_EraseSector.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ write row.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_WriteRow(int rowID, byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, data, null };
                object result = mi_PSoC6_WriteRow.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ program row.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ProgramRow(int rowID, byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, data, null };
                object result = mi_PSoC6_ProgramRow.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ erase all.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_EraseAll(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_PSoC6_EraseAll.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ erase row.
        /// </summary>
        /// <param name="rowAddr">
        /// The row addr.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_EraseRow(int rowAddr, out string strError)
        {
            try
            {
                object[] args = new object[] { rowAddr, null };
                object result = mi_PSoC6_EraseRow.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ check sum.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="checkSum">
        /// The check sum.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_CheckSum(int rowID, out int checkSum, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null, null };
                object result = mi_PSoC6_CheckSum.Invoke(ppCom, args);
                checkSum = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                checkSum = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ write protection.
        /// </summary>
        /// <param name="lifeCycle">
        /// The life cycle.
        /// </param>
        /// <param name="secureRestrict">
        /// The secure restrict.
        /// </param>
        /// <param name="deadRestrict">
        /// The dead restrict.
        /// </param>
        /// <param name="voltageVerification">
        /// The voltage verification.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_WriteProtection(byte lifeCycle, byte[] secureRestrict, byte[] deadRestrict, bool voltageVerification, out string strError)
        {
            try
            {
                // Argument order is life cycle, secure-restrict bytes, dead-restrict bytes,
                // voltage flag, then the error slot at index 4.
                object[] args = new object[] { lifeCycle, secureRestrict, deadRestrict, voltageVerification, null };
                object result = mi_PSoC6_WriteProtection.Invoke(ppCom, args);
                strError = (string)args[4];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ write custom data.
        /// </summary>
        /// <param name="customerData">
        /// The customer data.
        /// </param>
        /// <param name="voltageVerification">
        /// The voltage verification.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_WriteCustomData(byte[] customerData, bool voltageVerification, out string strError)
        {
            try
            {
                object[] args = new object[] { customerData, voltageVerification, null };
                object result = mi_PSoC6_WriteCustomData.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ write custom data from hex.
        /// </summary>
        /// <param name="voltageVerification">
        /// The voltage verification.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_WriteCustomDataFromHex(bool voltageVerification, out string strError)
        {
            try
            {
                object[] args = new object[] { voltageVerification, null };
                object result = mi_PSoC6_WriteCustomDataFromHex.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ read efuse data.
        /// </summary>
        /// <param name="offset">
        /// The offset.
        /// </param>
        /// <param name="size">
        /// The size.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ReadEfuseData(uint offset, uint size, out byte[] data, out string strError)
        {
            try
            {
                // The uint arguments are boxed as uint; the target's parameters must also be uint
                // for binding.
                object[] args = new object[] { offset, size, null, null };
                object result = mi_PSoC6_ReadEfuseData.Invoke(ppCom, args);
                data = (byte[])args[2];
                strError = (string)args[3];
                return (int)result;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ verify protect.
        /// </summary>
        /// <param name="offset">
        /// The offset.
        /// </param>
        /// <param name="size">
        /// The size.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_VerifyProtect(uint offset, uint size, out string strError)
        {
            try
            {
                object[] args = new object[] { offset, size, null };
                object result = mi_PSoC6_VerifyProtect.Invoke(ppCom, args);
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ check efuse integrity.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_CheckEfuseIntegrity(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_PSoC6_CheckEfuseIntegrity.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ read row.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ReadRow(int rowID, out byte[] data, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null, null };
                object result = mi_PSoC6_ReadRow.Invoke(ppCom, args);
                data = (byte[])args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ read protection.
        /// </summary>
        /// <param name="chipProtect">
        /// The chip protect.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ReadProtection(out byte chipProtect, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null };
                object result = mi_PSoC6_ReadProtection.Invoke(ppCom, args);
                // The protection state is unboxed as a byte, so the component must return exactly
                // a byte here.
                chipProtect = (byte)args[0];
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                chipProtect = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ protect all.
        /// </summary>
        /// <param name="voltageVerification">
        /// The voltage verification.
        /// </param>
        /// <param name="treatErrorAsWarning">
        /// The treat error as warning.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ProtectAll(bool voltageVerification, out bool treatErrorAsWarning, out string strError)
        {
            try
            {
                object[] args = new object[] { voltageVerification, null, null };
                object result = mi_PSoC6_ProtectAll.Invoke(ppCom, args);
                // The flag is read back from slot 1 and must be a boxed bool, or the call reports
                // -1.
                treatErrorAsWarning = (bool)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                treatErrorAsWarning = false;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ get flash info.
        /// </summary>
        /// <param name="rowPerFlash">
        /// The row per flash.
        /// </param>
        /// <param name="rowSize">
        /// The row size.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null, null };
                object result = mi_PSoC6_GetFlashInfo.Invoke(ppCom, args);
                rowPerFlash = (int)args[0];
                rowSize = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                rowPerFlash = 0;
                rowSize = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ program row from hex.
        /// </summary>
        /// <param name="rowID">
        /// The row id.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_ProgramRowFromHex(int rowID, out string strError)
        {
            try
            {
                object[] args = new object[] { rowID, null };
                object result = mi_PSoC6_ProgramRowFromHex.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ verify row from hex.
        /// </summary>
        /// <param name="hexRowID">
        /// The hex row id.
        /// </param>
        /// <param name="verResult">
        /// The ver result.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_VerifyRowFromHex(int hexRowID, out int verResult, out string strError)
        {
            try
            {
                object[] args = new object[] { hexRowID, null, null };
                object result = mi_PSoC6_VerifyRowFromHex.Invoke(ppCom, args);
                verResult = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                verResult = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ get silicon id.
        /// </summary>
        /// <param name="SiliconID">
        /// The silicon id.
        /// </param>
        /// <param name="familyIdHi">
        /// The family id hi.
        /// </param>
        /// <param name="familyIdLo">
        /// The family id lo.
        /// </param>
        /// <param name="revisionIdMaj">
        /// The revision id maj.
        /// </param>
        /// <param name="revisionIdMin">
        /// The revision id min.
        /// </param>
        /// <param name="siliconIdHi">
        /// The silicon id hi.
        /// </param>
        /// <param name="siliconIdLo">
        /// The silicon id lo.
        /// </param>
        /// <param name="sromFmVersionMaj">
        /// The srom fm version maj.
        /// </param>
        /// <param name="sromFmVersionMin">
        /// The srom fm version min.
        /// </param>
        /// <param name="protectState">
        /// The protect state.
        /// </param>
        /// <param name="lifeCycleStage">
        /// The life cycle stage.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_GetSiliconID(out object SiliconID, out int familyIdHi, out int familyIdLo, out int revisionIdMaj, out int revisionIdMin, out int siliconIdHi, out int siliconIdLo, out int sromFmVersionMaj, out int sromFmVersionMin, out int protectState, out int lifeCycleStage, out string strError)
        {
            try
            {
                // Twelve slots match the twelve parameters: one silicon ID object, ten ints in
                // declaration order, then the error text in slot 11.
                object[] args = new object[] { null, null, null, null, null, null, null, null, null, null, null, null };
                object result = mi_PSoC6_GetSiliconID.Invoke(ppCom, args);
                // The silicon ID slot is passed through as object without a cast, so its runtime
                // type is whatever the component sets.
                SiliconID = args[0];
                familyIdHi = (int)args[1];
                familyIdLo = (int)args[2];
                revisionIdMaj = (int)args[3];
                revisionIdMin = (int)args[4];
                siliconIdHi = (int)args[5];
                siliconIdLo = (int)args[6];
                sromFmVersionMaj = (int)args[7];
                sromFmVersionMin = (int)args[8];
                protectState = (int)args[9];
                lifeCycleStage = (int)args[10];
                strError = (string)args[11];
                return (int)result;
            }
            catch
            {
                // On failure every output is zeroed so that the caller never sees partially filled
                // values.
                SiliconID = null;
                familyIdHi = 0;
                familyIdLo = 0;
                revisionIdMaj = 0;
                revisionIdMin = 0;
                siliconIdHi = 0;
                siliconIdLo = 0;
                sromFmVersionMaj = 0;
                sromFmVersionMin = 0;
                protectState = 0;
                lifeCycleStage = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The ps o c 6_ write row from hex.
        /// </summary>
        /// <param name="hexRowID">
        /// The hex row id.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int PSoC6_WriteRowFromHex(int hexRowID, out string strError)
        {
            try
            {
                object[] args = new object[] { hexRowID, null };
                object result = mi_PSoC6_WriteRowFromHex.Invoke(ppCom, args);
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }


        #region Misc Functions

        #region PSOC 5

        /// <summary>
        /// The h ex_ get row address.
        /// </summary>
        /// <param name="hexRowID">
        /// The hex row id.
        /// </param>
        /// <param name="rowAddr">
        /// The row addr.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int HEX_GetRowAddress(int hexRowID, out int rowAddr, out string strError)
        {
            try
            {
                object[] args = new object[] { hexRowID, null, null };
                object result = mi_HEX_GetRowAddress.Invoke(ppCom, args);
                rowAddr = (int)args[1];
                strError = (string)args[2];
                return (int)result;
            }
            catch
            {
                rowAddr = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The h ex_ get rows count.
        /// </summary>
        /// <param name="rowsPerHex">
        /// The rows per hex.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int HEX_GetRowsCount(out int rowsPerHex, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null };
                object result = mi_HEX_GetRowsCount.Invoke(ppCom, args);
                rowsPerHex = (int)args[0];
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                rowsPerHex = 0;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// The dap_ jt a g to s wd.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_JTAGtoSWD(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_JTAGtoSWD.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The dap_ s wd to jtag.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_SWDtoJTAG(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_SWDtoJTAG.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The dap_ jt a g to d s.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_JTAGtoDS(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_JTAGtoDS.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The dap_ s wd to ds.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_SWDtoDS(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_SWDtoDS.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The dap_ d sto swd.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_DStoSWD(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_DStoSWD.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The dap_ d sto jtag.
        /// </summary>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int DAP_DStoJTAG(out string strError)
        {
            try
            {
                object[] args = new object[] { null };
                object result = mi_DAP_DStoJTAG.Invoke(ppCom, args);
                strError = (string)args[0];
                return (int)result;
            }
            catch
            {
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        /// <summary>
        /// The get opened port.
        /// </summary>
        /// <param name="port">
        /// The port.
        /// </param>
        /// <param name="strError">
        /// The str error.
        /// </param>
        /// <returns>
        /// </returns>
        public int GetOpenedPort(out string port, out string strError)
        {
            try
            {
                object[] args = new object[] { null, null };
                object result = mi_GetOpenedPort.Invoke(ppCom, args);
                port = (string)args[0];
                strError = (string)args[1];
                return (int)result;
            }
            catch
            {
                // Unlike the other wrappers the port falls back to an empty string rather than
                // null.
                port = string.Empty;
                strError = STR_NoPP_Connected;
                return -1;
            }
        }

        #endregion

        #region PSoC Programmer GUI

        /// <summary>
        /// The load programmer gui.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// </returns>
        private int LoadProgrammerGUI(string path)
        {
            // Returns S_OK on success and E_FAIL on failure, with the reason stored in
            // m_sLastError.
            int result = S_OK;

            try
            {
                // Create Assembly for the GUI
                asm_ppGui = Assembly.LoadFrom(path + @"\" + STR_PP_GUI);
                // Assembly.LoadFrom throws rather than returning null when the file is missing, so
                // failures normally reach the catch block.
                if (asm_ppGui == null)
                {
                    m_sLastError = "Can not load " + STR_PP_GUI + " assembly";
                    return E_FAIL;
                }
                // Get Type for PP_GUI class
                System.Type classType_ppGui = asm_ppGui.GetType("PSoC_Programmer.FormMain");

                // Create instance of PP_GUI class
                ppGui = Activator.CreateInstance(classType_ppGui);

                // Find GUI methods and properties
                this.GetMethodInfo_GUI(classType_ppGui);
                this.GetPropertyInfo_GUI(classType_ppGui);
            }
            catch (Exception ex)
            {
                // A missing type from GetType gives null, and CreateInstance then throws, so that
                // case also ends here with E_FAIL.
                m_sLastError = ex.Message;
                result = E_FAIL;
            }
            return result;
        }

        /// <summary>
        /// The get method info_gui.
        /// </summary>
        /// <param name="ppType">
        /// The pp type.
        /// </param>
        /// <returns>
        /// </returns>
        private bool GetMethodInfo_GUI(System.Type ppType)
        {
            bool Found = true;

            // An empty Type array selects the parameterless overloads of Show and ShowDialog that
            // Form declares, avoiding an ambiguous match with the owner-taking overloads.
            mi_gui_Show = ppType.GetMethod("Show", new Type[] { });
            if (mi_gui_Show == null)
                Found = false;

            mi_gui_ShowDialog = ppType.GetMethod("ShowDialog", new Type[] { });
            if (mi_gui_ShowDialog == null)
                Found = false;

            mi_gui_GetDocument = ppType.GetMethod("GetDocument", new Type[] { });
            if (mi_gui_GetDocument == null)
                Found = false;

            // False if any of the three methods is missing, but every lookup is still tried so
            // that the ones found are stored.
            return Found;
        }

        /// <summary>
        /// The get property info_gui.
        /// </summary>
        /// <param name="ppType">
        /// The pp type.
        /// </param>
        /// <returns>
        /// </returns>
        private bool GetPropertyInfo_GUI(System.Type ppType)
        {
            // False when the type has no IsDisposed property, in which case IsGuiDisposed always
            // reports true.
            bool Found = true;
            pi_gui_IsDisposed = ppType.GetProperty("IsDisposed");
            if (pi_gui_IsDisposed == null)
                Found = false;

            return Found;
        }

        /// <summary>
        /// The gui_ create.
        /// </summary>
        /// <returns>
        /// </returns>
        private Form gui_Create()
        {
            int ret;
            Form f = null;

            PP_Info ppInfo;
            // The GUI assembly is loaded from the folder of the active programmer install; if that
            // lookup fails no form is created and null is returned.
            ret = w_GetActivePP(out ppInfo);
            if (!this.SUCCEEDED(ret))
                return null;

            ret = LoadProgrammerGUI(ppInfo.path);
            if (this.SUCCEEDED(ret))
                f = this.ppGui as Form;
            return f;
        }

        /// <summary>
        /// Method checks if the GUI form has been disposed,
        /// so that a new one is created on the next show.
        /// </summary>
        /// <returns>
        /// </returns>
        private bool IsGuiDisposed()
        {
            bool Result = true;

            try
            {
                // Any failure reading the property, including ppGui or pi_gui_IsDisposed being
                // null before the first load, counts as disposed so that the caller creates a new
                // form.
                Result = (bool)pi_gui_IsDisposed.GetValue(ppGui, null);
            }
            catch
            {
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// The gui_ show.
        /// </summary>
        public void gui_Show()
        {
            try
            {
                Form f = null;
                // A disposed or never-created form cannot be shown again, so a new instance is
                // loaded; otherwise the live one is restored from minimized or brought up through
                // ShowGUI.
                if (IsGuiDisposed())
                {
                    f = gui_Create();
                    mi_gui_Show.Invoke(ppGui, null);
                }
                else
                {
                    f = ppGui as Form;
                    // Only the window state is changed here when minimized; ShowGUI is called only
                    // when the form is already in normal or maximized state.
                    if (f.WindowState == FormWindowState.Minimized)
                        f.WindowState = FormWindowState.Normal;
                    else
                        gui_ShowGUI(true);
                }
            }
            catch { }
        }

        /// <summary>
        /// The gui_ show dialog.
        /// </summary>
        /// <returns>
        /// </returns>
        public DialogResult gui_ShowDialog()
        {
            try
            {
                Form f = gui_Create();
                if (f == null)
                    return DialogResult.None;

                // ShowDialog blocks until the window closes; ppGui is then cleared, so the next
                // gui_Show finds IsGuiDisposed true (the property read on null throws and is
                // caught) and builds a fresh form instead of reusing the closed one.
                object dlgRes = mi_gui_ShowDialog.Invoke(ppGui, null);
                ppGui = null;
                return (DialogResult)dlgRes;
            }
            catch
            {
                // Failure to build or show the dialog is reported as DialogResult.None, the same
                // value returned when no form could be created.
                return DialogResult.None;
            }
        }

        /// <summary>
        /// The gui_ get document.
        /// </summary>
        /// <returns>
        /// </returns>
        private Object gui_GetDocument()
        {
            try
            {
                // Returns null when the form has not been loaded or the call fails, which the
                // gui_Set methods then absorb in their own catch blocks.
                return mi_gui_GetDocument.Invoke(ppGui, null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The gui_ set active family.
        /// </summary>
        /// <param name="familyName">
        /// The family name.
        /// </param>
        public void gui_SetActiveFamily(string familyName)
        {
            try
            {
                object document = gui_GetDocument();
                // The document is reached by late binding; if GetDocument returned null or the
                // action name is absent the exception is swallowed and nothing happens.
                document.GetType().InvokeMember(
                    "actSetActiveFamily",
                    BindingFlags.InvokeMethod,
                    null, document, new object[] { familyName });
            }
            catch { }
        }

        /// <summary>
        /// The gui_ set active device.
        /// </summary>
        /// <param name="deviceName">
        /// The device name.
        /// </param>
        public void gui_SetActiveDevice(string deviceName)
        {
            try
            {
                object document = gui_GetDocument();
                document.GetType().InvokeMember(
                    "actSetActiveDevice",
                    BindingFlags.InvokeMethod,
                    null, document, new object[] { deviceName });
            }
            catch { }
        }

        /// <summary>
        /// The gui_ set hex file.
        /// </summary>
        /// <param name="hexFile">
        /// The hex file.
        /// </param>
        public void gui_SetHexFile(string hexFile)
        {
            try
            {
                object document = gui_GetDocument();
                document.GetType().InvokeMember(
                    "actSetHexFile",
                    BindingFlags.InvokeMethod,
                    null, document, new object[] { hexFile });
            }
            catch { }
        }

        /// <summary>
        /// The gui_ show gui.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public void gui_ShowGUI(bool state)
        {
            try
            {
                object document = gui_GetDocument();
                document.GetType().InvokeMember(
                    "ShowGUI",
                    BindingFlags.InvokeMethod,
                    null, document, new object[] { state });
            }
            catch { }
        }

        #endregion

        #region PSoC Programmer Library

        /// <summary>
        /// The load programmer library.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// </returns>
        private int LoadProgrammerLibrary(string path)
        {
            int result = S_OK;

            try
            {
                // Create Assembly for the programmer library
                asm_ppLib = Assembly.LoadFrom(path + @"\" + STR_PP_LIB);
                // As with the GUI load, a missing file throws and ends in the catch, which also
                // sets m_sLastError.
                if (asm_ppLib == null)
                {
                    m_sLastError = "Can not load " + STR_PP_LIB + " assembly";
                    return E_FAIL;
                }

                // Get Type for PP_Library Class
                System.Type classType_PPLib = asm_ppLib.GetType("ProgrammerLibrary.ProgrammerOperations");

                // Create instance of PP_Library class
                ppLib = Activator.CreateInstance(classType_PPLib);

                // Find PP_Library methods, events and fields
                this.GetMethodInfo_LIB(classType_PPLib);
                // The event and field lookups must run before the handler wiring below, which
                // dereferences the ei_lib_ members they fill in.
                this.GetEventInfo_LIB(classType_PPLib);
                // The boolean results of these lookups are ignored; a missing member shows up
                // later as a null reference caught by the handler below.
                this.GetFieldInfo_LIB(classType_PPLib);

                // add event handlers
                Delegate handler = Delegate.CreateDelegate(
                    ei_lib_AppendTextToLog.EventHandlerType, this, "_eventAppendTextToLog");
                ei_lib_AppendTextToLog.AddEventHandler(ppLib, handler);

                handler = Delegate.CreateDelegate(
                    ei_lib_AppendRangeToLog.EventHandlerType, this, "_eventAppendRangeToLog");
                ei_lib_AppendRangeToLog.AddEventHandler(ppLib, handler);

                handler = Delegate.CreateDelegate(
                   ei_lib_UpdateProgressBar.EventHandlerType, this, "_eventUpdateProgressBar");
                ei_lib_UpdateProgressBar.AddEventHandler(ppLib, handler);

                handler = Delegate.CreateDelegate(
                   ei_lib_UpdatePowerStatus.EventHandlerType, this, "_eventUpdatePowerStatus");
                ei_lib_UpdatePowerStatus.AddEventHandler(ppLib, handler);

                handler = Delegate.CreateDelegate(
                   ei_lib_UpdateChipName.EventHandlerType, this, "_eventUpdateChipName");
                ei_lib_UpdateChipName.AddEventHandler(ppLib, handler);

                handler = Delegate.CreateDelegate(
                   ei_lib_IGenProg.EventHandlerType, this, "_eventIGenProg");
                ei_lib_IGenProg.AddEventHandler(ppLib, handler);
            }
            catch (Exception ex)
            {
                m_sLastError = ex.Message;
                // Any exception from loading, type lookup, instantiation or handler wiring is
                // reduced to E_FAIL with its message kept in m_sLastError; members set before the
                // failure stay assigned.
                result = E_FAIL;
            }
            return result;
        }

        #endregion
    }
}
