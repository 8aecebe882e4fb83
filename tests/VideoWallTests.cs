/*
 * Checks the video-wall module, which starts unconfigured and neither sends commands nor reads
 * replies until CONFIGURE is pushed; Rig.Configured does that first. With the defaults the wall
 * spans outputs 005 to 008 in order, and WALLTYPE=Type2 reverses it. The cases cover wall creation
 * and teardown, CEC power, mute, routing by position or to the whole wall, and feedback from
 * replies.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class VideoWallTests
    {
        /// <summary>
        /// Every command the module handles, typed together to show none of them sends anything
        /// before CONFIGURE.
        /// </summary>
        static readonly string[] Commands =
        {
            "VIDEOWALL CECPOWERON 1", "VIDEOWALL CECPOWEROFF 1", "VIDEOWALL WALLCREATEON 1", "VIDEOWALL WALLCREATEOFF 1", "VIDEOWALL WALLCREATEOFF 0",
            "VIDEOWALL WALLMUTEON 1", "VIDEOWALL WALLMUTEOFF 1", "VIDEOWALL OUTSRC[2] 12",
        };

        /// <summary>
        /// One reply of each kind the module reads: route list, mute, wall creation and CEC power.
        /// </summary>
        static readonly string[] Replies =
        {
            "VIDEOWALL INRX$ *999sC I012O006 !", "VIDEOWALL INRX$ *255sOVO005O006O007O008M02!", "VIDEOWALL INRX$ *255sOWO005008H090202O005O006O007O008!", "VIDEOWALL INRX$ *255sOCO005O006O007O008M01!",
        };

        [Fact]
        public void StartsUnconfiguredAndSendsNothingBeforeConfigure()
        {
            Rig rig = new Rig();
            // Subset is used because construction also prints the other modules' start-up lines.
            Assert.Subset(new HashSet<string>(rig.Printed), new HashSet<string>
            {
                "VIDEOWALL CONFIGURED = 0", "VIDEOWALL CECPOWEROFFFB = 1", "VIDEOWALL WALLCREATEOFFFB = 1", "VIDEOWALL WALLMUTEOFFFB = 1",
            });
            Assert.Empty(rig.Drive(Commands));
            Assert.Equal(new[] { "VIDEOWALL CONFIGURED = 1" }, rig.Drive("VIDEOWALL CONFIGURE 1"));
        }

        [Fact]
        public void IgnoresRepliesBeforeConfigure()
        {
            Assert.Empty(new Rig().Drive(Replies));
        }

        [Fact]
        public void CreatesTheWallInTheOrderOfItsType()
        {
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255OWO005008H090202O005O006O007O008!\r" }, Rig.Configured("VIDEOWALL").Drive("VIDEOWALL WALLCREATEON 1"));
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255OWO005008H090202O008O007O006O005!\r" }, Rig.Configured("VIDEOWALL", "VIDEOWALL.WALLTYPE=Type2").Drive("VIDEOWALL WALLCREATEON 1"));
        }

        [Fact]
        public void PadsItsOutputsFromWallOutStartAsTheCodeHasThem()
        {
            // Each pair gives a start and the wall text it yields; start 998 gives end 1001 and
            // lists only O998 and O999.
            foreach ((string start, string wall) in new[] { ("001", "001004H090202O001O002O003O004"), ("010", "010013H090202O010O011O012O013"), ("100", "100103H090202O100O101O102O103"), ("998", "9981001H090202O998O999") })
                Assert.Equal(new[] { $@"VIDEOWALL OUTTX$ = *255OWO{wall}!\r" }, Rig.Configured("VIDEOWALL", "VIDEOWALL.WALLOUTSTART=" + start).Drive("VIDEOWALL WALLCREATEON 1"));
        }

        [Fact]
        public void TearsDownAndSendsTheStreamCommandFiveSecondsAfterRelease()
        {
            Rig rig = Rig.Configured("VIDEOWALL");
            // Pressing release sends the teardown for outputs 005 to 008 at once.
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255OWO005008M00!\r" }, rig.Drive("VIDEOWALL WALLCREATEOFF 1"));
            Stopwatch watch = Stopwatch.StartNew();
            // Drive waits for idle, which here includes a timed event the release started, so the
            // call lasts about five seconds and the stream command is printed last.
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255OVO005008M02!\r", @"VIDEOWALL OUTTX$ = s hdmi 0 stream1!\r" }, rig.Drive("VIDEOWALL WALLCREATEOFF 0", "VIDEOWALL WALLMUTEON 1"));
            Assert.InRange(watch.ElapsedMilliseconds, 4900, 8000);
        }

        [Fact]
        public void PowersAndMutesTheWall()
        {
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255OCO005008M01!\r", @"VIDEOWALL OUTTX$ = *255OCO005008M00!\r", @"VIDEOWALL OUTTX$ = *255OVO005008M02!\r", @"VIDEOWALL OUTTX$ = *255OVO005008M00!\r" },
                Rig.Configured("VIDEOWALL").Drive("VIDEOWALL CECPOWERON 1", "VIDEOWALL CECPOWEROFF 1", "VIDEOWALL WALLMUTEON 1", "VIDEOWALL WALLMUTEOFF 1"));
        }

        [Fact]
        public void RoutesToOnePositionOrTheWholeWallPaddedToThreeDigits()
        {
            Rig rig = Rig.Configured("VIDEOWALL");
            // Position n maps to output 4+n, so OUTSRC[2] routes to 006, and sources pad to three
            // digits.
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255CI005O005!\r", @"VIDEOWALL OUTTX$ = *255CI012O006!\r", @"VIDEOWALL OUTTX$ = *255CI123O007!\r", @"VIDEOWALL OUTTX$ = 1000O008!\r" },
                rig.Drive("VIDEOWALL OUTSRC[1] 5", "VIDEOWALL OUTSRC[2] 12", "VIDEOWALL OUTSRC[3] 123", "VIDEOWALL OUTSRC[4] 1000"));
            Assert.Equal(new[] { "VIDEOWALL WALLCREATEONFB = 1", "VIDEOWALL WALLCREATEOFFFB = 0" }, rig.Drive("VIDEOWALL INRX$ *255sOWO005008H090202O005O006O007O008!"));
            // Once a creation reply shows the wall built, a route on position 1 goes to the whole
            // range 005 to 008.
            Assert.Equal(new[] { @"VIDEOWALL OUTTX$ = *255CI012O005008!\r" }, rig.Drive("VIDEOWALL OUTSRC[1] 12"));
        }

        [Fact]
        public void ShowsTheRepliesFeedback()
        {
            Rig rig = Rig.Configured("VIDEOWALL");
            Assert.Equal(new[] { "VIDEOWALL OUTRTSRC[2] = 12" }, rig.Drive("VIDEOWALL INRX$ *999sC I012O006 !"));
            Assert.Equal(new[] { "VIDEOWALL WALLMUTEONFB = 1", "VIDEOWALL WALLMUTEOFFFB = 0" }, rig.Drive("VIDEOWALL INRX$ *255sOVO005O006O007O008M02!"));
            Assert.Equal(new[] { "VIDEOWALL CECPOWERONFB = 1", "VIDEOWALL CECPOWEROFFFB = 0" }, rig.Drive("VIDEOWALL INRX$ *255sOCO005O006O007O008M01!"));
            Assert.Equal(new[] { "VIDEOWALL WALLCREATEONFB = 0", "VIDEOWALL WALLCREATEOFFFB = 1" }, rig.Drive("VIDEOWALL INRX$ *255sOWO005008M00!"));
            // Output 006 is position 2 in the order 5,6,7,8 but position 3 in the Type2 order
            // 8,7,6,5.
            Assert.Equal(new[] { "VIDEOWALL OUTRTSRC[3] = 12" }, Rig.Configured("VIDEOWALL", "VIDEOWALL.WALLTYPE=Type2").Drive("VIDEOWALL INRX$ *999sC I012O006 !"));
        }

        [Fact]
        public void ReadsUnmuteBeforeMute()
        {
            // A reply holding both M02 and M00 shows the wall unmuted.
            Assert.Equal(new[] { "VIDEOWALL WALLMUTEONFB = 0", "VIDEOWALL WALLMUTEOFFFB = 1" }, Rig.Configured("VIDEOWALL").Drive("VIDEOWALL INRX$ *255sOVO005O006O007O008M02M00!"));
        }

        [Fact]
        public void IgnoresRepliesForOtherOutputsAndRouteListsWithoutEnd()
        {
            // A mute reply naming only 005, a power reply for 009 to 012 and a route list without
            // its closing ! all print nothing.
            Assert.Empty(Rig.Configured("VIDEOWALL").Drive("VIDEOWALL INRX$ *255sOVO005M02!", "VIDEOWALL INRX$ *255sOCO009O010O011O012M01!", "VIDEOWALL INRX$ *999sC I012O006 "));
        }
    }
}
