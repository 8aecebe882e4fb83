using Xunit;

namespace Tests
{
    public class VideoWallTests
    {
        static readonly string[] Commands =
        {
            "VIDEOWALL CECPOWERON 1", "VIDEOWALL CECPOWEROFF 1", "VIDEOWALL WALLCREATEON 1", "VIDEOWALL WALLCREATEOFF 1", "VIDEOWALL WALLCREATEOFF 0",
            "VIDEOWALL WALLMUTEON 1", "VIDEOWALL WALLMUTEOFF 1", "VIDEOWALL OUTSRC[2] 12",
        };

        [Fact]
        public void StartsUnconfiguredAndSendsNothingBeforeConfigure()
        {
            Rig rig = new Rig();
            Assert.Subset(new System.Collections.Generic.HashSet<string>(rig.Printed), new System.Collections.Generic.HashSet<string>
            {
                "VIDEOWALL CONFIGURED = 0", "VIDEOWALL CECPOWEROFFFB = 1", "VIDEOWALL WALLCREATEOFFFB = 1", "VIDEOWALL WALLMUTEOFFFB = 1",
            });
            Assert.Empty(rig.Drive(Commands));
            Assert.Equal(new[] { "VIDEOWALL CONFIGURED = 1" }, rig.Drive("VIDEOWALL CONFIGURE 1"));
        }

        [Fact]
        public void ShowsTheRepliesFeedback()
        {
            Rig rig = new Rig();
            rig.Drive("VIDEOWALL CONFIGURE 1");
            Assert.Equal(new[] { "VIDEOWALL OUTRTSRC[2] = 12" }, rig.Drive("VIDEOWALL INRX$ *999sC I012O006 !"));
            Assert.Equal(new[] { "VIDEOWALL WALLMUTEONFB = 1", "VIDEOWALL WALLMUTEOFFFB = 0" }, rig.Drive("VIDEOWALL INRX$ *255sOVO005O006O007O008M02!"));
            Assert.Equal(new[] { "VIDEOWALL CECPOWERONFB = 1", "VIDEOWALL CECPOWEROFFFB = 0" }, rig.Drive("VIDEOWALL INRX$ *255sOCO005O006O007O008M01!"));
            Assert.Equal(new[] { "VIDEOWALL WALLCREATEONFB = 0", "VIDEOWALL WALLCREATEOFFFB = 1" }, rig.Drive("VIDEOWALL INRX$ *255sOWO005008M00!"));

            Rig type2 = new Rig("VIDEOWALL.WALLTYPE=Type2");
            type2.Drive("VIDEOWALL CONFIGURE 1");
            Assert.Equal(new[] { "VIDEOWALL OUTRTSRC[3] = 12" }, type2.Drive("VIDEOWALL INRX$ *999sC I012O006 !"));
        }
    }
}
