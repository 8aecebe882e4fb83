using Xunit;

namespace Tests
{
    public class QuadViewTests
    {
        static readonly string[] Commands =
        {
            "QUADVIEW CECPOWERON 1", "QUADVIEW CECPOWEROFF 1", "QUADVIEW QUADCREATEON 1", "QUADVIEW QUADCREATEOFF 1", "QUADVIEW QUADCREATEOFF 0",
            "QUADVIEW QUADMUTEON 1", "QUADVIEW QUADMUTEOFF 1", "QUADVIEW W1MUTEON 1", "QUADVIEW W1MUTEOFF 1", "QUADVIEW W2MUTEON 1", "QUADVIEW W2MUTEOFF 1",
            "QUADVIEW W3MUTEON 1", "QUADVIEW W3MUTEOFF 1", "QUADVIEW W4MUTEON 1", "QUADVIEW W4MUTEOFF 1", "QUADVIEW LAYER 3", "QUADVIEW WINDOWSRC[2] 7",
        };

        [Fact]
        public void StartsUnconfiguredAndSendsNothingBeforeConfigure()
        {
            Rig rig = new Rig();
            Assert.Subset(new System.Collections.Generic.HashSet<string>(rig.Printed), new System.Collections.Generic.HashSet<string>
            {
                "QUADVIEW CONFIGURED = 0", "QUADVIEW QUADCREATEOFFFB = 1", "QUADVIEW QUADMUTEOFFFB = 1",
                "QUADVIEW W1MUTEOFFFB = 1", "QUADVIEW W2MUTEOFFFB = 1", "QUADVIEW W3MUTEOFFFB = 1", "QUADVIEW W4MUTEOFFFB = 1",
            });
            Assert.Empty(rig.Drive(Commands));
            Assert.Equal(new[] { "QUADVIEW CONFIGURED = 1" }, rig.Drive("QUADVIEW CONFIGURE 1"));
        }
    }
}
