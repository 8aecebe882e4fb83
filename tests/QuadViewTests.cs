/*
 * Checks the QUADVIEW instance, whose defaults are QUADOUTSTART 009 and QUADRES H06. Before
 * CONFIGURE it is expected to send nothing and read no reply. After it, the tests check the exact
 * OUTTX$ text for CEC power, window creation and removal, muting and window routing. They also
 * check the feedback outputs set from switcher replies, with windows 1 to 4 mapped to outputs 009
 * to 012.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class QuadViewTests
    {
        /// <summary>
        /// Every command input, including a QUADCREATEOFF release. None of them may send anything
        /// before CONFIGURE.
        /// </summary>
        static readonly string[] Commands =
        {
            "QUADVIEW CECPOWERON 1", "QUADVIEW CECPOWEROFF 1", "QUADVIEW QUADCREATEON 1", "QUADVIEW QUADCREATEOFF 1", "QUADVIEW QUADCREATEOFF 0",
            "QUADVIEW QUADMUTEON 1", "QUADVIEW QUADMUTEOFF 1", "QUADVIEW W1MUTEON 1", "QUADVIEW W1MUTEOFF 1", "QUADVIEW W2MUTEON 1", "QUADVIEW W2MUTEOFF 1",
            "QUADVIEW W3MUTEON 1", "QUADVIEW W3MUTEOFF 1", "QUADVIEW W4MUTEON 1", "QUADVIEW W4MUTEOFF 1", "QUADVIEW LAYER 3", "QUADVIEW WINDOWSRC[2] 7",
        };

        /// <summary>
        /// One reply of each kind the module reads: route list, mute, create and CEC.
        /// </summary>
        static readonly string[] Replies =
        {
            "QUADVIEW INRX$ *999sC I007O010 !", "QUADVIEW INRX$ *255sOVO009O010O011O012M02!", "QUADVIEW INRX$ *255sOQO009H06L03!", "QUADVIEW INRX$ *255sOCO009O010O011O012M01!",
        };

        [Fact]
        public void StartsUnconfiguredAndSendsNothingBeforeConfigure()
        {
            Rig rig = new Rig();
            // With the printed lines as the first argument, Assert.Subset checks that each listed
            // start-up value is among them, whatever else was printed.
            Assert.Subset(new HashSet<string>(rig.Printed), new HashSet<string>
            {
                "QUADVIEW CONFIGURED = 0", "QUADVIEW QUADCREATEOFFFB = 1", "QUADVIEW QUADMUTEOFFFB = 1",
                "QUADVIEW W1MUTEOFFFB = 1", "QUADVIEW W2MUTEOFFFB = 1", "QUADVIEW W3MUTEOFFFB = 1", "QUADVIEW W4MUTEOFFFB = 1",
            });
            // All commands together are expected to return no lines before configuring.
            Assert.Empty(rig.Drive(Commands));
            Assert.Equal(new[] { "QUADVIEW CONFIGURED = 1" }, rig.Drive("QUADVIEW CONFIGURE 1"));
        }

        [Fact]
        public void IgnoresRepliesBeforeConfigure()
        {
            Assert.Empty(new Rig().Drive(Replies));
        }

        [Fact]
        public void PadsItsOutputsFromQuadOutStartAsTheCodeHasThem()
        {
            // Each tuple holds a QUADOUTSTART text, the output expected for window 2, and the
            // expected CEC span text. "9" still pads window 2 to O010, but the span becomes
            // "O9-012". "998" gives the span "998-" with no end.
            foreach ((string start, string window2, string span) in new[] { ("001", "O002", "001-004"), ("100", "O101", "100-103"), ("9", "O010", "O9-012"), ("998", "O999", "998-") })
                Assert.Equal(new[] { $@"QUADVIEW OUTTX$ = *255OV{window2}M02!\r", $@"QUADVIEW OUTTX$ = *255OCO{span}M01!\r" },
                    Rig.Configured("QUADVIEW", "QUADVIEW.QUADOUTSTART=" + start).Drive("QUADVIEW W2MUTEON 1", "QUADVIEW CECPOWERON 1"));
            // With start 998, window 3 would be output 1000. The expected send has no output
            // field, only OV followed by M02.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OVM02!\r" }, Rig.Configured("QUADVIEW", "QUADVIEW.QUADOUTSTART=998").Drive("QUADVIEW W3MUTEON 1"));
        }

        [Fact]
        public void PowersTheFourDisplaysOverCec()
        {
            // CEC on ends in M01 and off in M00, both over the span 009-012.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OCO009-012M01!\r", @"QUADVIEW OUTTX$ = *255OCO009-012M00!\r" },
                Rig.Configured("QUADVIEW").Drive("QUADVIEW CECPOWERON 1", "QUADVIEW CECPOWEROFF 1"));
        }

        [Fact]
        public void CreatesOnTheLayerAndRemovesOutsideOneToFive()
        {
            Rig rig = Rig.Configured("QUADVIEW");
            // Setting LAYER to 3 already sends the create on layer 3, and the push sends it again;
            // H06 is QUADRES.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OQO009H06L03!\r", @"QUADVIEW OUTTX$ = *255OQO009H06L03!\r" }, rig.Drive("QUADVIEW LAYER 3", "QUADVIEW QUADCREATEON 1"));
            // Layers 0 and 7 each send a remove (M00) and the release sends nothing. The next push
            // then creates on L01.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OQO009M00!\r", @"QUADVIEW OUTTX$ = *255OQO009M00!\r", @"QUADVIEW OUTTX$ = *255OQO009H06L01!\r" },
                rig.Drive("QUADVIEW LAYER 0", "QUADVIEW LAYER 7", "QUADVIEW QUADCREATEON 0", "QUADVIEW QUADCREATEON 1"));
        }

        [Fact]
        public void RemovesAndSendsTheStreamCommandFiveSecondsAfterRelease()
        {
            Rig rig = Rig.Configured("QUADVIEW");
            // The push sends the remove at once.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OQO009M00!\r" }, rig.Drive("QUADVIEW QUADCREATEOFF 1"));
            Stopwatch watch = Stopwatch.StartNew();
            // The stream command is driven first but is expected after the W1MUTEON send. The
            // release sends it about five seconds later, and W1MUTEON runs in the meantime. The
            // range allows for scheduling slack.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OVO009M02!\r", @"QUADVIEW OUTTX$ = s hdmi 0 stream1!\r" }, rig.Drive("QUADVIEW QUADCREATEOFF 0", "QUADVIEW W1MUTEON 1"));
            Assert.InRange(watch.ElapsedMilliseconds, 4900, 8000);
        }

        [Fact]
        public void MutesTheQuadOrOneWindow()
        {
            // Window n maps to output 008+n, so W1 is O009 and W4 is O012. M02 mutes and M00
            // unmutes.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255OVO009-012M02!\r", @"QUADVIEW OUTTX$ = *255OVO009-012M00!\r", @"QUADVIEW OUTTX$ = *255OVO009M02!\r", @"QUADVIEW OUTTX$ = *255OVO012M00!\r" },
                Rig.Configured("QUADVIEW").Drive("QUADVIEW QUADMUTEON 1", "QUADVIEW QUADMUTEOFF 1", "QUADVIEW W1MUTEON 1", "QUADVIEW W4MUTEOFF 1"));
        }

        [Fact]
        public void RoutesWindowSourcesPaddedToThreeDigits()
        {
            // Sources are padded to three digits. 1000 has four, and the expected send is then
            // only "1000O012!\r", without the *255CI head.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255CI005O009!\r", @"QUADVIEW OUTTX$ = *255CI007O010!\r", @"QUADVIEW OUTTX$ = *255CI123O011!\r", @"QUADVIEW OUTTX$ = 1000O012!\r" },
                Rig.Configured("QUADVIEW").Drive("QUADVIEW WINDOWSRC[1] 5", "QUADVIEW WINDOWSRC[2] 7", "QUADVIEW WINDOWSRC[3] 123", "QUADVIEW WINDOWSRC[4] 1000"));
            // 42 pads to I042 for window 2's output O010.
            Assert.Equal(new[] { @"QUADVIEW OUTTX$ = *255CI042O010!\r" }, Rig.Configured("QUADVIEW").Drive("QUADVIEW WINDOWSRC[2] 42"));
        }

        [Fact]
        public void ShowsTheRepliesFeedback()
        {
            Rig rig = Rig.Configured("QUADVIEW");
            // Only I007O010 names a quad output (window 2); I005O003 is expected to be ignored.
            Assert.Equal(new[] { "QUADVIEW WINDOWSRCIS[2] = 7" }, rig.Drive("QUADVIEW INRX$ *999sC I007O010 I005O003 !"));
            // All four outputs muted sets quad mute on and clears quad mute off.
            Assert.Equal(new[] { "QUADVIEW QUADMUTEONFB = 1", "QUADVIEW QUADMUTEOFFFB = 0" }, rig.Drive("QUADVIEW INRX$ *255sOVO009O010O011O012M02!"));
            // O011 alone is window 3.
            Assert.Equal(new[] { "QUADVIEW W3MUTEONFB = 1", "QUADVIEW W3MUTEOFFFB = 0" }, rig.Drive("QUADVIEW INRX$ *255sOVO011M02!"));
            // The send this causes is not checked here.
            rig.Drive("QUADVIEW LAYER 3");
            Assert.Equal(new[] { "QUADVIEW QUADCREATEONFB = 1", "QUADVIEW QUADCREATEOFFFB = 0", "QUADVIEW LAYERIS = 3" }, rig.Drive("QUADVIEW INRX$ *255sOQO009H06L03!"));
            // A create reply ending in M00 reads as removed.
            Assert.Equal(new[] { "QUADVIEW QUADCREATEONFB = 0", "QUADVIEW QUADCREATEOFFFB = 1" }, rig.Drive("QUADVIEW INRX$ *255sOQO009L03M00!"));
            Assert.Equal(new[] { "QUADVIEW CECPOWERONFB = 1", "QUADVIEW CECPOWEROFFFB = 0" }, rig.Drive("QUADVIEW INRX$ *255sOCO009O010O011O012M01!"));
        }

        [Fact]
        public void ReadsUnmuteBeforeMuteAndCreateBeforeRemove()
        {
            Rig rig = Rig.Configured("QUADVIEW");
            // A mute reply holding both M02 and M00 is expected to read as unmuted.
            Assert.Equal(new[] { "QUADVIEW QUADMUTEONFB = 0", "QUADVIEW QUADMUTEOFFFB = 1" }, rig.Drive("QUADVIEW INRX$ *255sOVO009O010O011O012M02M00!"));
            rig.Drive("QUADVIEW LAYER 3");
            // A create reply with H06L03 followed by M00 is expected to read as created on layer
            // 3.
            Assert.Equal(new[] { "QUADVIEW QUADCREATEONFB = 1", "QUADVIEW QUADCREATEOFFFB = 0", "QUADVIEW LAYERIS = 3" }, rig.Drive("QUADVIEW INRX$ *255sOQO009H06L03M00!"));
        }

        [Fact]
        public void IgnoresRepliesForOtherOutputsAndRouteListsWithoutEnd()
        {
            // Replies about outputs 005-008, and a route list without the closing !, are expected
            // to change nothing.
            Assert.Empty(Rig.Configured("QUADVIEW").Drive("QUADVIEW INRX$ *255sOVO005M02!", "QUADVIEW INRX$ *255sOCO005O006O007O008M01!", "QUADVIEW INRX$ *999sC I007O010 "));
        }
    }
}
