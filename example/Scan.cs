/*
 * For each service type given on the command line, scans for hosts and prints each one's address
 * and name, plus its model, serial and input count when the Iyo query returns zero.
 */
#:project ../src/AsiMdnsDisco.csproj
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using static WindowsFormsApplication1.AsiMdnsDiscoWrapper;

foreach (string serviceType in args)
{
    UIntPtr scan = ASI_MDNS_StartScan(serviceType);
    ASI_MDNS_GetNumHosts(scan, out int numHosts);
    for (int i = 0; i < numHosts; i++)
    {
        ASI_MDNS_GetHostAddrInfo(scan, i, out UInt32 addr, out IntPtr ppName);
        string host = new IPAddress(addr) + " " + Marshal.PtrToStringAnsi(ppName) + ": ";
        // The builder's capacity of 64 is passed alongside it as the buffer length.
        StringBuilder modelName = new StringBuilder(64);
        if (ASI_MDNS_GetIyoInfo(addr, out UInt32 serNo, out UInt32 numInputs, modelName, modelName.Capacity) == 0)
        {
            Console.WriteLine(host + modelName + ", serial " + serNo + ", " + numInputs + " inputs");
        }
        else
        {
            Console.WriteLine(host + "no Iyo info");
        }
    }
    // The scan ends only after every host index has been read from this handle.
    ASI_MDNS_EndScan(scan);
}
