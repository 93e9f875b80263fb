// The host's part of the start (issue 5 fills it in).
public static class Program
{
    public static void Main(string[] args) { }
}
