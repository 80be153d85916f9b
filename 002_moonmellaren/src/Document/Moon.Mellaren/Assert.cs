using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Moon.Mellaren.DocModel;

namespace Moon.Mellaren
{
    internal static partial class Assert
    {
        public static void Always(
            [DoesNotReturnIf(false)] bool condition,
            [Optional] string? message,
            [Optional] string? argumentExpression,
            [Optional] string? memberName,
            [Optional] string? filePath,
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!condition)
            {
                Environment.FailFast(
                    $"{nameof(Assert)}.{nameof(Always)}() (Argument expression: `{argumentExpression}` evaluated to `{condition}`){Environment.NewLine}" +
                    $"Expected/failed assert inside member `{memberName}` inside file `{filePath}` on line {lineNumber}{Environment.NewLine}" +
                    $"Message: `{message}`");
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void Check(
            [DoesNotReturnIf(false)] bool condition,
            [Optional] string? message,
            [Optional] string? argumentExpression,
            [Optional] string? memberName,
            [Optional] string? filePath,
            [CallerLineNumber] int lineNumber = 0)
        {
            if (!condition)
            {
                Environment.FailFast(
                    $"{nameof(Assert)}.{nameof(Check)}() (Argument expression: `{argumentExpression}` evaluated to `{condition}`){Environment.NewLine}" +
                    $"Expected/failed assert inside member `{memberName}` inside file `{filePath}` on line {lineNumber}{Environment.NewLine}" +
                    $"Message: `{message}`");
            }
        }

        public static void IsDefined(WellKnownType type)
        {
            if (!Enum.IsDefined(typeof(WellKnownType), type))
            {
                Environment.FailFast
                (
                    $"The wellknown type value `{type}` ({(int)type}) is undefined."
                );
            }
        }

        public static void IsDefined(TypeDefinitionKind kind)
        {
            if (!Enum.IsDefined(typeof(TypeDefinitionKind), kind))
            {
                Environment.FailFast
                (
                    $"The kind value `{kind}` ({(byte)kind}) is undefined."
                );
            }
        }
    }
}
