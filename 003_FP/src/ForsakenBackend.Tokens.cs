using Il2CppDummyDll;
using Moon.InterceptorUtils;
using MoonBackend.Models;

#nullable enable

#region ForsakenBackend
[Token(Token = "0x2000006")]
public abstract partial class ForsakenBackend<TSdk> : Interceptable
{
}
#endregion

#region ForsakenBackendClient
// Token: 0x02000009 RID: 9
[Token(Token = "0x2000009")]
public abstract partial class ForsakenBackendClient : IMoonBackendHttpClient
{
}
#endregion

#region ForsakenBackendSystemClient
// Token: 0x0200000C RID: 12
[Token(Token = "0x200000C")]
public sealed partial class ForsakenBackendSystemClient : ForsakenBackendClient
{
}
#endregion
