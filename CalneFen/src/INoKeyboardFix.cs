namespace CalneFen
{
    /// <summary>
    /// Marks a page that must not be shifted up when the soft keyboard opens.
    /// </summary>
    public interface INoKeyboardFix
    {
    }
}
