using MessagePack;
using MessagePack.Formatters;
using MessagePack.Quantum.Extension.Formatters.Quantum;
using MessagePack.Resolvers;
using Photon.Deterministic;
using Quantum;
using Xunit;

namespace Program.Tests.Quantum
{
    public class QuantumFormatterTests
    {
        /// <summary>FP through the extension's raw formatter, the rest through MessagePack's own.</summary>
        private sealed class FPResolver : IFormatterResolver
        {
            public IMessagePackFormatter<T> GetFormatter<T>() =>
                typeof(T) == typeof(FP) ? (IMessagePackFormatter<T>)(object)FP_TFormatter.Instance : ContractlessStandardResolver.Instance.GetFormatter<T>();
        }

        [Fact]
        public void QuickItemData_RoundTripsThroughItsFormatter()
        {
            var item = new QuickItemData(FP.FromRaw(65536), FP.FromRaw(-3), FP.FromRaw(long.MaxValue), 7, FP.FromRaw(1), FP.FromRaw(2), FP.FromRaw(5), null, true);
            var formatter = new QuickItemDataFormatter();
            var resolver = new FPResolver();
            var bytes = new byte[8];

            var written = formatter.Serialize(ref bytes, 0, item, resolver);
            var back = formatter.Deserialize(bytes, 0, resolver, out var read);

            Assert.Equal(written, read);
            Assert.Equivalent(item, back, strict: true);
        }
    }
}
