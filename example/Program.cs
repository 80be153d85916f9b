// Plays the game's part: creates each part's real classes and runs their jobs.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Moon;
using Newtonsoft.Json;
using JsonToken = Moon.JsonToken;

/// <summary>
/// Runs each demonstration in turn from Main, and each prints a line tagged with its part. The only
/// value the steps share is the json string: its text and length feed the JSON builder, the CSV row
/// and the item built for MessagePack.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        // Only the first argument is used, and any further arguments are ignored. With no
        // arguments the default text is 29 characters long, so 29 is the length written by the
        // later steps.
        string json = args.Length > 0 ? args[0] : "{\"name\":\"Forsaken\",\"level\":3}";
        Console.WriteLine($"C1 read JSON: {json}");
        using (var shared = SharedJsonParser.Get(json))
            PrintJson(shared.Instance.RootSlot(), "  ");

        using (var shared = SharedJsonBuilder.Get())
        {
            // The builder text is printed only after this inner using block ends, so the object's
            // Dispose has already run when shared.Instance is turned into text.
            using (var obj = shared.Instance.RootSlot().BuildObject())
            {
                obj.Slot("length").Write(json.Length);
                obj.Slot("text").Write(json);
            }
            Console.WriteLine($"C2 write JSON: {shared.Instance}");
        }

        var csv = new System.IO.StringWriter();
        using (var writer = new CsvWriter(csv))
        {
            writer.WriteString("length");
            writer.WriteI32(json.Length);
            writer.FinishRow();
        }
        // The reader is created after the writer's using block has disposed the writer, and it
        // reads back the one row of two cells written above, each with its row and column.
        using (var reader = new CsvReader(new System.IO.StringReader(csv.ToString())))
            foreach (var cell in reader.ReadToEnd())
                Console.WriteLine($"C4 CSV cell ({cell.Row},{cell.Column}): {cell.Value}");
        RunTelemetriaAndBackend();

        var blocks = new Moon.Mellaren.Util.BlockWriter();
        // The span is requested at the byte count the encoding reports for 300, then filled by
        // Write7BitInteger through the ref.
        var target = blocks.Get(Moon.Mellaren.Util.HeaderEncoding.Get7BitIntegerByteCount(300));
        Moon.Mellaren.Util.HeaderEncoding.Write7BitInteger(ref target, 300);
        ReadOnlySpan<byte> written = blocks.ToArray();
        Console.WriteLine($"M1 write blocks: {blocks.Length} bytes, read back {Moon.Mellaren.Util.HeaderEncoding.Read7BitInteger(ref written)}");

        // The same resolver instance is passed to both Serialize and Deserialize, so the bytes are
        // read back through the formatters that wrote them.
        var resolver = new MessagePack.Quantum.Extension.Resolvers.QuantumCompositeResolver(MessagePack.Quantum.Extension.Resolvers.QuantumGeneratedResolver.Instance,
            MessagePack.Quantum.Extension.Resolvers.QuantumUnsafeBlitResolver.Instance, MessagePack.Resolvers.ContractlessStandardResolver.Instance);
        // json.Length goes in as a raw FP value, so the default input gives a raw value of 29
        // rather than a scaled one.
        var item = new Quantum.QuickItemData(Photon.Deterministic.FP.FromRaw(65536), default, Photon.Deterministic.FP.FromRaw(json.Length), 3, default, default, default, null, true);
        var itemBytes = MessagePack.MessagePackSerializer.Serialize(item, resolver);
        var itemBack = MessagePack.MessagePackSerializer.Deserialize<Quantum.QuickItemData>(itemBytes, resolver);
        Console.WriteLine($"Q1 QuickItemData: {BitConverter.ToString(itemBytes)} -> cool-down raw {itemBack.CoolDown.RawValue}, lifetime {itemBack.UsageLifetime}");
        // Layers is an empty array rather than null, and VisibleLayers has two entries, so the
        // round trip prints them joined as "True,False".
        var state = new Quantum.WorldState { Layers = new Quantum.WorldLayerData[0], VisibleLayers = new[] { true, false }, Label = new Quantum.WorldStateData.WorldStateLabel { Name = "Forsaken", IsLabelled = true } };
        var stateBytes = MessagePack.MessagePackSerializer.Serialize(state, resolver);
        var stateBack = MessagePack.MessagePackSerializer.Deserialize<Quantum.WorldState>(stateBytes, resolver);
        Console.WriteLine($"Q1 WorldState: {BitConverter.ToString(stateBytes)} -> label {stateBack.Label.Name}, visible {string.Join(",", stateBack.VisibleLayers)}");
        // The first point leaves Y at its default, so the two points differ in raw X and only one
        // of them sets Y.
        var points = new[] { new Photon.Deterministic.FPVector2 { X = Photon.Deterministic.FP.FromRaw(2) }, new Photon.Deterministic.FPVector2 { X = Photon.Deterministic.FP.FromRaw(1), Y = Photon.Deterministic.FP.FromRaw(9) } };
        Array.Sort(points, Moon.GenericComparer<Photon.Deterministic.FPVector2>.Default);
        Console.WriteLine($"Q8 GenericComparer: FPVector2 by raw X, then Y: {string.Join(" ", Array.ConvertAll(points, p => $"({p.X.RawValue},{p.Y.RawValue})"))}");
        MellarenJsonText();
        MellarenMigrations();
        return 0;
    }

    // 005 and 003: a payload and a backend model as JSON, then one request through ForsakenBackendSystemClient to a listener on 127.0.0.1.
    private static void RunTelemetriaAndBackend()
    {
        var gold = new Moon.Telemetria.GoldData { Typ = Moon.Telemetria.Type.Gold, Amount = 50, Source = "Chest" };
        Console.WriteLine($"T3 payload JSON: {JsonConvert.SerializeObject(gold)}");
        var realm = new BackendDataModel.RealmModel { Domain = "eu", OnlineRealm = true };
        Console.WriteLine($"B1 realm JSON: {JsonConvert.SerializeObject(realm)} online={realm.IsOnlineRealm} tutorial={realm.CanDoTutorial}");

        // Binding to port 0 lets the operating system pick a free loopback port. The probe is
        // stopped at once so that HttpListener can take that same port under an http prefix.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        // Only one context is accepted. The response is closed without a status being set, so
        // HttpListener's default of 200 is what the client sees.
        Task serve = listener.GetContextAsync().ContinueWith(t => t.Result.Response.Close());
        var client = new ForsakenBackendSystemClient(new HttpClient { Timeout = TimeSpan.FromSeconds(10) },
            (ms, response) => Console.WriteLine($"B3 {response.RequestMessage.Method} {response.RequestMessage.RequestUri} -> {(int)response.StatusCode} in {ms} ms"));
        // Wait blocks until the callback has logged, and any failure surfaces wrapped in an
        // AggregateException.
        client.SendAsync(new HttpRequestMessage(HttpMethod.Get, url + "realms")).Wait();
        // Waiting for serve ensures the response has been closed before the using declaration
        // disposes the listener at the end of the method.
        serve.Wait();
    }

    // Walks any JSON value: an unknown key comes back from TryGetSlot (KeyNotFoundBehavior.Return), then is read as a known key.
    private static void PrintJson(JsonParser.Slot slot, string indent)
    {
        switch (slot.Peek())
        {
            case JsonToken.ObjectBeg:
                using (var obj = slot.ReadObject())
                    while (obj.TryGetSlot(Array.Empty<string>(), out _, out var key) == null && key != null)
                    {
                        Console.WriteLine($"{indent}{key}:");
                        // The key just reported is passed back as the only known key, so this call
                        // returns its slot. The ! asserts that the result is not null.
                        PrintJson(obj.TryGetSlot(new[] { key }, out _, out _)!.Value, indent + "  ");
                    }
                break;
            case JsonToken.ArrayBeg:
                using (var array = slot.ReadArray())
                    while (array.TryGetSlot() is { } item)
                        PrintJson(item, indent + "- ");
                break;
            default:
                // Every scalar is printed through ReadString, numbers included, such as the level
                // 3 in the default input.
                Console.WriteLine($"{indent}{slot.ReadString()}");
                break;
        }
    }

    // M3/M4: loads a small Mellaren JSON text into a Document, looks a type up and writes the document back.
    private static void MellarenJsonText()
    {
        // The text holds one type definition with one field, and the uuid given here is the same
        // one parsed in the lookup below.
        const string text = "{ \"metadata\": { \"items\": [] }, \"type_definitions\": [ { \"uuid\": \"6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10\", "
            + "\"kind\": \"Value\", \"name\": { \"full\": \"Stats\" }, \"remote_type\": { \"address\": \"0x10\" }, "
            + "\"fields\": [ { \"offset\": 0, \"flags\": null, \"name\": \"Hp\", \"type\": { \"wk\": \"Int32\", \"args\": 0 } } ] } ] }";
        var document = Moon.Mellaren.DocModel.Document.LoadJson(text);
        var found = document.Types.TryLookup(Guid.Parse("6b1f0a43-2f1c-4c57-9b8e-0b0f8f6f1a10"), out _);
        Console.WriteLine($"M4 load JSON text: {document.Types.Count} type, Stats found: {found}; written back:");
        Console.WriteLine(document.ToJson());
    }

    // M5: a graph of one global version finds the step a type takes to it; one whose upgrades wait for each other is refused.
    private static void MellarenMigrations()
    {
        // A fresh Guid is made on each run, so the type identity is never the same twice.
        var type = Guid.NewGuid();
        var builder = new Moon.Mellaren.Migrations.MigrationGraph.Builder();
        builder.UpgradeType(new Moon.Mellaren.Migrations.Revision(type, 1), 0);
        // The graph targets global version 2, while the only upgrade registered starts from
        // revision 1 of the type.
        var graph = builder.CreateGraph(2);
        Console.WriteLine($"M5 graph: request from version 1: {graph.HasRequest(new Moon.Mellaren.Migrations.Revision(type, 1), out _)}, from version 2: {graph.HasRequest(new Moon.Mellaren.Migrations.Revision(type, 2), out _)}");
        var cyclic = new Moon.Mellaren.Migrations.MigrationGraph.Builder();
        // The two upgrades each depend on the other's revision, so neither can be ordered before
        // the other.
        cyclic.UpgradeType(new Moon.Mellaren.Migrations.Revision(type, 1), 0).WithDependency(new Moon.Mellaren.Migrations.Revision(type, 2));
        cyclic.UpgradeType(new Moon.Mellaren.Migrations.Revision(type, 2), 0).WithDependency(new Moon.Mellaren.Migrations.Revision(type, 1));
        // Only InvalidOperationException is caught, so any other exception from Build propagates
        // out of Main.
        try { cyclic.Build(); }
        catch (InvalidOperationException e) { Console.WriteLine($"M5 refused: {e.Message}"); }
    }
}
