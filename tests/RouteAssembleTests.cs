/*
 * Checks the route-assembly module through Rig, where each Drive types lines at a fresh control
 * system, waits for the events to settle and returns only what those lines printed, so an empty
 * result means the module stayed silent. The cases cover a route sent while TAKE is held,
 * three-digit padding, CEC power over a configured range of outputs, and route-list replies turned
 * into OUTRT lines.
 */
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
            // TAKE going high sends the route already built from INSRC 7 and OUTDEST 12, and while
            // it stays high a new destination is sent at once.
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255CI007O012!\r" }, rig.Drive("ROUTEASSEMBLE TAKE 1"));
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255CI007O013!\r" }, rig.Drive("ROUTEASSEMBLE OUTDEST 13"));
            // Once TAKE is released, later source and destination changes print nothing.
            Assert.Empty(rig.Drive("ROUTEASSEMBLE TAKE 0", "ROUTEASSEMBLE INSRC 8", "ROUTEASSEMBLE OUTDEST 14"));
        }

        [Fact]
        public void PadsSourceAndDestinationToThreeDigits()
        {
            Rig rig = new Rig();
            rig.Drive("ROUTEASSEMBLE INSRC 5", "ROUTEASSEMBLE OUTDEST 42");
            Assert.Equal(new[]
            {
                @"ROUTEASSEMBLE OUTTX$ = *255CI005O042!\r", @"ROUTEASSEMBLE OUTTX$ = *255CI123O042!\r",
                @"ROUTEASSEMBLE OUTTX$ = *255CI123O120!\r", @"ROUTEASSEMBLE OUTTX$ = *255CI042O120!\r", @"ROUTEASSEMBLE OUTTX$ = *255CI042O007!\r",
            }, rig.Drive("ROUTEASSEMBLE TAKE 1", "ROUTEASSEMBLE INSRC 123", "ROUTEASSEMBLE OUTDEST 120", "ROUTEASSEMBLE INSRC 42", "ROUTEASSEMBLE OUTDEST 7"));
        }

        [Fact]
        public void PowersTheDisplaysFromCecStartToCecStop()
        {
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255OCO001-008M01!\r", @"ROUTEASSEMBLE OUTTX$ = *255OCO001-008M00!\r" },
                new Rig().Drive("ROUTEASSEMBLE CECPOWERON 1", "ROUTEASSEMBLE CECPOWEROFF 1"));
        }

        [Fact]
        public void PadsCecStartAndCecStopToThreeDigits()
        {
            // A start above the stop, 100 and 16, is sent in the order given.
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255OCO012-120M01!\r" }, new Rig("ROUTEASSEMBLE.CECSTART=12", "ROUTEASSEMBLE.CECSTOP=120").Drive("ROUTEASSEMBLE CECPOWERON 1"));
            Assert.Equal(new[] { @"ROUTEASSEMBLE OUTTX$ = *255OCO100-016M01!\r" }, new Rig("ROUTEASSEMBLE.CECSTART=100", "ROUTEASSEMBLE.CECSTOP=16").Drive("ROUTEASSEMBLE CECPOWERON 1"));
        }

        [Fact]
        public void ShowsEachReportedRouteOnItsOutput()
        {
            Rig rig = new Rig();
            // Only a list ending in ! is shown, so the same pairs without it print nothing, and in
            // the last reply the pair naming output 121 yields no line.
            Assert.Equal(new[] { "ROUTEASSEMBLE OUTRT[12] = 7", "ROUTEASSEMBLE OUTRT[4] = 3" }, rig.Drive("ROUTEASSEMBLE INRX$ *999sC I007O012 I003O004 !"));
            Assert.Empty(rig.Drive("ROUTEASSEMBLE INRX$ *999sC I007O012 I003O004 "));
            Assert.Equal(new[] { "ROUTEASSEMBLE OUTRT[3] = 2" }, rig.Drive("ROUTEASSEMBLE INRX$ *999sC I001O121 I002O003 !"));
        }

        [Fact]
        public void SkipsRouteTokensShorterThanFiveCharacters()
        {
            Assert.Equal(new[] { "ROUTEASSEMBLE OUTRT[12] = 7" }, new Rig().Drive("ROUTEASSEMBLE INRX$ *999sC I7O1 I007O012 !"));
        }
    }
}
