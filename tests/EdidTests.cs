using Xunit;

namespace Tests
{
    public class EdidTests
    {
        [Fact]
        public void SetsAnInputsEdid()
        {
            Assert.Equal(new[] { @"EDID OUTTX$ = s edid in 3 from 2!\r" }, new Rig().Drive("EDID INLOCATION 3", "EDID EDIDNUM 2", "EDID SENDEDID 1"));
        }
    }
}
