/*
 * Resolves an IPv4 address string to a MAC address through the Windows ARP functions and formats
 * it as six uppercase hex pairs joined by hyphens. ExtractMAC returns 0 and sets destMac on
 * success, or -1 and leaves destMac unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace S2eTool
{
    public class LibArp
    {
        //将字符串形式的IP地址ipString转为网络的长整型数据
        [DllImport("ws2_32.dll")]
        public static extern int inet_addr(string cp);
        //发送ARP数据包函数，获取网卡的MAC地址
        [DllImport("IPHLPAPI.dll")]
        public static extern int SendARP(int DestIP, int SrcIP, ref Int64 pMacAddr, ref Int32 PhyAddrLen);
    }

    public class Arp
    {
        public int ExtractMAC(string IP, ref string destMac)
        {
            StringBuilder sb = new StringBuilder();
            int res = 0;
            try
            {
                int ipAddress = LibArp.inet_addr(IP);
                Int64 macAddress = 0;
                Int32 phyAddrLength = 6;
                // A source IP of 0 lets SendARP choose the source interface, and a nonzero result
                // skips formatting.
                if (LibArp.SendARP(ipAddress, 0, ref macAddress, ref phyAddrLength) == 0)
                {
                    string MAC = System.Convert.ToString(macAddress, 16).PadLeft(12, '0');
                    // The MAC bytes sit in the Int64 lowest byte first, so pairs are read from the
                    // end of the hex string, e.g. 0x554433221100 gives 00-11-22-33-44-55.
                    for (int i = 10; i >= 0; i -= 2)
                    {
                        sb.Append(MAC.Substring(i, 2).ToUpper());
                        if (i >= 2)
                        {
                            sb.Append("-");
                        }
                    }
                    res = 1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            //成功取到MAC地址
            if (res == 1)
            {
                destMac = sb.ToString();
                return 0;
            }
            return -1;
        }
    }
}
