/*
 * Declares the native entry points of AsiMdnsDisco64.dll for C# callers. The UIntPtr returned by
 * ASI_MDNS_StartScan is the reference that the host-count, host-lookup and end-scan calls take.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowsFormsApplication1
{
    public class AsiMdnsDiscoWrapper
    {
        /// <summary>
        /// With no CharSet given, ServiceType is marshaled as an ANSI string.
        /// </summary>
        [DllImport("AsiMdnsDisco64.dll")]
        public static extern UIntPtr ASI_MDNS_StartScan(string ServiceType);

        [DllImport("AsiMdnsDisco64.dll")]
        public static extern void ASI_MDNS_EndScan(UIntPtr ScanningReference);

        [DllImport("AsiMdnsDisco64.dll")]
        public static extern int ASI_MDNS_GetNumHosts(UIntPtr ScanningReference, out int pNumHosts);

        /// <summary>
        /// ppName comes back as a raw pointer, so callers must convert it themselves, for example
        /// with Marshal.
        /// </summary>
        [DllImport("AsiMdnsDisco64.dll")]
        public static extern int ASI_MDNS_GetHostAddrInfo(UIntPtr   ScanningReference,
                                                          int       nHostIndex,
                                                          out UInt32 addr,
                                                          out IntPtr ppName);


        /// <summary>
        /// The StringBuilder is marshaled as a writable buffer, and modelNameLen is passed
        /// alongside it as a length.
        /// </summary>
        [DllImport("AsiMdnsDisco64.dll")]
        public static extern int ASI_MDNS_GetIyoInfo(UInt32 ipV4Addr,
                                        out UInt32 serNo,
                                        out UInt32 numInputs,
                                        StringBuilder modelName,
                                        int modelNameLen);
    }
}
