/*
 * Checks that HumanReadablePasswordGenerator(20, 8) produces 20 items, each exactly 8 characters
 * long and made only of the letters 'a' to 'z'.
 */
using System.Linq;
using CalviLor.Util.Password;
using Xunit;

namespace CalviLor.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void GeneratesPasswordsOfTheAskedLengthFromLowerCaseLetters()
        {
            var generator = new HumanReadablePasswordGenerator(20, 8);

            Assert.Equal(20, generator.ItemCount);
            Assert.All(generator.Items, password =>
            {
                Assert.Equal(8, password.Length);
                Assert.True(password.All(letter => letter >= 'a' && letter <= 'z'));
            });
        }
    }
}
