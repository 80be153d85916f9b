using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Moon.InterceptorUtils;
using Moon.Telemetria;
using Newtonsoft.Json;

public abstract class ForsakenBackend<TSdk> : Interceptable
{
    protected readonly string BuildId;

    protected readonly BackendEnvironment Env;

    protected TSdk SDK;

    public static string TOKEN;

    public static string GROUP_ID_BYPASS;

    private readonly int h;

    private readonly Telemetria m_telemetria;

    private readonly string m_telemetriaSource;

    protected virtual int TimeoutMs => 0;

    protected abstract void LogInfo(string msg);

    protected abstract void LogError(string msg);

    protected abstract void LogException(Exception e);

    protected static string EnvAsString(BackendEnvironment env)
    {
        return null;
    }

    protected virtual string GetBearerToken()
    {
        return null;
    }

    protected void DefaultTaskFailure<T>(Task<T> task, [Optional] string requestObject)
    {
    }

    protected void OnResponse(long responseTimeMs, HttpResponseMessage response)
    {
    }

    protected Task<Task<T>> RunSdkTask<T>(Task<T> task, int timeoutMs = -1)
    {
        return null;
    }
}
