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
    }
}
