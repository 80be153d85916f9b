using MoonBackend;
using MoonBackend.Models;
using MoonBackend.Methods.Opts;
using BackendDataModel;
using Il2CppDummyDll;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

#nullable enable

[Token(Token = "0x200000F")]
public interface IBackend
{
	// Token: 0x06000028 RID: 40
	[Token(Token = "0x6000028")]
	Task<IConfig<LauncherConfigs>> GetLauncherConfigs();

	// Token: 0x06000029 RID: 41
	[Token(Token = "0x6000029")]
	Task<ValueTuple<bool, IConfig<LauncherConfigs>>> TryGetLauncherConfigs();

	// Token: 0x0600002A RID: 42
	[Token(Token = "0x600002A")]
	Task SetLauncherConfig(LauncherConfig config, LauncherConfigs configs);

	// Token: 0x0600002B RID: 43
	[Token(Token = "0x600002B")]
	Task DeleteLauncherConfig(string name, LauncherConfigs configs);

	// Token: 0x0600002C RID: 44
	[Token(Token = "0x600002C")]
	Task<ValueTuple<bool, IConfig<ClientConfig>>> TryGetClientConfig();

	// Token: 0x17000004 RID: 4
	// (get) Token: 0x0600002D RID: 45
	[Token(Token = "0x17000004")]
	IConfig<ClientConfig> CachedClientConfig { [Token(Token = "0x600002D")] get; }

	// Token: 0x0600002E RID: 46
	[Token(Token = "0x600002E")]
	Task SetClientConfig(ClientConfig config);

	// Token: 0x17000005 RID: 5
	// (get) Token: 0x0600002F RID: 47
	[Token(Token = "0x17000005")]
	bool AllowBackups { [Token(Token = "0x600002F")] get; }

	// Token: 0x06000030 RID: 48
	[Token(Token = "0x6000030")]
	void UpdateToken(string token, DateTime expiry);

	// Token: 0x06000031 RID: 49
	[Token(Token = "0x6000031")]
	Task<IAccount<AccountModel>> Login(string id, string token, string email, string displayName, DateTime tokenExpiry);

	// Token: 0x06000032 RID: 50
	[Token(Token = "0x6000032")]
	Task<IEntitlement<object>> ClaimSteamEntitlement(string accountId, string steamTicket, string steamId);

	// Token: 0x06000033 RID: 51
	[Token(Token = "0x6000033")]
	Task EarlyAccessSteamLogin(string steamId, byte[] steamTicket);

	// Token: 0x06000034 RID: 52
	[Token(Token = "0x6000034")]
	Task<IAccount<AccountModel>> GetAccountById(string id);

	// Token: 0x06000035 RID: 53
	[Token(Token = "0x6000035")]
	Task<IAccount<AccountModel>> UpdateAccount(IAccount<AccountModel> account);

	// Token: 0x06000036 RID: 54
	[Token(Token = "0x6000036")]
	Task<IList<IRealm<RealmModel>>> QueryRealms(RealmMethodOpts.RealmAdminOnlyOpts query);

	// Token: 0x06000037 RID: 55
	[Token(Token = "0x6000037")]
	Task<IList<IRealm<RealmModel>>> GetAccountRealms(string accountId);

	// Token: 0x06000038 RID: 56
	[Token(Token = "0x6000038")]
	Task<IRealm<RealmModel>> GetRealm(string realmId);

	// Token: 0x06000039 RID: 57
	[Token(Token = "0x6000039")]
	Task<ValueTuple<bool, IRealm<RealmModel>>> TryGetRealm(string realmId);

	// Token: 0x0600003A RID: 58
	[Token(Token = "0x600003A")]
	Task<IRealm<RealmModel>> UpdateRealm(IRealm<RealmModel> realm);

	// Token: 0x0600003B RID: 59
	[Token(Token = "0x600003B")]
	Task<IRealm<RealmModel>> StoreRealm(IRealm<RealmModel> realm);

	// Token: 0x0600003C RID: 60
	[Token(Token = "0x600003C")]
	Task<IRealm<RealmModel>> CreateRealm(string accountId, string realmName, string characterId, string domain);

	// Token: 0x0600003D RID: 61
	[Token(Token = "0x600003D")]
	Task<IRealm<RealmModel>> LoadRealm(string id);

	// Token: 0x0600003E RID: 62
	[Token(Token = "0x600003E")]
	Task LeaveRealm(string realmId, string accountId);

	// Token: 0x0600003F RID: 63
	[Token(Token = "0x600003F")]
	Task<IRealmInvite> TryInviteToRealm(string realmId, string accountId);

	// Token: 0x06000040 RID: 64
	[Token(Token = "0x6000040")]
	Task<string> TrySteamInviteToRealm(string realmId, string steamId);

	// Token: 0x06000041 RID: 65
	[Token(Token = "0x6000041")]
	Task<string> TryRescindSteamInviteToRealm(string realmId, string steamId);

	// Token: 0x06000042 RID: 66
	[Token(Token = "0x6000042")]
	Task<Dictionary<string, string>> GetSteamMap(List<string> steamIds, bool forceRefresh = false);

	// Token: 0x06000043 RID: 67
	[Token(Token = "0x6000043")]
	Task<IList<IRealmInvite>> GetAccountRealmInvites(string accountId);

	// Token: 0x06000044 RID: 68
	[Token(Token = "0x6000044")]
	Task<IList<IRealmInvite>> GetRealmInvites(string realmId);

	// Token: 0x06000045 RID: 69
	[Token(Token = "0x6000045")]
	Task<List<string>> GetRealmCitizens(string realmId);

	// Token: 0x06000046 RID: 70
	[Token(Token = "0x6000046")]
	Task<IList<IRealmBackup<RealmModel>>> ListRealmBackups(string realmId, [Optional] int? slot);

	// Token: 0x06000047 RID: 71
	[Token(Token = "0x6000047")]
	Task<IRealm<RealmModel>> RestoreRealmBackup(string id, int slot);

	// Token: 0x06000048 RID: 72
	[Token(Token = "0x6000048")]
	Task<IRealmBackup<RealmModel>> SnapshotRealmBackup(IRealm<RealmModel> realm, int slot);

	// Token: 0x06000049 RID: 73
	[Token(Token = "0x6000049")]
	Task<bool> AcceptRealmInvite(string realmId, string accountId);

	// Token: 0x0600004A RID: 74
	[Token(Token = "0x600004A")]
	Task<bool> DeleteRealmInvite(string realmId, string accountId);

	// Token: 0x0600004B RID: 75
	[Token(Token = "0x600004B")]
	Task<ICharacter<CharacterModel>> CreateCharacter(string accountId, string name, byte[] characterData);

	// Token: 0x0600004C RID: 76
	[Token(Token = "0x600004C")]
	Task<IList<ICharacter<CharacterModel>>> GetCharacters(string accountId, [Optional] AccountMethodOpts.AccountCharacterRealmOpts query);

	// Token: 0x0600004D RID: 77
	[Token(Token = "0x600004D")]
	Task<IList<ICharacter<CharacterModel>>> QueryCharacters(QueryParameters query);

	// Token: 0x0600004E RID: 78
	[Token(Token = "0x600004E")]
	Task<ICharacter<CharacterModel>> GetCharacter(string characterId);

	// Token: 0x0600004F RID: 79
	[Token(Token = "0x600004F")]
	Task<ICharacter<CharacterModel>> UpsertCharacter(ICharacter<CharacterModel> character);

	// Token: 0x06000050 RID: 80
	[Token(Token = "0x6000050")]
	Task<ICharacter<CharacterModel>> StoreCharacter(ICharacter<CharacterModel> character);

	// Token: 0x06000051 RID: 81
	[Token(Token = "0x6000051")]
	Task<ICharacter<CharacterModel>> DisableCharacter(ICharacter<CharacterModel> character);

	// Token: 0x06000052 RID: 82
	[Token(Token = "0x6000052")]
	Task<ICharacter<CharacterModel>> UpdateLastPlayedRealm(ICharacter<CharacterModel> character, string realmId);

	// Token: 0x06000053 RID: 83
	[Token(Token = "0x6000053")]
	Task<IList<ISession<SessionModel>>> GetAllSessions();

	// Token: 0x06000054 RID: 84
	[Token(Token = "0x6000054")]
	Task<ISession<SessionModel>> GetSession(string sessionId);

	// Token: 0x06000055 RID: 85
	[Token(Token = "0x6000055")]
	Task<ValueTuple<bool, ISession<SessionModel>>> TryGetSession(string sessionId);

	// Token: 0x06000056 RID: 86
	[Token(Token = "0x6000056")]
	Task<IList<INews<NewsModel>>> GetNewsList(int limit);

	// Token: 0x06000057 RID: 87
	[Token(Token = "0x6000057")]
	void DebugUpdateOverrideBaseUrl(string url);

	// Token: 0x06000058 RID: 88
	[Token(Token = "0x6000058")]
	void DebugUpdateOverrideQueue(string url, string cdnUrl);

	// Token: 0x06000059 RID: 89
	[Token(Token = "0x6000059")]
	string DebugGetEffectiveBaseUrl();

	// Token: 0x0600005A RID: 90
	[Token(Token = "0x600005A")]
	void DebugUpdateBDAGroup(string str);

	// Token: 0x0600005B RID: 91
	[Token(Token = "0x600005B")]
	string DebugGetBDAGroup();

	// Token: 0x0600005C RID: 92
	[Token(Token = "0x600005C")]
	Task<bool> SyncToBackend(IAccount<AccountModel> account, IBackendSyncDelegate syncDelegate);

	// Token: 0x0600005D RID: 93
	[Token(Token = "0x600005D")]
	void SetOffline(bool offline);

	// Token: 0x17000006 RID: 6
	// (get) Token: 0x0600005E RID: 94
	[Token(Token = "0x17000006")]
	bool IsOffline { [Token(Token = "0x600005E")] get; }

	// Token: 0x17000007 RID: 7
	// (get) Token: 0x0600005F RID: 95
	// (set) Token: 0x06000060 RID: 96
	[Token(Token = "0x17000007")]
	bool WasOnline { [Token(Token = "0x600005F")] get; [Token(Token = "0x6000060")] set; }

	// Token: 0x17000008 RID: 8
	// (get) Token: 0x06000061 RID: 97
	// (set) Token: 0x06000062 RID: 98
	[Token(Token = "0x17000008")]
	bool AllowAutoSync { [Token(Token = "0x6000061")] get; [Token(Token = "0x6000062")] set; }

	// Token: 0x17000009 RID: 9
	// (get) Token: 0x06000063 RID: 99
	[Token(Token = "0x17000009")]
	IKeyValueStore KeyValueStore { [Token(Token = "0x6000063")] get; }

	// Token: 0x06000064 RID: 100
	[Token(Token = "0x6000064")]
	Task<string> EnterLoginQueue();

	// Token: 0x06000065 RID: 101
	[Token(Token = "0x6000065")]
	Task<string> CanLogInNow(string token);

	// Token: 0x06000066 RID: 102
	[Token(Token = "0x6000066")]
	Task<LoginQueueModel> GetLoginQueueData(string token);

	// Token: 0x06000067 RID: 103
	[Token(Token = "0x6000067")]
	Task<bool> IsLoginQueueActive();

	// Token: 0x06000068 RID: 104
	[Token(Token = "0x6000068")]
	Task<bool> VerifyLoginQueueJoinToken(string joinToken);

	// Token: 0x06000069 RID: 105
	[Token(Token = "0x6000069")]
	Task<string> GenerateInviteCode(string realmId);

	// Token: 0x0600006A RID: 106
	[Token(Token = "0x600006A")]
	Task<bool> RedeemInviteCode(string inviteCode, string accountId);

	// Token: 0x0600006B RID: 107
	[Token(Token = "0x600006B")]
	Task<IAuth> AuthLogin(string email, string password);

	// Token: 0x0600006C RID: 108
	[Token(Token = "0x600006C")]
	Task<IAuth> SignUp(string email, string password);

	// Token: 0x0600006D RID: 109
	[Token(Token = "0x600006D")]
	Task<IAuthRecover> RecoverAccount(string email);
}
