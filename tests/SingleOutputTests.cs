/*
 * Checks the single-output module, whose output defaults to 3 as every default command shows.
 * Commands it types come back as OUTTX$ lines, and replies fed to INRX$ come back as feedback
 * lines. One case uses a loopback Peer, so the route goes over real TCP and the reply arrives from
 * the socket rather than from Drive.
 */
using System;
using Xunit;

namespace Tests
{
    public class SingleOutputTests
    {
        [Fact]
        public void RoutesASourcePaddedToThreeDigits()
        {
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255CI005O003!\r", @"SINGLEOUTPUT OUTTX$ = *255CI042O003!\r", @"SINGLEOUTPUT OUTTX$ = *255CI123O003!\r" },
                new Rig().Drive("SINGLEOUTPUT INSRC 5", "SINGLEOUTPUT INSRC 42", "SINGLEOUTPUT INSRC 123"));
        }

        [Fact]
        public void PadsTheOutputParameterToThreeDigits()
        {
            // The OUTPUT override pads 12 to 012 and keeps 123 as it is.
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255CI005O012!\r" }, new Rig("SINGLEOUTPUT.OUTPUT=12").Drive("SINGLEOUTPUT INSRC 5"));
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255CI005O123!\r" }, new Rig("SINGLEOUTPUT.OUTPUT=123").Drive("SINGLEOUTPUT INSRC 5"));
        }

        [Fact]
        public void PowersTheDisplayOverCec()
        {
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OCO003M01!\r", @"SINGLEOUTPUT OUTTX$ = *255OCO003M00!\r" },
                new Rig().Drive("SINGLEOUTPUT CECPOWERON 1", "SINGLEOUTPUT CECPOWEROFF 1"));
        }

        [Fact]
        public void SelectsTheDisplaysInputOverCec()
        {
            // Each input button sends its own quoted CEC string for output 003.
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OCO003S""4F821000""!\r", @"SINGLEOUTPUT OUTTX$ = *255OCO003S""4F822000""!\r", @"SINGLEOUTPUT OUTTX$ = *255OCO003S""4F823000""!\r" },
                new Rig().Drive("SINGLEOUTPUT CECINPUT1 1", "SINGLEOUTPUT CECINPUT2 1", "SINGLEOUTPUT CECINPUT3 1"));
        }

        [Fact]
        public void MutesTheImageAndShowsTheMuteReply()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OVO003M02!\r", @"SINGLEOUTPUT OUTTX$ = *255OVO003M00!\r" },
                rig.Drive("SINGLEOUTPUT IMAGEMUTEON 1", "SINGLEOUTPUT IMAGEMUTEOFF 1"));
            // A mute reply sets both feedbacks as a pair, on high and off low or the reverse.
            Assert.Equal(new[] { "SINGLEOUTPUT IMAGEMUTEONFB = 1", "SINGLEOUTPUT IMAGEMUTEOFFFB = 0" }, rig.Drive("SINGLEOUTPUT INRX$ *255sOVO003M02!"));
            Assert.Equal(new[] { "SINGLEOUTPUT IMAGEMUTEONFB = 0", "SINGLEOUTPUT IMAGEMUTEOFFFB = 1" }, rig.Drive("SINGLEOUTPUT INRX$ *255sOVO003M00!"));
        }

        [Fact]
        public void SendsTheScalerConfigAndNamesTheReplysResolution()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OSO003H06!\r" }, rig.Drive("SINGLEOUTPUT SENDSCALERCONFIG 1"));
            // The test pairs reply codes with names: H06 with 1280x720p60, H14 with 1024x768p60
            // and H16 with 1920x1200p60.
            Assert.Equal(new[] { "SINGLEOUTPUT CURRENTSCALERCONFIG = 1280x720p60", "SINGLEOUTPUT CURRENTSCALERCONFIG = 1024x768p60", "SINGLEOUTPUT CURRENTSCALERCONFIG = 1920x1200p60" },
                rig.Drive("SINGLEOUTPUT INRX$ *255sOSO003H06!", "SINGLEOUTPUT INRX$ *255sOSO003H14!", "SINGLEOUTPUT INRX$ *255sOSO003H16!"));
        }

        [Fact]
        public void ShowsTheRouteTheSwitcherReportsForItsOutputOnly()
        {
            using Peer peer = new Peer();
            Rig rig = new Rig();
            rig.Connect(peer);
            rig.Drive("SINGLEOUTPUT INSRC 5");
            // Fifteen bytes is the full route command including the carriage return, so Receive
            // returns once it is all in.
            Assert.Equal("*255CI005O003!\r", peer.Receive(15));
            peer.Send("*999sC I005O003 !\n");
            // WaitFor is needed because this reply is handled when the socket delivers it, not
            // within a Drive call.
            Assert.True(rig.WaitFor("SINGLEOUTPUT OUTRT = 5"));
            peer.Send("*999sC I007O012 !\n");
            Assert.True(rig.WaitFor("ROUTEASSEMBLE OUTRT[12] = 7"));
            // The list for output 12 is shown by the route-assembly module but adds no
            // single-output line, so exactly one OUTRT line stays from output 3.
            Assert.Single(Array.FindAll(rig.Printed, line => line.StartsWith("SINGLEOUTPUT OUTRT")));
        }

        [Fact]
        public void ShowsTheDisplaysPowerAndInputFromCecReplies()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { "SINGLEOUTPUT CECPOWERONFB = 1", "SINGLEOUTPUT CECPOWEROFFFB = 0" }, rig.Drive("SINGLEOUTPUT INRX$ *255sOCO003M01!"));
            // A power-off reply also clears all three input feedbacks.
            Assert.Equal(new[] { "SINGLEOUTPUT CECPOWERONFB = 0", "SINGLEOUTPUT CECPOWEROFFFB = 1", "SINGLEOUTPUT CECINPUT1FB = 0", "SINGLEOUTPUT CECINPUT2FB = 0", "SINGLEOUTPUT CECINPUT3FB = 0" },
                rig.Drive("SINGLEOUTPUT INRX$ *255sOCO003M00!"));
            Assert.Equal(new[] { "SINGLEOUTPUT CECINPUT1FB = 0", "SINGLEOUTPUT CECINPUT2FB = 1", "SINGLEOUTPUT CECINPUT3FB = 0" }, rig.Drive(@"SINGLEOUTPUT INRX$ *255sOCO003S""4F822000""!"));
            // A reply naming output 004 changes nothing.
            Assert.Empty(rig.Drive("SINGLEOUTPUT INRX$ *255sOCO004M01!"));
        }

        [Fact]
        public void ReadsAPowerReplyBeforeAnInputOne()
        {
            // When one reply holds both an input part and a power part, only the power feedback is
            // printed.
            Assert.Equal(new[] { "SINGLEOUTPUT CECPOWERONFB = 1", "SINGLEOUTPUT CECPOWEROFFFB = 0" }, new Rig().Drive(@"SINGLEOUTPUT INRX$ *255sOCO003S""4F821000""!M01!"));
        }

        [Fact]
        public void IgnoresRepliesForOtherOutputsAndRouteListsWithoutEnd()
        {
            Assert.Empty(new Rig().Drive("SINGLEOUTPUT INRX$ *255sOSO004H06!", "SINGLEOUTPUT INRX$ *255sOVO004M02!", "SINGLEOUTPUT INRX$ *999sC I005O003 "));
        }
    }
}
