/*
 * Checks the conversion between a Guid and its 22-digit IFC text form. A new Guid goes to text and
 * back unchanged, and malformed text is refused with a FormatException.
 */
using System;
using IFC2X3;
using Xunit;

namespace IFC2X3.Tests
{
    public class GloballyUniqueIdTests
    {
        [Fact]
        public void GuidGoesToTwentyTwoDigitsAndBack()
        {
            var guid = Guid.NewGuid();

            string ifcGuid = IfcGloballyUniqueId.ConvertToIfcGuid(guid);

            Assert.Equal(22, ifcGuid.Length);
            Assert.Equal(guid, IfcGloballyUniqueId.ConvertToGuid(ifcGuid));
            // 128 bits fill 22 digits as 2 + 21 × 6, so the all-ones Guid gives 3 (the top value
            // of the two-bit first digit) and then 21 of the alphabet's last digit.
            Assert.Equal("3" + new string('$', 21), (string)IfcGloballyUniqueId.ConvertToIfcGuid(new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff")));
        }

        /// <summary>
        /// The cases are a first digit above 3, only 21 digits, and a character outside the digit
        /// alphabet.
        /// </summary>
        [Theory]
        [InlineData("4000000000000000000000")]
        [InlineData("000000000000000000000")]
        [InlineData("00000000000000000000-0")]
        public void TextThatIsNoIfcGuidIsRejected(string text)
        {
            Assert.Throws<FormatException>(() => IfcGloballyUniqueId.ConvertToGuid(text));
        }
    }
}
