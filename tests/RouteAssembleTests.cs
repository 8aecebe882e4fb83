using Xunit;

namespace Tests
{
    public class RouteAssembleTests
    {
        [Fact]
        public void TakeSendsTheRouteAndEveryChangeWhileHeld()
        {
            Rig rig = new Rig();
            Assert.Empty(rig.Drive("ROUTEASSEMBLE INSRC 7", "ROUTEASSEMBLE OUTDEST 12"));
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255CI007O012!\r" }, rig.Drive("ROUTEASSEMBLE TAKE 1"));
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255CI007O013!\r" }, rig.Drive("ROUTEASSEMBLE OUTDEST 13"));
            Assert.Empty(rig.Drive("ROUTEASSEMBLE TAKE 0", "ROUTEASSEMBLE INSRC 8", "ROUTEASSEMBLE OUTDEST 14"));
        }

        [Fact]
        public void PowersTheDisplaysFromCecStartToCecStop()
        {
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255OCO001-008M01!\r", @"ROUTEASSEMBLE OUTTX$ = *255OCO001-008M00!\r" },
                new Rig().Drive("ROUTEASSEMBLE CECPOWERON 1", "ROUTEASSEMBLE CECPOWEROFF 1"));
        }
    }
}
