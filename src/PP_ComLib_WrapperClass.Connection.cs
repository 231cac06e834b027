/*
 * Finds installed programmer copies through their COM type-library registration, picks one by a
 * version rule, and binds the wrapper to it. w_GetPPInstalled builds the PP_Info list that each
 * w_ConnectTo* method filters. The chosen entry goes to ConnectToPP, which drops any current
 * connection, loads the components from that folder and hands the COM object to the libraries.
 * Shared state is ppCom, ppLib, cpLib, m_PP_Info and m_sLastError. The library data properties
 * read fields of the loaded library object by reflection and return null when none is loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace PP_ComLib_Wrapper
{
    public partial class PP_ComLib_WrapperClass : IClockLibrary, IClockLibrary_3_23, IWrapper, IWrapper_3_23, IWrapper_3_10, ICom, ICom_3_28, ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10, ILibrary, ILibrary_3_28, ILibrary_3_27, ILibrary_3_13, ILibrary_3_11, ILibrary_3_10, IGui, IGui_3_10
    {
        #region Delegates

        /// <summary>
        /// Delegate types for callers' handlers; in this file only SetPSoC3ProgStatus is used, as
        /// the type of the OnIGenProg event.
        /// </summary>
        public delegate void DelegateByteArrayParam(byte[] data);
        public delegate void DelegateOneStringParam(string msg);
        public delegate void SetDetectedChipName(string familyName, string deviceName);
        public delegate void SetLogDelegate(string Actions, string Results, bool showTime);
        public delegate void SetLogRangeDelegate(string[][] rows);
        public delegate void SetPSoC3ProgStatus(int code, string parameters);
        public delegate void SetPowerStatus(int power);
        public delegate void SetProgressBarDelegate(int Value, int Max);

        #endregion

        #region Instance Variables

        /// <summary>
        /// File names looked for in the folder of each registered COM server; w_GetPPInstalled
        /// requires STR_PP_LIB and STR_PP_COM there and takes the GUI version from STR_PP_LIB's
        /// assembly version.
        /// </summary>
        private string STR_PP_LIB = "ProgrammerLibrary.dll";
        private string STR_PP_COM = "PP_Com_Wrapper.dll";
        private string STR_PP_GUI = "PSoCProgrammer.exe";
        private string STR_CP_LIB = "ClockProgrammerLibrary.dll";

        #endregion

        #region Constructor

        public PP_ComLib_WrapperClass()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// Custom accessors store handlers in m_UpdatePSoC3ProgStatus without a lock, so concurrent
        /// subscribers do not lose each other's handlers.
        /// </summary>
        public event SetPSoC3ProgStatus OnIGenProg
        {
            add
            {
                // Compare-and-swap loop: if another thread changed the field after it was read,
                // CompareExchange returns the newer value and the combine is retried on it.
                SetPSoC3ProgStatus seen = m_UpdatePSoC3ProgStatus;
                SetPSoC3ProgStatus expected;
                do
                {
                    expected = seen;
                    // Delegate.Combine with a null field returns value itself, so the first
                    // subscriber becomes the whole invocation list.
                    SetPSoC3ProgStatus combined = (SetPSoC3ProgStatus)Delegate.Combine(expected, value);
                    seen = Interlocked.CompareExchange(ref m_UpdatePSoC3ProgStatus, combined, expected);
                } while (seen != expected);
            }
            remove
            {
                SetPSoC3ProgStatus seen = m_UpdatePSoC3ProgStatus;
                SetPSoC3ProgStatus expected;
                do
                {
                    expected = seen;
                    // Delegate.Remove returns null when the last handler goes, and returns the
                    // list unchanged when value is not in it; in both cases the exchange succeeds
                    // on the first pass if no other thread interferes.
                    SetPSoC3ProgStatus reduced = (SetPSoC3ProgStatus)Delegate.Remove(expected, value);
                    seen = Interlocked.CompareExchange(ref m_UpdatePSoC3ProgStatus, reduced, expected);
                } while (seen != expected);
            }
        }

        #endregion

        #region Library data

        /// <summary>
        /// Reads the loaded library's checksum field through the reflected fi_lib_usChecksum; with
        /// no library loaded it returns 65535, the largest ushort value.
        /// </summary>
        public ushort lib_usChecksum
        {
            get
            {
                if (ppLib == null)
                    return 65535;
                // Unboxing to ushort throws InvalidCastException unless the library stores this
                // field as exactly a ushort.
                return (ushort)fi_lib_usChecksum.GetValue(ppLib);
            }
        }

        /// <summary>
        /// Returns the array object held in the library field; this getter makes no copy, so
        /// writing into the returned array writes into the library's own array.
        /// </summary>
        public byte[] lib_baFlashImage
        {
            get
            {
                if (ppLib == null)
                    return null;
                return (byte[])fi_lib_baFlashImage.GetValue(ppLib);
            }
        }

        /// <summary>
        /// Same pattern as lib_baFlashImage: null without a library, otherwise the field's array as
        /// stored.
        /// </summary>
        public byte[] lib_baFlashProtection
        {
            get
            {
                if (ppLib == null)
                    return null;
                return (byte[])fi_lib_baFlashProtection.GetValue(ppLib);
            }
        }

        public byte[] lib_baChipLevelProtection
        {
            get
            {
                if (ppLib == null)
                    return null;
                return (byte[])fi_lib_baChipLevelProtection.GetValue(ppLib);
            }
        }

        /// <summary>
        /// Builds a new list on every read by calling the field's ToArray through reflection, then
        /// copying each element's arrayID and data fields, looked up by name, into an NvlArrayData.
        /// </summary>
        public List<NvlArrayData> lib_arraysNVL
        {
            get
            {
                if (ppLib == null)
                    return null;

                object arrays = fi_lib_arraysNVL.GetValue(ppLib);
                // ToArray is found by name, so any collection type with a public parameterless
                // ToArray that returns an array works, such as List<T>.
                MethodInfo toArray = arrays.GetType().GetMethod("ToArray");
                Array items = (Array)toArray.Invoke(arrays, null);

                List<NvlArrayData> result = new List<NvlArrayData>();
                for (int index = 0; index < items.Length; index++)
                {
                    object item = items.GetValue(index);
                    Type itemType = item.GetType();
                    FieldInfo fiArrayID = itemType.GetField("arrayID");
                    FieldInfo fiData = itemType.GetField("data");

                    NvlArrayData nvl = new NvlArrayData();
                    // Unboxing to byte throws unless the library stores arrayID as a byte; data is
                    // assigned the library's own array reference.
                    nvl.arrayID = (byte)fiArrayID.GetValue(item);
                    nvl.data = (byte[])fiData.GetValue(item);
                    result.Add(nvl);
                }
                return result;
            }
        }

        /// <summary>
        /// Same reflection copy as lib_arraysNVL, for seven named fields per element; the field
        /// lookups repeat for each element, so every element only needs fields with these names and
        /// types.
        /// </summary>
        public List<FlashArrayData> lib_arraysFlash
        {
            get
            {
                if (ppLib == null)
                    return null;

                object arrays = fi_lib_arraysFlash.GetValue(ppLib);
                MethodInfo toArray = arrays.GetType().GetMethod("ToArray");
                Array items = (Array)toArray.Invoke(arrays, null);

                List<FlashArrayData> result = new List<FlashArrayData>();
                for (int index = 0; index < items.Length; index++)
                {
                    object item = items.GetValue(index);
                    Type itemType = item.GetType();
                    FieldInfo fiArrayID = itemType.GetField("arrayID");
                    FieldInfo fiRowSize = itemType.GetField("rowSize");
                    FieldInfo fiRowsPerArray = itemType.GetField("rowsPerArray");
                    FieldInfo fiEccPresence = itemType.GetField("eccPresence");
                    FieldInfo fiUserFlash = itemType.GetField("userFlash");
                    FieldInfo fiConfigFlash = itemType.GetField("configFlash");
                    FieldInfo fiProtectionFlash = itemType.GetField("protectionFlash");

                    FlashArrayData flash = new FlashArrayData();
                    flash.arrayID = (byte)fiArrayID.GetValue(item);
                    // rowSize, rowsPerArray and eccPresence must be stored as int, and arrayID as
                    // byte, or these unboxing casts throw.
                    flash.rowSize = (int)fiRowSize.GetValue(item);
                    flash.rowsPerArray = (int)fiRowsPerArray.GetValue(item);
                    flash.eccPresence = (int)fiEccPresence.GetValue(item);
                    flash.userFlash = (byte[])fiUserFlash.GetValue(item);
                    flash.configFlash = (byte[])fiConfigFlash.GetValue(item);
                    flash.protectionFlash = (byte[])fiProtectionFlash.GetValue(item);
                    result.Add(flash);
                }
                return result;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// HRESULT-style test: any value &gt;= 0 counts as success, so 0 and positive codes pass,
        /// and -1, the failure value used throughout this file, fails.
        /// </summary>
        private bool SUCCEEDED(int hr)
        {
            return hr >= 0;
        }

        /// <summary>
        /// Loads the assembly at asmPath into the current process with Assembly.LoadFrom to read
        /// its version; any failure yields version 0.0 and a result of -1.
        /// </summary>
        private int GetAssemblyVersion(string asmPath, out Version version)
        {
            int result = 0;
            try
            {
                Assembly assembly = Assembly.LoadFrom(asmPath);
                version = assembly.GetName().Version;
            }
            catch
            {
                version = new Version();
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Parses a type-library version subkey, whose parts COM writes in hexadecimal: "3.1a"
        /// gives Major 3 and Minor 26. A part count other than two, a non-hex digit, or a part
        /// above ff (OverflowException) all go to the catch and give 0.0 with -1.
        /// </summary>
        private int GetVersionBySubkey(string subKey, out byte Major, out byte Minor)
        {
            int result = 0;
            try
            {
                string[] parts = subKey.Split('.');
                if (parts.Length != 2)
                    throw new Exception();
                Major = Convert.ToByte(parts[0], 16);
                Minor = Convert.ToByte(parts[1], 16);
            }
            catch
            {
                Major = 0;
                Minor = 0;
                result = -1;
            }
            return result;
        }

        private bool IsFirstVersionGreater(PP_Info pp1, PP_Info pp2)
        {
            if (pp1.guiMajor != pp2.guiMajor)
                return pp1.guiMajor > pp2.guiMajor;
            if (pp1.guiMinor != pp2.guiMinor)
                return pp1.guiMinor > pp2.guiMinor;
            if (pp1.guiPatch != pp2.guiPatch)
                return pp1.guiPatch > pp2.guiPatch;
            return pp1.guiBuild > pp2.guiBuild;
        }

        /// <summary>
        /// The current connection is dropped before anything is loaded, so a failed load leaves the
        /// wrapper disconnected rather than still on the previous copy.
        /// </summary>
        private int ConnectToPP(PP_Info pp_info)
        {
            int result;

            if (w_IsConnected())
                w_Disconnect();

            result = LoadPPComWrapper(pp_info.path);
            // A failing wrapper or library load returns its own code and leaves m_PP_Info
            // unchanged.
            if (!SUCCEEDED(result))
                return result;

            result = LoadProgrammerLibrary(pp_info.path);
            if (!SUCCEEDED(result))
                return result;

            // The clock programmer library is optional
            result = LoadClockProgrammerLibrary(pp_info.path);
            if (!SUCCEEDED(result))
                result = 0;

            // m_PP_Info is set before the handshake, and w_Disconnect does not reset it, so after
            // a failed handshake w_GetActivePP still reports this copy while returning -1.
            m_PP_Info = pp_info;
            try
            {
                lib_SetPPCOM(ppCom);
                // The COM object goes to the programmer library first; the clock library receives
                // it only if it loaded and w_IsConnected_CP holds.
                _StartSelfTerminator(Process.GetCurrentProcess().Id);
                if (w_IsConnected_CP())
                    cp_SetPPCOM(ppCom);
            }
            catch
            {
                w_Disconnect();
                m_sLastError = "Can't establish connection with PP";
                result = -1;
            }
            return result;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists installed copies from the registration of one fixed type-library GUID under
        /// HKEY_LOCAL_MACHINE. A version subkey is kept only if it parses as hex major.minor, has a
        /// 0\Win32 default value naming an existing file, and that file's folder also holds
        /// STR_PP_LIB and STR_PP_COM, with a readable library version.
        /// </summary>
        public int w_GetPPInstalled(out PP_Info[] pps)
        {
            pps = null;
            try
            {
                string typeLibGuid = "{97FF1B53-6477-4BD1-8A29-ADDB58E862E5}";
                string typeLibPath = "SOFTWARE\\Classes\\TypeLib\\" + typeLibGuid;
                // If the TypeLib key is missing, OpenSubKey returns null and GetSubKeyNames
                // throws; the catch then turns this into an empty list.
                RegistryKey typeLibKey = Registry.LocalMachine.OpenSubKey(typeLibPath);
                string[] versionKeys = typeLibKey.GetSubKeyNames();

                List<PP_Info> installed = new List<PP_Info>();
                foreach (string versionKey in versionKeys)
                {
                    byte comMajor, comMinor;
                    int result = GetVersionBySubkey(versionKey, out comMajor, out comMinor);
                    if (!SUCCEEDED(result))
                        continue;

                    // The registration layout is version\locale\platform; only locale 0 and the
                    // Win32 entry are consulted.
                    RegistryKey win32Key = typeLibKey.OpenSubKey(versionKey + "\\0\\Win32");
                    if (win32Key == null)
                        continue;

                    // A missing default value casts to null, and File.Exists(null) is false, so
                    // such a subkey is skipped.
                    string comPath = (string)win32Key.GetValue("");
                    win32Key.Close();
                    if (!File.Exists(comPath))
                        continue;

                    string dir = Path.GetDirectoryName(comPath);
                    string libPath = dir + "\\" + STR_PP_LIB;
                    if (!File.Exists(libPath))
                        continue;

                    string wrapperPath = dir + "\\" + STR_PP_COM;
                    if (!File.Exists(wrapperPath))
                        continue;

                    Version libVersion;
                    // Each candidate library is loaded into this process just to read its version.
                    result = GetAssemblyVersion(libPath, out libVersion);
                    if (!SUCCEEDED(result))
                        continue;

                    PP_Info info = new PP_Info();
                    info.guiMajor = libVersion.Major;
                    info.guiMinor = libVersion.Minor;
                    info.guiPatch = libVersion.Build;
                    info.guiBuild = libVersion.Revision;
                    info.comMajor = comMajor;
                    info.comMinor = comMinor;
                    info.path = dir;
                    installed.Add(info);
                }
                typeLibKey.Close();
                pps = installed.ToArray();
            }
            catch
            {
                // Any exception discards the entries already gathered, so the result is all or
                // nothing.
                pps = new PP_Info[0];
            }

            // An empty list, whether from no registrations or from a caught error, sets
            // STR_NoAnyPP_Installed and returns -1; callers rely on a non-empty array after
            // success.
            if (pps.Length == 0)
            {
                m_sLastError = STR_NoAnyPP_Installed;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Picks the copy with the highest GUI version; a tie keeps the one found earlier, since
        /// only a strictly greater version replaces latest. Starting at index 0 is valid because
        /// success guarantees at least one entry.
        /// </summary>
        public int w_ConnectToLatest()
        {
            PP_Info[] pps;
            int result = w_GetPPInstalled(out pps);
            if (!SUCCEEDED(result))
                return result;

            int latest = 0;
            for (int index = 1; index < pps.Length; index++)
            {
                if (IsFirstVersionGreater(pps[index], pps[latest]))
                    latest = index;
            }
            return ConnectToPP(pps[latest]);
        }

        public int w_ConnectToNotLess(int Major, int Minor)
        {
            PP_Info[] pps;
            int result = w_GetPPInstalled(out pps);
            if (!SUCCEEDED(result))
                return result;

            // The minimum is built with patch and build 0; a copy counts unless the minimum is
            // greater than it, so exactly Major.Minor.0.0 is accepted.
            PP_Info minimum = new PP_Info();
            minimum.guiMajor = Major;
            minimum.guiMinor = Minor;
            minimum.guiPatch = 0;
            minimum.guiBuild = 0;

            int found = -1;
            for (int index = 0; index < pps.Length; index++)
            {
                // After the first copy not below the minimum, the rest are scanned for the newest;
                // every one of them is not below the minimum only because it is newer than that
                // first one.
                if (!IsFirstVersionGreater(minimum, pps[index]))
                {
                    found = index;
                    for (int next = index + 1; next < pps.Length; next++)
                    {
                        if (IsFirstVersionGreater(pps[next], pps[found]))
                            found = next;
                    }
                    break;
                }
            }

            if (found < 0)
            {
                m_sLastError = STR_PP_NotFound;
                return -1;
            }
            return ConnectToPP(pps[found]);
        }

        /// <summary>
        /// Matches the type-library version exactly and takes the first match in registry order.
        /// The int arguments are compared with byte fields, so values above 255 never match.
        /// </summary>
        public int w_ConnectToByComVersion(int Major, int Minor)
        {
            PP_Info[] pps;
            int result = w_GetPPInstalled(out pps);
            if (!SUCCEEDED(result))
                return result;

            int found = -1;
            for (int index = 0; index < pps.Length; index++)
            {
                if (pps[index].comMajor == Major && pps[index].comMinor == Minor)
                {
                    found = index;
                    break;
                }
            }

            if (found < 0)
            {
                m_sLastError = STR_PP_NotFound;
                return -1;
            }
            return ConnectToPP(pps[found]);
        }

        public int w_ConnectToByGuiVersion(int Major, int Minor)
        {
            PP_Info[] pps;
            int result = w_GetPPInstalled(out pps);
            if (!SUCCEEDED(result))
                return result;

            int found = -1;
            for (int index = 0; index < pps.Length; index++)
            {
                if (pps[index].guiMajor == Major && pps[index].guiMinor == Minor)
                {
                    found = index;
                    break;
                }
            }

            if (found < 0)
            {
                m_sLastError = STR_PP_NotFound;
                return -1;
            }
            return ConnectToPP(pps[found]);
        }

        /// <summary>
        /// Decrements the runtime callable wrapper's count only for a real COM object, then drops
        /// all three references. GC.GetTotalMemory(true) forces a collection so the dropped objects
        /// can be reclaimed. The method always returns 0, also when nothing is connected.
        /// </summary>
        public int w_Disconnect()
        {
            if (ppCom != null && Marshal.IsComObject(ppCom))
                Marshal.ReleaseComObject(ppCom);
            ppLib = null;
            ppCom = null;
            cpLib = null;
            GC.GetTotalMemory(true);
            return 0;
        }

        /// <summary>
        /// True only when ppCom and ppLib are both set and Version() neither throws nor returns
        /// STR_NoPP_Connected; the Version() check can only turn the result to false.
        /// </summary>
        public bool w_IsConnected()
        {
            bool connected = ppCom != null && ppLib != null;
            try
            {
                if (Version() == STR_NoPP_Connected)
                    connected = false;
            }
            catch
            {
                connected = false;
            }
            return connected;
        }

        /// <summary>
        /// pp is filled with m_PP_Info whether or not a copy is connected; only the -1 result marks
        /// it as not active.
        /// </summary>
        public int w_GetActivePP(out PP_Info pp)
        {
            int result = 0;
            pp = m_PP_Info;
            if (!w_IsConnected())
            {
                m_sLastError = STR_NoPP_Connected;
                result = -1;
            }
            return result;
        }

        public string w_GetLastError()
        {
            return m_sLastError;
        }

        /// <summary>
        /// Reports this wrapper assembly's own version, not the connected programmer's.
        /// </summary>
        public void w_Version(out Version version)
        {
            version = Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Needs ppCom and cpLib, then asks cp_GetLastError, and a result of STR_NoCP_Installed
        /// counts as not connected. There is no try block here, so an exception from
        /// cp_GetLastError reaches the caller; in ConnectToPP that is the handshake's catch.
        /// </summary>
        public bool w_IsConnected_CP()
        {
            bool connected = ppCom != null && cpLib != null;
            if (connected)
            {
                if (cp_GetLastError() == STR_NoCP_Installed)
                    connected = false;
            }
            return connected;
        }

        #endregion
    }
}
