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
        MellarenJsonText();
        return 0;
    }

    // M3/M4: loads a small Mellaren JSON text into a Document, looks a type up and writes the document back.
    private static void MellarenJsonText()
    {
        const string text = "{ \"metadata\": { \"items\": [] }, \"type_definitions\": [ { \"uuid\": \"6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10\", "
            + "\"kind\": \"Value\", \"name\": { \"full\": \"Stats\" }, \"remote_type\": { \"address\": \"0x10\" }, "
            + "\"fields\": [ { \"offset\": 0, \"flags\": null, \"name\": \"Hp\", \"type\": { \"wk\": \"Int32\", \"args\": 0 } } ] } ] }";
        var document = Moon.Mellaren.DocModel.Document.LoadJson(text);
        var found = document.Types.TryLookup(Guid.Parse("6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10"), out _);
        Console.WriteLine($"M4 load JSON text: {document.Types.Count} type, Stats found: {found}; written back:");
        Console.WriteLine(document.ToJson());
    }
}
