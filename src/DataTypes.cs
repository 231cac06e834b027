/*
 * Plain data carriers and one enum used by the wrapper interfaces. CDeviceInfo and CFamilyInfo
 * come back through the out parameters of GetDeviceInfo1 and GetFamilyInfo. CyAcquireTarget lists
 * acquire targets, with ALL as 255. FlashArrayData holds the per-array flash fields that
 * lib_arraysFlash copies.
 */
namespace PP_ComLib_Wrapper
{
    public struct CDeviceInfo
    {
        public int iAcquireModes;
        public int iFamilyCode;
        public int iFlashSize;
        public int iPins;
        public string sFamilyName;
        public string[] siliconIDs;
        public string sVoltage;
    }

    public struct CFamilyInfo
    {
        public int iBytesPerBlock;
        public int iFamilyCode;
        public int iProtocol;
        public string sDisplayName;
        public string sFamilyName;
    }

    public enum CyAcquireTarget : int
    {
        PSoC3_TEST = 0,
        PSoC3_DEBUG = 1,
        M0S8 = 2,
        ALL = 255,
    }

    public struct FlashArrayData
    {
        public byte arrayID;
        public int rowSize;
        public int rowsPerArray;
        public int eccPresence;
        public byte[] userFlash;
        public byte[] configFlash;
        public byte[] protectionFlash;
    }
}
