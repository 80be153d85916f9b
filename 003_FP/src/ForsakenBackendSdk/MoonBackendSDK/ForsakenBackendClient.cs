using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using MoonBackend.Models;

public abstract class ForsakenBackendClient : IMoonBackendHttpClient
{
    private readonly Action<long, HttpResponseMessage> m_onResponse;

    public abstract HttpRequestHeaders DefaultRequestHeaders { get; }

    public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
    {
        return null;
    }

    public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationTokenSource source)
    {
        return null;
    }

    protected abstract Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request);

    protected abstract Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request, CancellationTokenSource source);
}

public sealed class ForsakenBackendSystemClient : ForsakenBackendClient
{
    private readonly HttpClient m_client;

    public override HttpRequestHeaders DefaultRequestHeaders
    {
        get { return null; }
    }

    protected override Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request)
    {
        return null;
    }

    protected override Task<HttpResponseMessage> HandleSendAsync(HttpRequestMessage request, CancellationTokenSource source)
    {
        return null;
    }
}
