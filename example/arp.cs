/*
 * Prints the MAC found for the first argument, else a failure notice.
 */
#:project ../src/S2eTool.csproj
using S2eTool;

string mac = "";
if (new Arp().ExtractMAC(args[0], ref mac) == 0)
{
    Console.WriteLine(mac);
}
else
{
    Console.WriteLine("No host answered.");
}
