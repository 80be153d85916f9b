/*
 * Declares internal attribute classes in the System.Diagnostics.CodeAnalysis and
 * System.Runtime.CompilerServices namespaces. The C# compiler finds these attributes by their full
 * names, so declaring them here lets nullable flow analysis, feature gating and caller argument
 * capture work even where the target framework lacks them. Because they are internal, they are
 * visible only inside this assembly.
 */
using System;
using System.Linq;
using Il2CppDummyDll;

#nullable enable

namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>
    /// Tells nullable analysis that the named members are non-null once the marked method or
    /// property returns. AllowMultiple lets several instances be stacked on one member.
    /// </summary>
    [Token(Token = "0x2000024")]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class MemberNotNullAttribute : Attribute
    {
        [Token(Token = "0x1700000D")]
        public string[] Members
        {
            [Token(Token = "0x6000090")]
            [Address(RVA = "0x82BC60", Offset = "0x82B060", VA = "0x18082BC60")]
            get
            {
                return default(string[]);
            }
        }

        [Token(Token = "0x4000074")]
        [FieldOffset(Offset = "0x10")]
        private readonly string[] members;
    }

    /// <summary>
    /// The conditional form of MemberNotNull: the named members count as non-null only when the
    /// return value equals ReturnValue. For example, [MemberNotNullWhen(true, "x")] on a bool
    /// TryLoad() means x is non-null after a call that returned true.
    /// </summary>
    [Token(Token = "0x2000025")]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class MemberNotNullWhenAttribute : Attribute
    {
        [Token(Token = "0x1700000E")]
        public bool ReturnValue
        {
            [Token(Token = "0x6000093")]
            [Address(RVA = "0x82BD00", Offset = "0x82B100", VA = "0x18082BD00")]
            get
            {
                return default(bool);
            }
        }

        [Token(Token = "0x1700000F")]
        public string[] Members
        {
            [Token(Token = "0x6000094")]
            [Address(RVA = "0x82BD10", Offset = "0x82B110", VA = "0x18082BD10")]
            get
            {
                return default(string[]);
            }
        }

        [Token(Token = "0x4000075")]
        [FieldOffset(Offset = "0x10")]
        private readonly bool returnValue;

        [Token(Token = "0x4000076")]
        [FieldOffset(Offset = "0x18")]
        private readonly string[] members;
    }
}

#region Polyfills
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Placed by the compiler on members that depend on a language feature. A compiler that does
    /// not know that feature refuses to use the member unless IsOptional is true.
    /// </summary>
    [Token(Token = "0x2000028")]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class CompilerFeatureRequiredAttribute : Attribute
    {
        [Token(Token = "0x17000010")]
        public string FeatureName
        {
            [Token(Token = "0x6000097")]
            [Address(RVA = "0x82BC60", Offset = "0x82B060", VA = "0x18082BC60")]
            get
            {
                return default(string);
            }
        }

        [Token(Token = "0x17000011")]
        public bool IsOptional
        {
            [Token(Token = "0x6000098")]
            [Address(RVA = "0x82BD20", Offset = "0x82B120", VA = "0x18082BD20")]
            get
            {
                return default(bool);
            }
            [Token(Token = "0x6000099")]
            [Address(RVA = "0x82BD30", Offset = "0x82B130", VA = "0x18082BD30")]
            set
            {
            }
        }

        [Token(Token = "0x4000077")]
        [FieldOffset(Offset = "0x10")]
        private readonly string featureName;

        [Token(Token = "0x4000078")]
        [FieldOffset(Offset = "0x18")]
        private readonly bool isOptional;

        /// <summary>
        /// The feature names the compiler passes as FeatureName.
        /// </summary>
        [Token(Token = "0x4000079")]
        public const string RefStructs = "RefStructs";

        [Token(Token = "0x400007A")]
        public const string RequiredMembers = "RequiredMembers";
    }

    /// <summary>
    /// On an optional string parameter, the compiler fills in the source text of the argument named
    /// by ParameterName. For example, Check(x &gt; 0) receives "x &gt; 0".
    /// </summary>
    [Token(Token = "0x2000029")]
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    internal sealed class CallerArgumentExpressionAttribute : Attribute
    {
        [Token(Token = "0x17000012")]
        public string ParameterName
        {
            [Token(Token = "0x600009B")]
            [Address(RVA = "0x82BC60", Offset = "0x82B060", VA = "0x18082BC60")]
            get
            {
                return default(string);
            }
        }

        [Token(Token = "0x400007B")]
        [FieldOffset(Offset = "0x10")]
        private readonly string parameterName;
    }
}
#endregion
