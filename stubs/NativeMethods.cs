// Stand-in for the Windows HID API (setupapi.dll, hid.dll, kernel32.dll) and for the wireless
// receiver behind it. Compiled in place of src/NativeMethods.cs when the build is not on Windows.
// It presents one attached receiver with GamingPro2635's vendor and product id, which takes the
// pair command as a feature report and answers it in the next one. NO_RECEIVER=1 presents none.
using System;
using Microsoft.Win32.SafeHandles;
using AlteDor;

namespace WindUSB {
    static class NativeMethods {

        static readonly Guid HID_GUID = new Guid("4d1e55b2-f16f-11cf-88cb-001111000030");
        static readonly string RECEIVER_PATH = string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}#stub#{{{2}}}",
            GamingPro2635.VENDOR_ID, GamingPro2635.PRODUCT_ID, HID_GUID);
        static readonly IntPtr RECEIVER_HANDLE = new IntPtr(0x2635);

        // The receiver's answer to the last command, read back with HidD_GetFeature.
        static byte[] answer;

        static bool Attached {
            get { return Environment.GetEnvironmentVariable("NO_RECEIVER") != "1"; }
        }

        public static void HidD_GetHidGuid(out Guid hidGuid) {
            hidGuid = HID_GUID;
        }

        public static IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr hwndParent, int flags) {
            return new IntPtr(1);
        }

        public static bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid, int memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData) {
            if (!Attached || memberIndex > 0 || interfaceClassGuid != HID_GUID) return false;
            deviceInterfaceData.InterfaceClassGuid = interfaceClassGuid;
            return true;
        }

        public static bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, ref SP_DEVICE_INTERFACE_DETAIL_DATA deviceInterfaceDetailData, int deviceInterfaceDetailDataSize, out int requiredSize, IntPtr deviceInfoData) {
            requiredSize = deviceInterfaceDetailDataSize;
            deviceInterfaceDetailData.DevicePath = RECEIVER_PATH;
            return true;
        }

        public static bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet) {
            return true;
        }

        public static SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile) {
            bool found = Attached && fileName == RECEIVER_PATH;
            return new SafeFileHandle(found ? RECEIVER_HANDLE : new IntPtr(-1), false);
        }

        /// <summary>
        /// The receiver takes a report of its own id: the pair command succeeds, any other
        /// command is answered as failed.
        /// </summary>
        public static bool HidD_SetFeature(SafeFileHandle hidDeviceObject, byte[] reportBuffer, int reportBufferLength) {
            if (hidDeviceObject.DangerousGetHandle() != RECEIVER_HANDLE || reportBuffer[0] != GamingPro2635.REPORT_ID) return false;
            answer = new byte[reportBufferLength];
            answer[0] = reportBuffer[0];
            answer[1] = reportBuffer[1];
            answer[2] = reportBuffer[1] == GamingPro2635.PAIR_COMMAND ? GamingPro2635.PAIR_SUCCESS : (byte)0;
            return true;
        }

        public static bool HidD_GetFeature(SafeFileHandle hidDeviceObject, byte[] reportBuffer, int reportBufferLength) {
            if (hidDeviceObject.DangerousGetHandle() != RECEIVER_HANDLE || answer == null) return false;
            Array.Copy(answer, reportBuffer, Math.Min(reportBufferLength, answer.Length));
            return true;
        }
    }
}
