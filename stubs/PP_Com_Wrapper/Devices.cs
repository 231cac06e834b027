// Stand-in for the programmer suite's COM object (PP_Com_Wrapper.dll).
// This part: the stand-in's own small device database, and the chip in its socket.
using System;
using System.Collections.Generic;

namespace PP_COM_Wrapper
{
    /// <summary>A family of the stand-in's device database, as GetFamilyInfo gives it.</summary>
    public class FamilyInfo
    {
        public int iBytesPerBlock;
        public int iFamilyCode;
        public int iProtocol;
        public string sDisplayName;
        public string sFamilyName;
    }

    /// <summary>A device of the stand-in's device database, as GetDeviceInfo1 gives it.</summary>
    public class DeviceInfo
    {
        public string sName;
        public int iAcquireModes;
        public int iFamilyCode;
        public int iFlashSize;
        public int iPins;
        public string sFamilyName;
        public string[] siliconIDs;
        public string sVoltage;
    }

    public partial class PSoCProgrammerCOM_ObjectClass
    {
        private static readonly FamilyInfo[] s_families =
        {
            new FamilyInfo { sFamilyName = "PSoC1", sDisplayName = "PSoC 1", iFamilyCode = 1, iProtocol = 2, iBytesPerBlock = 64 },
            new FamilyInfo { sFamilyName = "PSoC3", sDisplayName = "PSoC 3", iFamilyCode = 3, iProtocol = 9, iBytesPerBlock = 256 },
            new FamilyInfo { sFamilyName = "PSoC4", sDisplayName = "PSoC 4", iFamilyCode = 4, iProtocol = 8, iBytesPerBlock = 128 },
            new FamilyInfo { sFamilyName = "PSoC6", sDisplayName = "PSoC 6", iFamilyCode = 6, iProtocol = 8, iBytesPerBlock = 512 },
        };

        /// <summary>Silicon IDs are four bytes in hex; the last byte is the revision.</summary>
        private static readonly DeviceInfo[] s_devices =
        {
            new DeviceInfo { sName = "CY8C4245AXI-483", sFamilyName = "PSoC4", iFamilyCode = 4, iPins = 44, iFlashSize = 32768, iAcquireModes = 3, siliconIDs = new[] { "04C81193", "04C81194" }, sVoltage = "3.3" },
            new DeviceInfo { sName = "CY8C4247LQI-BL483", sFamilyName = "PSoC4", iFamilyCode = 4, iPins = 56, iFlashSize = 131072, iAcquireModes = 3, siliconIDs = new[] { "0E3211A1" }, sVoltage = "3.3" },
            new DeviceInfo { sName = "CY8C27443-24PXI", sFamilyName = "PSoC1", iFamilyCode = 1, iPins = 28, iFlashSize = 16384, iAcquireModes = 3, siliconIDs = new[] { "00110001" }, sVoltage = "5.0" },
            new DeviceInfo { sName = "CY8C3866AXI-040", sFamilyName = "PSoC3", iFamilyCode = 3, iPins = 100, iFlashSize = 65536, iAcquireModes = 1, siliconIDs = new[] { "1E0A7069" }, sVoltage = "3.3" },
            new DeviceInfo { sName = "CY8C6247BZI-D54", sFamilyName = "PSoC6", iFamilyCode = 6, iPins = 124, iFlashSize = 1048576, iAcquireModes = 1, siliconIDs = new[] { "E2072100" }, sVoltage = "2.5" },
        };

        /// <summary>The chip in the stand-in's socket: the first device of its database.</summary>
        private static readonly DeviceInfo s_socketChip = s_devices[0];

        private int m_chipType = -1;

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        private static byte[] SocketSiliconID()
        {
            string id = s_socketChip.siliconIDs[0];
            byte[] bytes = new byte[id.Length / 2];
            for (int index = 0; index < bytes.Length; index++)
                bytes[index] = Convert.ToByte(id.Substring(2 * index, 2), 16);
            return bytes;
        }

        private int ChipID(out byte[] id, out string strError)
        {
            id = null;
            if (NoChip(out strError))
                return -1;
            // This gives the socket chip's first listed silicon ID on every call, whatever is
            // attached, while the COM object reads the ID from the chip the programmer has
            // acquired.
            id = SocketSiliconID();
            return 0;
        }

        public int GetSiliconId(out byte[] siliconID, out string strError) { return ChipID(out siliconID, out strError); }
        public int PSoC4_GetSiliconID(out byte[] SiliconID, out string strError) { return ChipID(out SiliconID, out strError); }
        public int FM0_GetSiliconID(out byte[] SiliconID, out string strError) { return ChipID(out SiliconID, out strError); }
        public int PSoC3_GetJtagID(out byte[] jtagID, out string strError) { return ChipID(out jtagID, out strError); }
        public int DAP_GetJtagID(out byte[] jtagID, out string strError) { return ChipID(out jtagID, out strError); }

        public int JTAG_EnumerateDevices(out string[] devices, out string strError)
        {
            devices = null;
            if (NoChip(out strError))
                return -1;
            devices = new[] { "0x" + s_socketChip.siliconIDs[0] };
            return 0;
        }

        private static FamilyInfo Family(string name)
        {
            return Array.Find(s_families, family => family.sFamilyName == name || family.sDisplayName == name);
        }

        private static DeviceInfo Device(string name)
        {
            return Array.Find(s_devices, device => device.sName == name);
        }

        public int GetFamilyList(out Array familyList, out string strError)
        {
            familyList = Array.ConvertAll(s_families, family => family.sFamilyName);
            return Done(out strError);
        }

        public int GetDeviceList(string family, out Array deviceList, out string strError)
        {
            deviceList = null;
            if (Family(family) == null)
                return Fail(out strError, "Unknown family " + family);
            deviceList = Array.ConvertAll(Array.FindAll(s_devices, device => device.sFamilyName == Family(family).sFamilyName), device => device.sName);
            return Done(out strError);
        }

        public int GetFamilyInfo(string familyName, out object familyInfo, out string strError)
        {
            familyInfo = Family(familyName) ?? new FamilyInfo();
            return Family(familyName) == null ? Fail(out strError, "Unknown family " + familyName) : Done(out strError);
        }

        public int GetDeviceInfo1(string devNameDisp, out object deviceInfo, out string strError)
        {
            deviceInfo = Device(devNameDisp) ?? new DeviceInfo();
            return Device(devNameDisp) == null ? Fail(out strError, "Unknown device " + devNameDisp) : Done(out strError);
        }

        public int GetDeviceInfo(string deviceName, out string family, out int familyCode, out int pins, out int flashSize, out int acquireModes, out string[] siliconIDs, out string strError)
        {
            DeviceInfo device = Device(deviceName) ?? new DeviceInfo();
            family = device.sFamilyName;
            familyCode = device.iFamilyCode;
            pins = device.iPins;
            flashSize = device.iFlashSize;
            acquireModes = device.iAcquireModes;
            siliconIDs = device.siliconIDs;
            return device.sName == null ? Fail(out strError, "Unknown device " + deviceName) : Done(out strError);
        }

        public int GetDeviceMatchedList(byte[] siliconID, out string[] deviceList, out string strError)
        {
            return GetDeviceListBySiliconID(siliconID, 0, out deviceList, out strError);
        }

        /// <summary>With ignoreRevisionID set, the last byte of the ID is not compared.</summary>
        public int GetDeviceListBySiliconID(byte[] siliconID, byte ignoreRevisionID, out string[] deviceList, out string strError)
        {
            deviceList = null;
            if (siliconID == null || siliconID.Length != 4)
                return Fail(out strError, "A silicon ID has four bytes");
            int length = ignoreRevisionID != 0 ? 6 : 8;
            string wanted = Hex(siliconID).Substring(0, length);
            List<string> found = new List<string>();
            foreach (DeviceInfo device in s_devices)
                if (Array.Exists(device.siliconIDs, id => id.Substring(0, length) == wanted))
                    found.Add(device.sName);
            deviceList = found.ToArray();
            return Done(out strError);
        }

        public int SetChipType(int familyID, out string strError)
        {
            if (!Array.Exists(s_families, family => family.iFamilyCode == familyID))
                return Fail(out strError, "Unknown family code " + familyID);
            m_chipType = familyID;
            return Done(out strError);
        }

        /// <summary>A hex file fits a chip whose ID differs from the hex file's in the revision only.</summary>
        public int HEX_CompatibleWithSupersetPart(int idType, byte[] hexID, byte[] chipID, out bool compatible, out string strError)
        {
            compatible = false;
            if ((idType != 1 && idType != 2) || hexID == null || chipID == null || hexID.Length != chipID.Length || hexID.Length == 0)
                return Fail(out strError, "Bad ID type or IDs");
            compatible = Hex(hexID).Substring(0, hexID.Length * 2 - 2) == Hex(chipID).Substring(0, chipID.Length * 2 - 2);
            return Done(out strError);
        }
    }
}
