using Il2CppDummyDll;

#nullable enable

namespace BackendDataModel
{
	// Token: 0x02000013 RID: 19
	[Token(Token = "0x2000013")]
	public class CharacterRealmData
	{
		// Token: 0x04000036 RID: 54
		[Token(Token = "0x4000036")]
		[FieldOffset(Offset = "0x10")]
		public string Area;

		// Token: 0x04000037 RID: 55
		[Token(Token = "0x4000037")]
		[FieldOffset(Offset = "0x18")]
		public int Playtime;

		// Token: 0x04000038 RID: 56
		[Token(Token = "0x4000038")]
		[FieldOffset(Offset = "0x20")]
		public long LastPlayed;
	}
}
