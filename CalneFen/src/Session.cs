/*
 * Declares an empty Session class with no members or behavior.
 */
namespace CalneFen
{
    public class Session
    {
    }
}
