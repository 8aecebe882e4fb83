/*
 * Drives the EDID instance and checks the OUTTX$ commands it sends to set and read an input's
 * EDID, and the CURRENTINEDID values it takes from reply lines ended by line feeds.
 */
using Xunit;

namespace Tests
{
    public class EdidTests
    {
        [Fact]
        public void SetsAnInputsEdid()
        {
            Assert.Equal(new[] { @"EDID OUTTX$ = s edid in 3 from 2!\r" }, new Rig().Drive("EDID INLOCATION 3", "EDID EDIDNUM 2", "EDID SENDEDID 1"));
        }

        [Fact]
        public void ReadsAnInputsEdidOnRelease()
        {
            Rig rig = new Rig();
            // A GETEDID push sends nothing; the read for input 3 goes out on the release.
            Assert.Empty(rig.Drive("EDID INLOCATION 3", "EDID GETEDID 1"));
            Assert.Equal(new[] { @"EDID OUTTX$ = r edid in 3!\r" }, rig.Drive("EDID GETEDID 0"));
        }

        [Fact]
        public void ShowsTheEdidOfEachReportedInput()
        {
            Rig rig = new Rig();
            // The @ strings carry \n as two characters, which Handle turns into line feeds. In the
            // second reply, the OK line and the input 25 line are expected to change nothing.
            Assert.Equal(new[] { "EDID CURRENTINEDID[3] = 2", "EDID CURRENTINEDID[12] = xyz" }, rig.Drive(@"EDID INRX$ input 3 EDID:2\ninput 12 EDID:xyz\n"));
            Assert.Equal(new[] { "EDID CURRENTINEDID[4] = 5" }, rig.Drive(@"EDID INRX$ OK\ninput 25 EDID:1\ninput 4 EDID:5\n"));
        }

        [Fact]
        public void LeavesALineWithoutLineFeedUnread()
        {
            // The second line lacks its line feed, so only input 3 is expected.
            Assert.Equal(new[] { "EDID CURRENTINEDID[3] = 2" }, new Rig().Drive(@"EDID INRX$ input 3 EDID:2\ninput 12 EDID:xyz"));
        }
    }
}
