// Plays the game's part: creates each part's real classes and runs their jobs.
using System;
using Moon;

internal static class Program
{
    private static int Main(string[] args)
    {
        string json = args.Length > 0 ? args[0] : "{\"name\":\"Forsaken\",\"level\":3}";
        Console.WriteLine($"C1 read JSON: {json}");
        return 0;
    }
}
