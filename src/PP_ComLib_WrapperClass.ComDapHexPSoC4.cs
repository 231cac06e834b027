/*
 * Forwards each public call to a matching method on the ppCom object through a reflection handle
 * held in the mi_ field of the same name. Inputs are packed into an Object array, with null
 * placeholders in the slots the callee fills as out parameters. After Invoke returns, the out
 * values are read back from that same array by position, unboxed to their declared types, and the
 * callee's Int32 result is returned as is. Any exception, whether from the call or from an
 * unboxing cast, is swallowed: numeric outs become 0, array outs null, error text becomes
 * STR_NoPP_Connected, and -1 is returned. The methods share only ppCom and the mi_ handles; if
 * either is null, the exception lands in the same catch.
 */
using System;

namespace PP_ComLib_Wrapper
{
	/// <summary>
	/// A Wrapper Class for COM Library
	/// </summary>
	public partial class PP_ComLib_WrapperClass : IClockLibrary, IClockLibrary_3_23, IWrapper, IWrapper_3_23, IWrapper_3_10, ICom, ICom_3_28, ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10, ILibrary, ILibrary_3_28, ILibrary_3_27, ILibrary_3_13, ILibrary_3_11, ILibrary_3_10, IGui, IGui_3_10
    {
        #region New Addings from Version 3.20

        /// <summary>
        /// blockID occupies slot 0, while slots 1 and 2 start null and are filled by the callee
        /// with the checksum and the error text, so they are read only after Invoke returns.
        /// </summary>
        public Int32 CheckSum_(Int32 blockID, out Int16 checksum, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { blockID, null, null };
                // Reflection writes out-parameter values back into this same array, so the array
                // must not be rebuilt or reordered between the call and the reads that follow.
                Object result = mi_CheckSum_.Invoke(ppCom, parameters);

                // Unboxing needs the exact boxed type, so this slot must hold an Int16. Any other
                // type throws here, and the method falls into the catch and reports -1 even though
                // the call already ran.
                checksum = ((Int16)parameters[1]);
                strError = ((String)parameters[2]);
				
				// The callee's status code passes through unchanged. A null result would throw on
				// unboxing and also end in the catch.
				return (Int32)result;

            }
            catch
            {
                // The bare catch treats connection failures, exceptions raised inside the callee
                // and cast failures alike. Every caller sees the same -1 and STR_NoPP_Connected,
                // with checksum zeroed to satisfy the out contract.
                checksum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// Same shape as CheckSum_ but with bank inserted at slot 1, which shifts the outputs to
        /// slots 2 and 3; for example, blockID 4 and bank 1 build {4, 1, null, null}.
        /// </summary>
        public Int32 CheckSum1_(Int32 blockID, Int32 bank, out Int16 checksum, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { blockID, bank, null, null };
                Object result = mi_CheckSum1_.Invoke(ppCom, parameters);


                checksum = ((Int16)parameters[2]);
                strError = ((String)parameters[3]);

				return (Int32)result;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// Takes no inputs, so both slots start null: slot 0 returns the checksum, unboxed as
        /// Int16, and slot 1 returns the error text.
        /// </summary>
        public Int32 ReadHexChecksum_(out Int16 checksum, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { null, null };
                Object result = mi_ReadHexChecksum_.Invoke(ppCom, parameters);

                checksum = ((Int16)parameters[0]);
                strError = ((String)parameters[1]);

				return (Int32)result;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The revision ID is unboxed from slot 0 as an Int16 and then widened to the Int32 out
        /// parameter. A boxed Int32 in that slot would fail the unbox and the method would return
        /// -1.
        /// </summary>
        public Int32 GetProgrammerRevID(out Int32 revID, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { null, null };
                Object result = mi_GetProgrammerRevID.Invoke(ppCom, parameters);

                revID = ((Int16)parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                revID = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        #endregion

        #region New Addings from Version 3.17

        /// <summary>
        /// arrayID and rowID fill slots 0 and 1. Only the error text comes back, in slot 2, and the
        /// return value is the callee's status.
        /// </summary>
        public Int32 PSoC3_EraseRow(Int32 arrayID, Int32 rowID, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { arrayID, rowID, null };
                Object result = mi_PSoC3_EraseRow.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);

				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The three inputs occupy slots 0 to 2, so the checksum lands in slot 3 and the error text
        /// in slot 4. Unlike CheckSum_, the checksum here is unboxed as Int32.
        /// </summary>
        public Int32 PSoC3_CheckSum_(Int32 arrayID, Int32 startRowID, Int32 noOfRows, out Int32 checksum, out String strError)
        {
            try
            {
                Object[] parameters = new Object[5] { arrayID, startRowID, noOfRows, null, null };
                Object result = mi_PSoC3_CheckSum_.Invoke(ppCom, parameters);


                checksum = ((Int32)parameters[3]);
                strError = ((String)parameters[4]);
				
				return (Int32)result;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The enum arguments are boxed as their enum types in slots 0 and 1, and freq and extra
        /// follow as given, including a null extra. Only slot 4 is read back; any argument mismatch
        /// raised by Invoke is caught like other failures.
        /// </summary>
        public Int32 SPI_ConfigureBus(enumSpiBitOrder bitOrder, enumSpiMode spiMode, Int32 freq, Byte[] extra, out String strError)
        {
            try
            {
                Object[] parameters = new Object[5] { bitOrder, spiMode, freq, extra, null };

                Object result = mi_SPI_ConfigureBus.Invoke(ppCom, parameters);


                strError = ((String)parameters[4]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// dataIN goes out in slot 1 and the received bytes come back in slot 2. A null slot gives
        /// a null dataOUT rather than an exception, because a reference cast of null succeeds.
        /// </summary>
        public Int32 SPI_DataTransfer(Int32 transMode, Byte[] dataIN, out Byte[] dataOUT, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { transMode, dataIN, null, null };
                Object result = mi_SPI_DataTransfer.Invoke(ppCom, parameters);


                dataOUT = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The frequency list comes back as a UInt32 array in slot 0. Both a null slot and the
        /// catch leave freq null, so only the return code tells a failed call from an empty answer.
        /// </summary>
        public Int32 SPI_GetSupportedFreq(out UInt32[] freq, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { null, null };
                Object result = mi_SPI_GetSupportedFreq.Invoke(ppCom, parameters);


                freq = ((UInt32[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                freq = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The only wrapper here without an error-text output. The PID travels in slot 0, nothing
        /// is read back from the array, and a failure gives just -1.
        /// </summary>
        public Int32 SetMp3OwnerPID(Int32 mp3OwnerPID)
        {
            try
            {
                Object[] parameters = new Object[1] { mp3OwnerPID };
                Object result = mi_SetMp3OwnerPID.Invoke(ppCom, parameters);


                return (Int32)result;

            }
            catch
            {
				return -1;
            }
        }

        #endregion

        #region New addings in Version 3.16 to support CY8C3x

        /// <summary>
        /// arrayID goes in slot 0. Row size, rows per array and error text come back in slots 1 to
        /// 3, and both counts are unboxed as Int32.
        /// </summary>
        public Int32 PSoC3_GetEepromArrayInfo(Int32 arrayID, out Int32 rowSize, out Int32 rowsPerArray, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { arrayID, null, null, null };
                Object result = mi_PSoC3_GetEepromArrayInfo.Invoke(ppCom, parameters);

                rowSize = ((Int32)parameters[1]);
                rowsPerArray = ((Int32)parameters[2]);

                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                // Both geometry outputs are zeroed on failure, so a product such as rowSize ×
                // rowsPerArray taken after a failed call comes out as 0.
                rowSize = 0;
                rowsPerArray = 0;

                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// Mirrors PSoC3_EraseRow, with sectorID in slot 1 in place of rowID and error text still
        /// in slot 2.
        /// </summary>
        public Int32 PSoC3_EraseSector(Int32 arrayID, Int32 sectorID, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { arrayID, sectorID, null };
                Object result = mi_PSoC3_EraseSector.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }
        #endregion

        #region New Addings from Version 3.14

        /// <summary>
        /// Single-slot call: the array holds only the error-text placeholder, which is read back
        /// from slot 0 after the callee fills it.
        /// </summary>
        public Int32 DAP_Acquire(out String strError)
        {
            try
            {
                Object[] parameters = new Object[1] { null };
                Object result = mi_DAP_Acquire.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same single-slot layout as DAP_Acquire, but routed through its own handle,
        /// mi_DAP_AcquireChip.
        /// </summary>
        public Int32 DAP_AcquireChip(out String strError)
        {
            try
            {
                Object[] parameters = new Object[1] { null };
                Object result = mi_DAP_AcquireChip.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same single-slot layout again, with the error text read from slot 0 and the callee's
        /// status returned.
        /// </summary>
        public Int32 DAP_InitChip(out String strError)
        {
            try
            {
                Object[] parameters = new Object[1] { null };
                Object result = mi_DAP_InitChip.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// baseAddr and data go in slots 0 and 1 as boxed Int32 values. Only the error text in slot
        /// 2 is read back.
        /// </summary>
        public Int32 DAP_WriteIO(Int32 baseAddr, Int32 data, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { baseAddr, data, null };
                Object result = mi_DAP_WriteIO.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// The value read comes back in slot 1, unboxed as Int32. On failure it is 0, which only
        /// the -1 return distinguishes from a real zero read.
        /// </summary>
        public Int32 DAP_ReadIO(Int32 baseAddr, out Int32 data, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { baseAddr, null, null };
                Object result = mi_DAP_ReadIO.Invoke(ppCom, parameters);

                data = ((Int32)parameters[1]);

                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                data = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// All three inputs, including timeOut, are forwarded unchanged. The wrapper adds no timing
        /// of its own, so how long the call blocks depends entirely on the callee.
        /// </summary>
        public Int32 DAP_PollIO(Int32 baseAddr, Int32 expectedData, Int32 timeOut, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { baseAddr, expectedData, timeOut, null };
                Object result = mi_DAP_PollIO.Invoke(ppCom, parameters);


                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same slot layout as DAP_PollIO, with expectedMask in slot 1 instead of expectedData,
        /// routed to its own handle.
        /// </summary>
        public Int32 DAP_PollIO1(Int32 baseAddr, Int32 expectedMask, Int32 timeOut, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { baseAddr, expectedMask, timeOut, null };
                Object result = mi_DAP_PollIO1.Invoke(ppCom, parameters);


                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Single-slot layout: only the error text is exchanged, read back from slot 0.
        /// </summary>
        public Int32 DAP_ReleaseChip(out String strError)
        {
            try
            {
                Object[] parameters = new Object[1] { null};
                Object result = mi_DAP_ReleaseChip.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// The ID bytes come back as a Byte array in slot 0 and the error text in slot 1. Failure
        /// leaves jtagID null.
        /// </summary>
        public Int32 DAP_GetJtagID(out Byte[] jtagID, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] {null,null};
                Object result = mi_DAP_GetJtagID.Invoke(ppCom, parameters);

                jtagID = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                jtagID = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }
        #endregion

        #region New Addings from Version 3.13

        /// <summary>
        /// mode is forwarded as a Byte array in slot 0, unlike DAP_AcquireChip, which takes no
        /// input. The error text comes back in slot 1.
        /// </summary>
        public Int32 DAP_AcquireChip1(Byte[] mode, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { mode, null};
                Object result = mi_DAP_AcquireChip1.Invoke(ppCom, parameters);


                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// addr and size go in slots 0 and 1, and the bytes read come back in slot 2 with the error
        /// text in slot 3. The other address-and-size readers below share this layout.
        /// </summary>
        public Int32 HEX_ReadConfig(Int32 addr, Int32 size,
        out Byte[] data, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { addr, size, null, null };
                Object result = mi_HEX_ReadConfig.Invoke(ppCom, parameters);


                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region New Additions for Library Version 3.11

        /// <summary>
        /// No inputs: the extra bytes come back in slot 0 and the error text in slot 1, and failure
        /// leaves extra null.
        /// </summary>
        public Int32 HEX_ReadExtra(out Byte[] extra, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { null, null };
                Object result = mi_HEX_ReadExtra.Invoke(ppCom, parameters);


                extra = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                extra = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region New Addings for Library Version 3.10

        /// <summary>
        /// Uses the four-slot address-and-size layout of HEX_ReadConfig; for example, addr 0 and
        /// size 16 build {0, 16, null, null} and the bytes are read from slot 2.
        /// </summary>
        public Int32 HEX_ReadEEPROM(Int32 addr, Int32 size, out Byte[] data,
        out String strError)
        {
            try
            {

                Object[] parameters = new Object[4] { addr, size, null, null };
                Object result = mi_HEX_ReadEEPROM.Invoke(ppCom, parameters);

                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// All six slots start null. The five sizes come back in slots 0 to 4, in the same order as
        /// the out parameters, and the error text in slot 5.
        /// </summary>
        public Int32 HEX_ReadImageSizes(out Int32 flashSize, out Int32 configSize,
        out Int32 eepromSize, out Int32 nvlUserSize, out Int32 nvlWoSize,
         out String strError)
        {
            try
            {
                Object[] parameters = new Object[6] { null, null, null, null, null, null };
                Object result = mi_HEX_ReadImageSizes.Invoke(ppCom, parameters);


                flashSize = ((Int32)parameters[0]);
                configSize = ((Int32)parameters[1]);
                eepromSize = ((Int32)parameters[2]);
                nvlUserSize = ((Int32)parameters[3]);
                nvlWoSize = ((Int32)parameters[4]);

                strError = ((String)parameters[5]);
				
				return (Int32)result;

            }
            catch
            {
                // The chained assignment zeroes all five sizes at once, so each out parameter is
                // set before the method returns -1.
                flashSize = configSize = eepromSize = nvlUserSize = nvlWoSize = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// The ID bytes come back in slot 0 and the error text in slot 1, the same layout as
        /// DAP_GetJtagID but on a different handle.
        /// </summary>
        public Int32 HEX_ReadJtagID(out Byte[] jtagID, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { null, null };
                Object result = mi_HEX_ReadJtagID.Invoke(ppCom, parameters);


                jtagID = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);

				return (Int32)result;

            }
            catch
            {
                jtagID = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// addr and size in slots 0 and 1, the read bytes from slot 2 and the error text from slot
        /// 3.
        /// </summary>
        public Int32 HEX_ReadNvlCustom(Int32 addr, Int32 size, out Byte[] data,
        out String strError)
        {
            try
            {

                Object[] parameters = new Object[4] { addr, size, null, null };
                Object result = mi_HEX_ReadNvlCustom.Invoke(ppCom, parameters);


                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);

				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same four-slot address-and-size layout, with the parameter named address rather than
        /// addr.
        /// </summary>
        public Int32 HEX_ReadNvlWo(Int32 address, Int32 size, out Byte[] data,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { address, size, null, null };
                Object result = mi_HEX_ReadNvlWo.Invoke(ppCom, parameters);


                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region HEX file functions

        /// <summary>
        /// filename is passed in slot 0. The image size comes back in slot 1, unboxed as Int32, and
        /// the error text in slot 2.
        /// </summary>
        public Int32 HEX_ReadFile(String filename, out Int32 imageSize, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { filename, null, null };
                Object result = mi_HEX_ReadFile.Invoke(ppCom, parameters);

                imageSize = ((Int32)parameters[1]);
                strError = ((String)parameters[2]);

				return (Int32)result;

            }
            catch
            {
                // Any exception, including one raised while the callee handles the file, reports
                // STR_NoPP_Connected rather than a message about the file.
                imageSize = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// The general data reader: addr and size in slots 0 and 1, the bytes from slot 2 and the
        /// error text from slot 3.
        /// </summary>
        public Int32 HEX_ReadData(Int32 addr, Int32 size, out Byte[] data,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { addr, size, null, null };
                Object result = mi_HEX_ReadData.Invoke(ppCom, parameters);

                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);

				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same two-slot shape as ReadHexChecksum_, also unboxing an Int16, but bound to
        /// mi_HEX_ReadChecksum.
        /// </summary>
        public Int32 HEX_ReadChecksum(out Int16 checksum, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { null, null };
                Object result = mi_HEX_ReadChecksum.Invoke(ppCom, parameters);

                checksum = ((Int16)parameters[0]);
                strError = ((String)parameters[1]);

				return (Int32)result;

            }
            catch
            {
                checksum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Reads protection bytes with the four-slot address-and-size layout, taking the bytes from
        /// slot 2.
        /// </summary>
        public Int32 HEX_ReadProtection(Int32 addr, Int32 size, out Byte[] data,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { addr, size, null, null };
                Object result = mi_HEX_ReadProtection.Invoke(ppCom, parameters);

                data = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);

				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// address and block go in slots 0 and 1 and only the error text comes back. The wrapper
        /// does not copy block before passing it.
        /// </summary>
        public Int32 HEX_WriteData(Int32 address, Byte[] block,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { address, block, null };
                Object result = mi_HEX_WriteData.Invoke(ppCom, parameters);

                strError = ((String)parameters[2]);

				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same layout as HEX_WriteData, with error text in slot 2, bound to
        /// mi_HEX_WriteProtection.
        /// </summary>
        public Int32 HEX_WriteProtection(Int32 address, Byte[] block,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { address, block, null };
                Object result = mi_HEX_WriteProtection.Invoke(ppCom, parameters);

                strError = ((String)parameters[2]);

				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// fileName goes in slot 0 and the error text comes back in slot 1. The return value is the
        /// callee's status.
        /// </summary>
        public Int32 HEX_WriteFile(String fileName, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { fileName, null };
                Object result = mi_HEX_WriteFile.Invoke(ppCom, parameters);

                strError = ((String)parameters[1]);

				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region New Additions for Library Version 3.28

        /// <summary>
        /// polarity and duration are forwarded unchanged in slots 0 and 1; the wrapper checks
        /// neither value's range.
        /// </summary>
        public Int32 ToggleReset(Int32 polarity, Int32 duration, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] {polarity, duration, null };
                Object result = mi_ToggleReset.Invoke(ppCom, parameters);

                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Single-slot layout: only the error text is exchanged, read from slot 0.
        /// </summary>
        public Int32 SWD_LineReset(out String strError)
        {
            try
            {

                Object[] parameters = new Object[1] {null };
                Object result = mi_SWD_LineReset.Invoke(ppCom, parameters);

                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// dataIn goes in slot 0, and the response bytes come back in slot 1 with the error text in
        /// slot 2. Failure leaves dataOut null.
        /// </summary>
        public Int32 SWD_SendPacket(Byte[] dataIn, out Byte[] dataOut, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { dataIn, null, null };
                Object result = mi_SWD_SendPacket.Invoke(ppCom, parameters);

                dataOut = ((Byte[])parameters[1]);
                strError = ((String)parameters[2]);

				return (Int32)result;

            }
            catch
            {
                dataOut = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region New Additions for Library Version 3.28

        /// <summary>
        /// No inputs: the protection bytes come back in slot 0 and the error text in slot 1.
        /// </summary>
        public Int32 HEX_ReadChipProtection(out Byte[] data, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { null, null };
                Object result = mi_HEX_ReadChipProtection.Invoke(ppCom, parameters);


                data = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// rowID and the row bytes go in slots 0 and 1. data is passed as given, with no length
        /// check in the wrapper.
        /// </summary>
        public Int32 PSoC4_WriteRow(Int32 rowID, Byte[] data, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { rowID, data, null };
                Object result = mi_PSoC4_WriteRow.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Same slot layout as PSoC4_WriteRow, with error text in slot 2, bound to
        /// mi_PSoC4_ProgramRow.
        /// </summary>
        public Int32 PSoC4_ProgramRow(Int32 rowID, Byte[] data, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { rowID, data, null };
                Object result = mi_PSoC4_ProgramRow.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Single-slot layout: only the error text comes back, in slot 0.
        /// </summary>
        public Int32 PSoC4_EraseAll(out String strError)
        {
            try
            {

                Object[] parameters = new Object[1] { null };
                Object result = mi_PSoC4_EraseAll.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);

				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// rowID goes in slot 0. The checksum comes back in slot 1, unboxed as Int32 rather than
        /// Int16, and the error text in slot 2.
        /// </summary>
        public Int32 PSoC4_CheckSum(Int32 rowID, out Int32 checkSum, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { rowID, null, null };
                Object result = mi_PSoC4_CheckSum.Invoke(ppCom, parameters);

                checkSum = ((Int32)parameters[1]);
                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                checkSum = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Both protection arrays are inputs, in slots 0 and 1, and only the error text in slot 2
        /// is read back.
        /// </summary>
        public Int32 PSoC4_WriteProtection(Byte[] flashProtection, Byte[] chipProtection, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { flashProtection, chipProtection, null };
                Object result = mi_PSoC4_WriteProtection.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// rowID goes in slot 0, and the row bytes come back in slot 1 with the error text in slot
        /// 2.
        /// </summary>
        public Int32 PSoC4_ReadRow(Int32 rowID, out Byte[] data, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { rowID, null, null };
                Object result = mi_PSoC4_ReadRow.Invoke(ppCom, parameters);

                data = ((Byte[])parameters[1]);
                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// All three slots start null. Flash and chip protection arrays come back in slots 0 and 1,
        /// and both are set to null on failure.
        /// </summary>
        public Int32 PSoC4_ReadProtection(out Byte[] flashProtect, out Byte[] chipProtect, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] { null, null, null };
                Object result = mi_PSoC4_ReadProtection.Invoke(ppCom, parameters);

                flashProtect = ((Byte[])parameters[0]);
                chipProtect = ((Byte[])parameters[1]);
                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                flashProtect = null;
                chipProtect = null;

                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Single-slot layout, reading the error text from slot 0.
        /// </summary>
        public Int32 PSoC4_ProtectAll(out String strError)
        {
            try
            {

                Object[] parameters = new Object[1] { null };
                Object result = mi_PSoC4_ProtectAll.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Single-slot layout: only the callee's status and the error text in slot 0 report the
        /// outcome.
        /// </summary>
        public Int32 PSoC4_VerifyProtect(out String strError)
        {
            try
            {

                Object[] parameters = new Object[1] { null };
                Object result = mi_PSoC4_VerifyProtect.Invoke(ppCom, parameters);


                strError = ((String)parameters[0]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// rowPerFlash comes back in slot 0 and rowSize in slot 1; for example, 256 rows of 128
        /// bytes would describe 256 × 128 = 32768 bytes.
        /// </summary>
        public Int32 PSoC4_GetFlashInfo(out Int32 rowPerFlash, out Int32 rowSize, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { null, null, null };
                Object result = mi_PSoC4_GetFlashInfo.Invoke(ppCom, parameters);

                rowPerFlash = ((Int32)parameters[0]);
                rowSize = ((Int32)parameters[1]);

                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                rowPerFlash = 0;
                rowSize = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }
        #endregion

        #region New Additions For Library Version 3.21

        /// <summary>
        /// Only rowID crosses into the callee, in slot 0, with the error text returned in slot 1.
        /// Unlike PSoC4_ProgramRow, no row bytes are passed.
        /// </summary>
        public Int32 PSoC4_ProgramRowFromHex(Int32 rowID, out String strError)
        {

            try
            {
                Object[] parameters = new Object[2] { rowID, null};
                Object result = mi_PSoC4_ProgramRowFromHex.Invoke(ppCom, parameters);

                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// verResult comes back in slot 1, apart from the return code. On failure it is 0, so only
        /// the return value shows whether verResult holds a real outcome.
        /// </summary>
        public Int32 PSoC4_VerifyRowFromHex(Int32 rowID, out Int32 verResult, out String strError)
        {

            try
            {

                Object[] parameters = new Object[3] { rowID, null, null};
                Object result = mi_PSoC4_VerifyRowFromHex.Invoke(ppCom, parameters);

                verResult = ((Int32)parameters[1]);
                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                verResult = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// The bytes go in slot 0 and the error text comes back in slot 1.
        /// </summary>
        public Int32 PSoC4_WriteNvl(Byte[] data, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] {data, null };
                Object result = mi_PSoC4_WriteNvl.Invoke(ppCom, parameters);


                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// No inputs: the bytes come back in slot 0 and the error text in slot 1, and failure
        /// leaves data null.
        /// </summary>
        public Int32 PSoC4_ReadNvl(out Byte[] data, out String strError)
        {
            try
            {
                Object[] parameters = new Object[2] { null, null };
                Object result = mi_PSoC4_ReadNvl.Invoke(ppCom, parameters);

                data = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion

        #region New Additions for LibraryVersion 3.26

        /// <summary>
        /// The ID bytes come back in slot 0 and the error text in slot 1.
        /// </summary>
        public Int32 PSoC4_GetSiliconID(out Byte[] SiliconID, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { null, null};
                Object result = mi_PSoC4_GetSiliconID.Invoke(ppCom, parameters);


                SiliconID = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                SiliconID = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        
        }

        #endregion

        #region New Additions for LibraryVersion 3.28

        /// <summary>
        /// data goes in slot 0 and the error text comes back in slot 1.
        /// </summary>
        public Int32 HEX_WriteChipProtection(Byte[] data, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { data, null };
                Object result = mi_HEX_WriteChipProtection.Invoke(ppCom, parameters);


                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                data = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
     
        #region SWV functions (since Library verion 3.23)

        /// <summary>
        /// mode is boxed as its enum type in slot 0, targetFreq and extra follow in slots 1 and 2,
        /// and only the error text in slot 3 is read back.
        /// </summary>
        public Int32 SWV_Setup(enumSWVMode mode, Int32 targetFreq, Byte[] extra, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { mode, targetFreq, extra, null };
                Object result = mi_SWV_Setup.Invoke(ppCom, parameters);

                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                extra = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }


        /// <summary>
        /// No inputs: the bytes come back in slot 0 and the error text in slot 1, with dataOUT null
        /// on failure.
        /// </summary>
        public Int32 SWV_ReadData(out Byte[] dataOUT, out String strError)
        {

            try
            {
                Object[] parameters = new Object[2] { null, null };
                Object result = mi_SWV_ReadData.Invoke(ppCom, parameters);


                dataOUT = ((Byte[])parameters[0]);
                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
        
        #region New Addition in Library Version 3.23

        /// <summary>
        /// The file type is unboxed from slot 0 as enumHexFileType and the version from slot 1 as
        /// UInt32. Both unboxes need the exact boxed types.
        /// </summary>
        public Int32 HEX_FileVersion(out enumHexFileType fileType, out UInt32 fileVersion, out String strError)
        {
            try
            {
                Object[] parameters = new Object[3] {null, null, null };
                Object result = mi_HEX_FileVersion.Invoke(ppCom, parameters);

                fileType = ((enumHexFileType)parameters[0]);
                fileVersion = ((UInt32)parameters[1]);
                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                // UNKNOWN is the failure value for fileType, paired with a version of 0.
                fileType = enumHexFileType.UNKNOWN;

                fileVersion = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Unlike HEX_ReadData, addr is a UInt32 and is boxed as such in slot 0. So 3000000000,
        /// which cannot be an Int32, is still a valid address here.
        /// </summary>
        public Int32 HEX_ReadBlock(UInt32 addr, Int32 size, out Byte[] dataOUT, out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] {addr, size, null, null };
                Object result = mi_HEX_ReadBlock.Invoke(ppCom, parameters);


                dataOUT = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                dataOUT = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// addr goes in slot 0 as a boxed UInt32 and dataIN in slot 1. Only the error text in slot
        /// 2 comes back.
        /// </summary>
        public Int32 HEX_WriteBlock(UInt32 addr, Byte[] dataIN, out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { addr, dataIN, null };
                Object result = mi_HEX_WriteBlock.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
    
        #region New Additions for Library Version 3.25

        /// <summary>
        /// selectedDevice is boxed as a Byte and Ir as an Int32 array, in slots 0 and 1, and the
        /// error text is read from slot 2.
        /// </summary>
        public Int32 JTAG_SetChainConfig(Byte selectedDevice, Int32[] Ir,
        out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { selectedDevice, Ir, null };
                Object result = mi_JTAG_SetChainConfig.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
   
        #region New Addings for Library Version 3.18

        /// <summary>
        /// Same address-and-block layout as HEX_WriteData, bound to mi_HEX_WriteEEPROM.
        /// </summary>
        public Int32 HEX_WriteEEPROM(Int32 address, Byte[] block,
        out String strError)
        {
            try
            {

                Object[] parameters = new Object[3] { address, block, null };
                Object result = mi_HEX_WriteEEPROM.Invoke(ppCom, parameters);


                strError = ((String)parameters[2]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }
       
        #endregion

        #region New Additions for Library Version 3.19

        /// <summary>
        /// IR goes in slot 0 and the error text comes back in slot 1.
        /// </summary>
        public Int32 JTAG_SetIR(Int32 IR, out String strError)
        {
            try
            {

                Object[] parameters = new Object[2] { IR, null};
                Object result = mi_JTAG_SetIR.Invoke(ppCom, parameters);


                strError = ((String)parameters[1]);
				
				return (Int32)result;

            }
            catch
            {
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// drSize and drIn go in slots 0 and 1, and the shifted-out bytes come back in slot 2. The
        /// wrapper does not compare drSize with drIn.Length.
        /// </summary>
        public Int32 JTAG_ShiftDR(Int32 drSize, Byte[] drIn, out Byte[] drOut,
        out String strError)
        {
            try
            {
                Object[] parameters = new Object[4] { drSize, drIn, null, null };
                Object result = mi_JTAG_ShiftDR.Invoke(ppCom, parameters);

                drOut = ((Byte[])parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                drOut = null;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
    
        #region New Additions for Library Version 3.29

        /// <summary>
        /// address is boxed as a Byte in slot 0 and data in slot 1. The status returned in slot 2
        /// must be a boxed Byte to unbox.
        /// </summary>
        public Int32 DAP_WriteRaw(Byte address, Int32 data, out Byte status, out String strError)
        {
            try
            {


                Object[] parameters = new Object[4] { address, data, null, null };
                Object result = mi_DAP_WriteRaw.Invoke(ppCom, parameters);

                status = ((Byte)parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                // status is 0 on failure, so the -1 return, not status, is the signal to check.
                status = 0;

                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        /// <summary>
        /// Only slot 0 holds an input. data, status and the error text are read back from slots 1
        /// to 3, unboxed as Int32, Byte and String.
        /// </summary>
        public Int32 DAP_ReadRaw(Byte address, out Int32 data, out Byte status, out String strError)
        {
            try
            {

                Object[] parameters = new Object[4] { address, null, null, null, };
                Object result = mi_DAP_ReadRaw.Invoke(ppCom, parameters);

                data = ((Int32)parameters[1]);
                status = ((Byte)parameters[2]);
                strError = ((String)parameters[3]);
				
				return (Int32)result;

            }
            catch
            {
                data = 0;
                status = 0;
                strError = STR_NoPP_Connected;
				return -1;
            }
        }

        #endregion
    }
}
