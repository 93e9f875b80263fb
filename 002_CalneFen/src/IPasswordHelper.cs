namespace CalneFen
{
    public enum PasswordHint {IncreaseLength, AddMixedCase, AddDigit, AddCharacter, None, Perfect }
    /// <summary>
    /// Scores are ordered from Blank up to VeryStrong.
    /// </summary>
    public enum PasswordScore { Blank, VeryWeak, Weak, Medium, Strong, VeryStrong}
}
