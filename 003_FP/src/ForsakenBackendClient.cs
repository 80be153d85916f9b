/*
 * Times HTTP requests for IMoonBackendHttpClient users. SendAsync starts a stopwatch, delegates
 * the send to the subclass's HandleSendAsync, and then passes the elapsed milliseconds and the
 * response to the callback given at construction. ForsakenBackendSystemClient carries out the
 * sends by forwarding them to a supplied HttpClient.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using MoonBackend.Models;

public abstract partial class ForsakenBackendClient : IMoonBackendHttpClient
{
    private readonly Action<long, HttpResponseMessage> m_onResponse;

    protected ForsakenBackendClient(Action<long, HttpResponseMessage> onResponse)
    {
        m_onResponse = onResponse;
    }

    public abstract HttpRequestHeaders DefaultRequestHeaders { get; }

    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        HttpResponseMessage response = await HandleSendAsync(request);
        // The callback is optional. If the send throws, the await rethrows before this point and
        // no timing is reported.
        m_onResponse?.Invoke(stopwatch.ElapsedMilliseconds, response);
        return response;
    }

    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationTokenSource source)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        HttpResponseMessage response = await HandleSendAsync(request, source);
        m_onResponse?.Invoke(stopwatch.ElapsedMilliseconds, response);
        return response;
    }

    protected abstract Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request);

    protected abstract Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request, CancellationTokenSource source);
}

public sealed partial class ForsakenBackendSystemClient : ForsakenBackendClient
{
    private readonly HttpClient m_client;

    public ForsakenBackendSystemClient(HttpClient client, Action<long, HttpResponseMessage> onResponse) : base(onResponse)
    {
        m_client = client;
    }

    public override HttpRequestHeaders DefaultRequestHeaders
    {
        // Exposes the wrapped HttpClient's own headers, so any change here applies to every
        // request sent through that client.
        get { return m_client.DefaultRequestHeaders; }
    }

    protected override Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request)
    {
        return m_client.SendAsync(request);
    }

    protected override Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request, CancellationTokenSource source)
    {
        // Only the token is passed on, so source must not be null.
        return m_client.SendAsync(request, source.Token);
    }
}
