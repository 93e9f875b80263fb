namespace CalneFen
{
    /// <summary>
    /// The advice a password check can give: what to add, None, or Perfect.
    /// </summary>
    public enum PasswordHint {IncreaseLength, AddMixedCase, AddDigit, AddCharacter, None, Perfect }
}
