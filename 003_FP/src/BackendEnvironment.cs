using Il2CppDummyDll;

#nullable enable

// Token: 0x02000005 RID: 5
[Token(Token = "0x2000005")]
public enum BackendEnvironment
{
	// Token: 0x04000004 RID: 4
	[Token(Token = "0x4000004")]
	Dev = 0,

	// Token: 0x04000005 RID: 5
	[Token(Token = "0x4000005")]
	Staging = 1,

	// Token: 0x04000006 RID: 6
	[Token(Token = "0x4000006")]
	Prod = 2,

	// Token: 0x04000007 RID: 7
	[Token(Token = "0x4000007")]
	M33 = 3,

	// Token: 0x04000008 RID: 8
	[Token(Token = "0x4000008")]
	EarlyAccess = 4
}
