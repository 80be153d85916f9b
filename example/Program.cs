// Plays the game's part: creates each part's real classes and runs their jobs.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Moon;
using Newtonsoft.Json;

internal static class Program
{
    private static int Main(string[] args)
    {
        string json = args.Length > 0 ? args[0] : "{\"name\":\"Forsaken\",\"level\":3}";
        Console.WriteLine($"C1 read JSON: {json}");
        RunTelemetriaAndBackend();
        return 0;
    }

    // 005 and 003: a payload and a backend model as JSON, then one request through ForsakenBackendSystemClient to a listener on 127.0.0.1.
    private static void RunTelemetriaAndBackend()
    {
        var gold = new Moon.Telemetria.GoldData { Typ = Moon.Telemetria.Type.Gold, Amount = 50, Source = "Chest" };
        Console.WriteLine($"T3 payload JSON: {JsonConvert.SerializeObject(gold)}");
        var realm = new BackendDataModel.RealmModel { Domain = "eu", OnlineRealm = true };
        Console.WriteLine($"B1 realm JSON: {JsonConvert.SerializeObject(realm)} online={realm.IsOnlineRealm} tutorial={realm.CanDoTutorial}");

        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        Task serve = listener.GetContextAsync().ContinueWith(t => t.Result.Response.Close());
        var client = new ForsakenBackendSystemClient(new HttpClient { Timeout = TimeSpan.FromSeconds(10) },
            (ms, response) => Console.WriteLine($"B3 {response.RequestMessage.Method} {response.RequestMessage.RequestUri} -> {(int)response.StatusCode} in {ms} ms"));
        client.SendAsync(new HttpRequestMessage(HttpMethod.Get, url + "realms")).Wait();
        serve.Wait();
    }
}
