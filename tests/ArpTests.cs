/*
 * Checks ExtractMAC's return codes: 0 with the MAC filled in for a reachable test host, and -1 for
 * an empty address.
 */
using Xunit;

namespace S2eTool
{
    public class ArpTests
    {
        [Fact]
        public void ExtractMACReadsTestHost()
        {
            string mac = "";
            Assert.Equal(0, new Arp().ExtractMAC("10.9.0.2", ref mac));
            Assert.Equal("02-1A-2B-3C-4D-05", mac);
        }

        [Fact]
        public void ExtractMACFailsForEmptyAddress()
        {
            string mac = "unchanged";
            Assert.Equal(-1, new Arp().ExtractMAC("", ref mac));
            // A failed lookup must leave the caller's string as it was.
            Assert.Equal("unchanged", mac);
        }
    }
}
