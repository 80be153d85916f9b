/*
 * Base for backend wrappers around an SDK of type TSdk, holding the build id, environment and SDK
 * instance. Subclasses call its helpers around SDK requests: RunSdkTask races a request against a
 * timeout, DefaultTaskFailure logs failed or cancelled tasks through the abstract logging hooks,
 * and OnResponse turns each HTTP response into an SDK telemetry record.
 */
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Moon.InterceptorUtils;
using Moon.Telemetria;
using Newtonsoft.Json;

public abstract partial class ForsakenBackend<TSdk> : Interceptable
{
    protected readonly string BuildId;

    protected readonly BackendEnvironment Env;

    protected TSdk SDK;

    /// <summary>
    /// Static, so every instance of every TSdk shares one token, which GetBearerToken returns
    /// unless a subclass overrides it.
    /// </summary>
    public static string TOKEN;

    public static string GROUP_ID_BYPASS;

    private readonly int h;

    private readonly Telemetria m_telemetria;

    private readonly string m_telemetriaSource;

    protected virtual int TimeoutMs => 30000;

    protected ForsakenBackend(string buildId, BackendEnvironment env, Telemetria telemetria, string telemetriaSource)
    {
        BuildId = buildId;
        Env = env;
        m_telemetria = telemetria;
        m_telemetriaSource = telemetriaSource;
    }

    protected abstract void LogInfo(string msg);

    protected abstract void LogError(string msg);

    protected abstract void LogException(Exception e);

    protected static string EnvAsString(BackendEnvironment env)
    {
        return env.ToString().ToLowerInvariant();
    }

    protected virtual string GetBearerToken()
    {
        return TOKEN;
    }

    protected void DefaultTaskFailure<T>(Task<T> task, [Optional] string requestObject)
    {
        if (task.IsFaulted)
        {
            LogError("SDK task failed: " + requestObject);
            // GetBaseException unwraps the AggregateException that a faulted task carries, so the
            // log shows the underlying error.
            LogException(task.Exception.GetBaseException());
        }
        else if (task.IsCanceled)
        {
            LogError("SDK task cancelled: " + requestObject);
        }
    }

    protected void OnResponse(long responseTimeMs, HttpResponseMessage response)
    {
        Uri uri = response.RequestMessage.RequestUri;
        m_telemetria.Send(new SDKData
        {
            Typ = Moon.Telemetria.Type.SDK,
            Host = uri.Host,
            Path = uri.AbsolutePath,
            Port = uri.Port,
            Query = uri.Query,
            ResponseTimeMs = responseTimeMs,
            Scheme = uri.Scheme,
            Source = m_telemetriaSource,
            Status = (int)response.StatusCode,
            Method = response.RequestMessage.Method.Method
        });
    }

    /// <summary>
    /// Returns whichever of the request and the timeout finishes first, so the caller must also
    /// await the inner task, which throws TimeoutException if the delay won. A negative timeoutMs
    /// falls back to TimeoutMs, which is 30000 unless overridden. Nothing cancels the request on
    /// timeout, so it keeps running.
    /// </summary>
    protected Task<Task<T>> RunSdkTask<T>(Task<T> task, int timeoutMs = -1)
    {
        Task<T> timeout = Task.Delay(timeoutMs < 0 ? TimeoutMs : timeoutMs).ContinueWith<T>(_ => throw new TimeoutException());
        return Task.WhenAny(task, timeout);
    }
}
