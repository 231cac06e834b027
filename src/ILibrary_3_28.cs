/*
 * Adds a custom checksum. Its address ranges, include flag and mask are set through setters that
 * return int, each setter has a matching getter, lib_CustomChecksum runs it, and results come back
 * per range and as totals. lib_GetOpenedPort mirrors GetOpenedPort but has no strError.
 */
using System;
using System.Collections.Generic;

namespace PP_ComLib_Wrapper
{
    public interface ILibrary_3_28 : ILibrary_3_27, ILibrary_3_13, ILibrary_3_11, ILibrary_3_10
    {
        List<UInt32[]> lib_GetCustomChecksumAddressRanges();
        Boolean lib_GetCustomChecksumIsIncludeRanges();
        UInt32 lib_GetCustomChecksumMask();
        int lib_GetCustomChecksumResults(out List<UInt32[]> checksumRanges, out UInt32[] checksumTotal);

        int lib_SetCustomChecksumAddressRanges(List<UInt32[]> addressRanges);
        int lib_SetCustomChecksumIsIncludeRanges(Boolean isIncludeRanges);
        int lib_SetCustomChecksumMask(UInt32 checksumMask);

        int lib_CustomChecksum();

        int lib_GetOpenedPort(out string port);
    }
}
