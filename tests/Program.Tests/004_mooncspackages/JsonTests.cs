using System;
using Moon;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    public class JsonTests
    {
        static readonly string[] s_keys = { "a", "b", "c" };

        [Fact]
        public void C1_SharedJsonParser_ReadsObjectKeyByKey()
        {
            using var shared = SharedJsonParser.Get("{\"a\":1,\"b\":[true,\"x\"],\"c\":{\"d\":null}}");
            using var obj = shared.Instance.RootSlot().ReadObject();
            Assert.Equal(1, obj.TryGetSlot(s_keys, out var index, out var key)!.Value.ReadNumber().AsInt32);
            Assert.Equal(("a", 0), (key, index));
            using (var array = obj.TryGetSlot(s_keys, out index, out key)!.Value.ReadArray())
            {
                Assert.True(array.TryGetSlot()!.Value.ReadBool());
                Assert.Equal("x", array.TryGetSlot()!.Value.ReadString());
                Assert.Null(array.TryGetSlot());
            }
            using (var inner = obj.TryGetSlot(s_keys, out index, out key)!.Value.ReadObject())
            {
                Assert.Equal("c", key);
                Assert.Equal("null", inner.TryGetSlot(new[] { "d" }, out _, out key)!.Value.ReadString());
                Assert.Null(inner.TryGetSlot(new[] { "d" }, out _, out _));
            }
            Assert.Null(obj.TryGetSlot(s_keys, out _, out _));
        }
    }
}
