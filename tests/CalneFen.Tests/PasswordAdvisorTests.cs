/*
 * Checks PasswordAdvisor's score and hint for six sample passwords, from an empty one to one with
 * mixed case, a digit and a symbol.
 */
using CalneFen;
using Xunit;

namespace CalneFen.Tests
{
    public class PasswordAdvisorTests
    {
        [Theory]
        [InlineData("", PasswordScore.Blank, PasswordHint.IncreaseLength)]
        [InlineData("abc", PasswordScore.VeryWeak, PasswordHint.IncreaseLength)]
        [InlineData("abcdefghij1", PasswordScore.Medium, PasswordHint.AddMixedCase)]
        [InlineData("abcdefgh", PasswordScore.VeryWeak, PasswordHint.AddDigit)]
        [InlineData("Abcdefgh1!", PasswordScore.VeryStrong, PasswordHint.Perfect)]
        [InlineData("Abcdefg1!", PasswordScore.Strong, PasswordHint.Perfect)]
        public void ScoresAndHintsFollowTheRules(string password, PasswordScore score, PasswordHint hint)
        {
            Assert.Equal(score, PasswordAdvisor.CheckStrength(password));
            // Hint is read only after CheckStrength, because each case expects it to match the
            // password that was just scored.
            Assert.Equal(hint, PasswordAdvisor.Hint);
        }
    }
}
