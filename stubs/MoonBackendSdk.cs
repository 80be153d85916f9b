// Stand-in for the MoonBackend SDK (the studio's backend client library, not served by any registry):
// the HTTP client contract, the key/value store contract, the model base and the types that IBackend's signatures name.
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using MoonBackend.Models;

namespace MoonBackend
{
    public class Account
    {
    }

    public interface IKeyValueStore
    {
        Task<List<T>> GetAllValues<T>(string keyPrefix);

        Task<T> GetValue<T>(string keyPrefix, string id, string slot = null);

        Task SetValue<T>(string keyPrefix, string id, T value, string slot = null);

        void SetOrUpdateValue(string prefix, string value, string oldKey);

        Task<Account> SetAccountIdAndKey(string prefix, string oldKey, string newKey);

        string GetCompositeKey(string keyPrefix, string id, string slot = null);
    }
}

namespace MoonBackend.Models
{
    public class BackendModel
    {
    }

    public interface IMoonBackendHttpClient
    {
        HttpRequestHeaders DefaultRequestHeaders { get; }

        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationTokenSource source);
    }

    public interface IConfig<T> { }
    public interface IAccount<T> { }
    public interface IRealm<T> { }
    public interface ICharacter<T> { }
    public interface ISession<T> { }
    public interface INews<T> { }
    public interface IEntitlement<T> { }
    public interface IRealmInvite { }
    public interface IRealmBackup<T> { }
    public interface IAuth { }
    public interface IAuthRecover { }
    public interface IBackendSyncDelegate { }
    public class QueryParameters { }
}

namespace MoonBackend.Methods.Opts
{
    public class RealmMethodOpts
    {
        public class RealmAdminOnlyOpts { }
    }

    public class AccountMethodOpts
    {
        public class AccountCharacterRealmOpts { }
    }
}
