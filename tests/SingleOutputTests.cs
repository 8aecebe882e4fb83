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
        public void MutesTheImageAndShowsTheMuteReply()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OVO003M02!\r", @"SINGLEOUTPUT OUTTX$ = *255OVO003M00!\r" },
                rig.Drive("SINGLEOUTPUT IMAGEMUTEON 1", "SINGLEOUTPUT IMAGEMUTEOFF 1"));
            Assert.Equal(new[] { "SINGLEOUTPUT IMAGEMUTEONFB = 1", "SINGLEOUTPUT IMAGEMUTEOFFFB = 0" }, rig.Drive("SINGLEOUTPUT INRX$ *255sOVO003M02!"));
            Assert.Equal(new[] { "SINGLEOUTPUT IMAGEMUTEONFB = 0", "SINGLEOUTPUT IMAGEMUTEOFFFB = 1" }, rig.Drive("SINGLEOUTPUT INRX$ *255sOVO003M00!"));
        }

        [Fact]
        public void SendsTheScalerConfigAndNamesTheReplysResolution()
        {
            Rig rig = new Rig();
            Assert.Equal(new[] { @"SINGLEOUTPUT OUTTX$ = *255OSO003H06!\r" }, rig.Drive("SINGLEOUTPUT SENDSCALERCONFIG 1"));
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
            Assert.Equal("*255CI005O003!\r", peer.Receive(15));
            peer.Send("*999sC I005O003 !\n");
            Assert.True(rig.WaitFor("SINGLEOUTPUT OUTRT = 5"));
            peer.Send("*999sC I007O012 !\n");
            Assert.True(rig.WaitFor("ROUTEASSEMBLE OUTRT[12] = 7"));
            Assert.Equal(1, System.Array.FindAll(rig.Printed, line => line.StartsWith("SINGLEOUTPUT OUTRT")).Length);
        }
    }
}
