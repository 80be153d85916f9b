// Plays the game's part: creates each part's real classes and runs their jobs.
using System;
using Moon;

internal static class Program
{
    private static int Main(string[] args)
    {
        string json = args.Length > 0 ? args[0] : "{\"name\":\"Forsaken\",\"level\":3}";
        Console.WriteLine($"C1 read JSON: {json}");

        var blocks = new Moon.Mellaren.Util.BlockWriter();
        var target = blocks.Get(Moon.Mellaren.Util.HeaderEncoding.Get7BitIntegerByteCount(300));
        Moon.Mellaren.Util.HeaderEncoding.Write7BitInteger(ref target, 300);
        ReadOnlySpan<byte> written = blocks.ToArray();
        Console.WriteLine($"M1 write blocks: {blocks.Length} bytes, read back {Moon.Mellaren.Util.HeaderEncoding.Read7BitInteger(ref written)}");
        return 0;
    }
}
