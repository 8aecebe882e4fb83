/*
 * Checks that each PRESETS button sends its switcher command on push, and that reply lines "input
 * N -> output M" set CURRENTSRCOUT[M] to N.
 */
using Xunit;

namespace Tests
{
    public class PresetsTests
    {
        [Fact]
        public void SendsTheCommandOfTheButtonPushed()
        {
            Assert.Equal(new[] { @"PRESETS OUTTX$ = s recall preset 3!\r", @"PRESETS OUTTX$ = s save preset 1!\r", @"PRESETS OUTTX$ = s clear preset 8!\r", @"PRESETS OUTTX$ = r preset 2!\r" },
                new Rig().Drive("PRESETS RECALLPRESET[3] 1", "PRESETS SAVEPRESET[1] 1", "PRESETS CLEARPRESET[8] 1", "PRESETS INFOPRESET[2] 1"));
        }

        [Fact]
        public void ShowsTheSourceOfEachReportedOutput()
        {
            Rig rig = new Rig();
            // Two reply lines in one INRX$ value set two outputs.
            Assert.Equal(new[] { "PRESETS CURRENTSRCOUT[5] = 3", "PRESETS CURRENTSRCOUT[6] = 4" }, rig.Drive(@"PRESETS INRX$ input 3 -> output 5\ninput 4 -> output 6\n"));
            // Neither the output 121 line nor the OK line is expected to change anything; only
            // output 7 does.
            Assert.Equal(new[] { "PRESETS CURRENTSRCOUT[7] = 3" }, rig.Drive(@"PRESETS INRX$ input 1 -> output 121\nOK\ninput 3 -> output 7\n"));
        }

        [Fact]
        public void LeavesALineWithoutLineFeedUnread()
        {
            // The last line lacks its line feed and is expected to stay unread.
            Assert.Equal(new[] { "PRESETS CURRENTSRCOUT[5] = 3" }, new Rig().Drive(@"PRESETS INRX$ input 3 -> output 5\ninput 4 -> output 6"));
        }
    }
}
