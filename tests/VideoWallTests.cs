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
    }
}
