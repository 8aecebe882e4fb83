/*
 * Checks that HASDATA is 1 once the text reaches LENGTH characters: with the default, HELLO counts
 * and HI does not, and LENGTH=0 lets empty text count.
 */
using Xunit;

namespace Tests
{
    public class StringLengthTests
    {
        [Fact]
        public void HasDataOnlyFromLengthCharactersUp()
        {
            Assert.Equal(new[] { "STRINGLENGTH HASDATA = 1", "STRINGLENGTH HASDATA = 0", "STRINGLENGTH HASDATA = 0" },
                new Rig().Drive("STRINGLENGTH SIN$ HELLO", "STRINGLENGTH SIN$ HI", "STRINGLENGTH SIN$ "));
        }

        [Fact]
        public void HasDataForAnEmptyTextWithLengthZero()
        {
            Assert.Equal(new[] { "STRINGLENGTH HASDATA = 1" }, new Rig("STRINGLENGTH.LENGTH=0").Drive("STRINGLENGTH SIN$ "));
        }
    }
}
