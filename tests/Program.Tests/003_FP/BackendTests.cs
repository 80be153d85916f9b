/*
 * Drives the game's backend layer from tests. TestBackend records its log calls in a list and
 * makes protected base helpers callable. LocalServer listens on a free loopback port so that the
 * system client's requests, and the telemetry they produce, can be checked against real HTTP. The
 * tests cover JSON mapping of the realm and character models, the tutorial rule on RealmModel, the
 * token, environment-name, timeout and failure helpers, and the stub key-value store. The client
 * test builds its own Telemetria, and its Pending queue is then read in send order.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BackendDataModel;
using Moon.Telemetria;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests.Backend
{
    // The game's side: a backend that wires its HTTP client's callback to OnResponse.
    internal sealed class TestBackend : ForsakenBackend<object>
    {
        /// <summary>
        /// Holds every log call as a prefixed string in call order, so a test can compare the exact
        /// message sequence.
        /// </summary>
        public readonly List<string> Log = new List<string>();
        public readonly ForsakenBackendSystemClient Client;

        public TestBackend(Moon.Telemetria.Telemetria telemetria) : base("42", BackendEnvironment.Staging, telemetria, "game")
        {
            // The HTTP client has a 10 second timeout and uses OnResponse as its callback; the
            // client test expects each finished send to show up in this backend's Telemetria.
            Client = new ForsakenBackendSystemClient(new HttpClient { Timeout = TimeSpan.FromSeconds(10) }, OnResponse);
        }

        /// <summary>
        /// The prefixes tell the three log kinds apart. An exception is reduced to its Message, so
        /// an error "boom" is logged as "exception boom".
        /// </summary>
        protected override void LogInfo(string msg) => Log.Add("info " + msg);
        protected override void LogError(string msg) => Log.Add("error " + msg);
        protected override void LogException(Exception e) => Log.Add("exception " + e.Message);

        /// <summary>
        /// These public members only forward to protected base members, so the tests can reach
        /// them; they add no logic.
        /// </summary>
        public static string EnvName(BackendEnvironment env) => EnvAsString(env);
        public string Token() => GetBearerToken();
        /// <summary>
        /// RunSdkTask yields a task of a task: the outer one completes with either the original
        /// task or, as B2 shows, a task that throws TimeoutException.
        /// </summary>
        public Task<Task<T>> Run<T>(Task<T> task, int timeoutMs) => RunSdkTask(task, timeoutMs);
        public void Fail<T>(Task<T> task, string request) => DefaultTaskFailure(task, request);
    }

    // A local stand-in for the backend server: answers each request with its method and path, stops when disposed.
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        public readonly string Url;

        public LocalServer()
        {
            // Port 0 lets the OS pick a free loopback port. The probe is stopped straight away so
            // that HttpListener can register the same port as its prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // An HttpListener prefix must end in "/". Keeping it in Url lets tests append relative
            // paths such as "realms?id=1".
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            // The accept loop runs on the thread pool and is never awaited. Closing the listener
            // in Dispose makes IsListening false, which ends the loop.
            Task.Run(async () =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext ctx = await m_listener.GetContextAsync();
                    // The echo uses AbsolutePath, which has no query, so a GET to "realms?id=1"
                    // answers "GET /realms".
                    byte[] body = System.Text.Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath);
                    // Only "/missing" gets 404, which gives the client test one non-success status
                    // to record.
                    ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    // Closing the response completes it, so the client's request can finish.
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose() => m_listener.Close();
    }

    public class BackendTests
    {
        [Fact] // B1
        public void ModelsRoundTripThroughJson()
        {
            // Hardcore is set here, but IsHardcoreRealm is read later. The test expects lower-case
            // "domain" in the JSON and no "IsHardcoreRealm" key, yet IsHardcoreRealm is true after
            // deserializing, so it is derived from a field that is written.
            var realm = new RealmModel { Domain = "eu", Hardcore = true, CharacterData = new Dictionary<string, CharacterRealmData> { ["c1"] = new CharacterRealmData { Area = "Keep", Playtime = 5 } },
                WorldStateData = new WorldStateData { Enemy = "Wolf" } };
            JObject json = JObject.Parse(JsonConvert.SerializeObject(realm));
            Assert.Equal("eu", (string)json["domain"]);
            Assert.Null(json["IsHardcoreRealm"]);
            RealmModel back = JsonConvert.DeserializeObject<RealmModel>(json.ToString());
            Assert.True(back.IsHardcoreRealm);
            Assert.Equal("Keep", back.CharacterData["c1"].Area);
            Assert.Equal("Wolf", back.WorldStateData.Enemy);

            // Playtime 125.7 is expected to read as 125, not 126, so the fraction is dropped. It
            // is written back as 125, and a null Playtime becomes 0.
            CharacterModel character = JsonConvert.DeserializeObject<CharacterModel>("{\"Version\":3,\"Playtime\":125.7,\"CharacterData\":{\"Level\":4}}");
            Assert.Equal(3, character.Version);
            Assert.Equal(125, character.Playtime);
            Assert.Equal(4, character.CharacterData.Level);
            Assert.Equal(125, (int)JObject.Parse(JsonConvert.SerializeObject(character))["Playtime"]);
            Assert.Equal(0, JsonConvert.DeserializeObject<CharacterModel>("{\"Playtime\":null}").Playtime);
        }

        /// <summary>
        /// With nothing set the tutorial is allowed. TutorialDone true turns it off, PlayPrologue
        /// false turns it off, and StartedInEndGame true turns it off even when PlayPrologue is
        /// true.
        /// </summary>
        [Theory]
        [InlineData(false, null, null, true)]
        [InlineData(true, null, null, false)]
        [InlineData(false, false, null, false)]
        [InlineData(false, true, true, false)]
        public void CanDoTutorialFollowsRealmState(bool tutorialDone, bool? playPrologue, bool? startedInEndGame, bool expected)
        {
            var realm = new RealmModel { TutorialDone = tutorialDone, PlayPrologue = playPrologue, StartedInEndGame = startedInEndGame };
            Assert.Equal(expected, realm.CanDoTutorial);
            // In every row, a realm with only these flags set is neither online nor hardcore.
            Assert.False(realm.IsOnlineRealm);
            Assert.False(realm.IsHardcoreRealm);
        }

        [Fact] // B2
        public async Task SdkCallHelpers()
        {
            var backend = new TestBackend(new Moon.Telemetria.Telemetria());
            // TOKEN is set through the type, not the instance, so the value is shared by all
            // TestBackend instances and by any later reader.
            TestBackend.TOKEN = "abc";
            Assert.Equal("abc", backend.Token());
            Assert.Equal("earlyaccess", TestBackend.EnvName(BackendEnvironment.EarlyAccess));

            Task<int> done = Task.FromResult(7);
            // An already finished task comes back as the very same instance, not a wrapper.
            Assert.Same(done, await backend.Run(done, 1000));
            // A task that never completes is replaced after the 20 ms limit; awaiting the
            // replacement throws TimeoutException.
            Task<int> slow = await backend.Run(new TaskCompletionSource<int>().Task, 20);
            await Assert.ThrowsAsync<TimeoutException>(() => slow);

            // A faulted task logs an error line and then its exception, and a cancelled task logs
            // one error line. A successful task logs nothing, which is why r3 is absent from the
            // expected log.
            backend.Fail(Task.FromException<int>(new InvalidOperationException("boom")), "GetRealm r1");
            backend.Fail(Task.FromCanceled<int>(new CancellationToken(true)), "GetRealm r2");
            backend.Fail(done, "GetRealm r3");
            Assert.Equal(new[] { "error SDK task failed: GetRealm r1", "exception boom", "error SDK task cancelled: GetRealm r2" }, backend.Log);
        }

        [Fact] // B3
        public async Task SystemClientSendsAndReportsToTelemetry()
        {
            var telemetria = new Moon.Telemetria.Telemetria();
            var backend = new TestBackend(telemetria);
            using var server = new LocalServer();

            HttpResponseMessage ok = await backend.Client.SendAsync(new HttpRequestMessage(HttpMethod.Get, server.Url + "realms?id=1"));
            Assert.Equal("GET /realms", await ok.Content.ReadAsStringAsync());
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
            // This overload takes the CancellationTokenSource itself rather than a token.
            HttpResponseMessage missing = await backend.Client.SendAsync(new HttpRequestMessage(HttpMethod.Post, server.Url + "missing"), cts);
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);

            // Pending holds entries in send order: the GET comes first, the POST to /missing
            // second. Host, path, query and scheme are split out of the request URL, and Source is
            // the last argument TestBackend passes to its base.
            var first = (SDKData)telemetria.Pending.Dequeue();
            Assert.Equal(("127.0.0.1", "/realms", "?id=1", "http", 200, "GET", "game", Moon.Telemetria.Type.SDK),
                (first.Host, first.Path, first.Query, first.Scheme, first.Status, first.Method, first.Source, first.Typ));
            // Only a non-negative time is checked, since a loopback call may measure as 0 ms.
            Assert.True(first.ResponseTimeMs >= 0);
            var second = (SDKData)telemetria.Pending.Dequeue();
            // A 404 is still queued with its status, so failed calls are reported too.
            Assert.Equal((404, "POST"), (second.Status, second.Method));
        }

        [Fact] // B4
        public async Task StubKeyValueStoreAnswersWithCompletedTasks()
        {
            var store = new StubKeyValueStore();
            // Each call answers with a finished task holding an empty or null result; SetValue
            // only has to complete without error.
            Assert.Empty(await store.GetAllValues<string>("realm"));
            Assert.Null(await store.GetValue<string>("realm", "r1"));
            await store.SetValue("realm", "r1", "v", "2");
            Assert.Null(await store.SetAccountIdAndKey("acc", "old", "new"));
            // GetCompositeKey joins its parts with "/": ("realm", "r1", "2") gives "realm/r1/2",
            // and leaving out the third part gives "realm/r1".
            Assert.Equal("realm/r1/2", store.GetCompositeKey("realm", "r1", "2"));
            Assert.Equal("realm/r1", store.GetCompositeKey("realm", "r1"));
        }
    }
}
