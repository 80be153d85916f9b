/*
 * Runtime checks that end the process with Environment.FailFast and a descriptive message instead
 * of throwing, so a failure cannot be caught. Always and the IsDefined, IsValidName,
 * IsValidMemberName and TypeHasGuid checks run in every build. Check, ContainsNode,
 * NotContainsNode, HasValidTreeStructure and TypeArgCount carry
 * [Conditional("ENABLE_ASSERTIONS")], so calls to them, argument evaluation included, are removed
 * unless the calling code defines that symbol. Only the line number is captured automatically; the
 * other optional strings are null unless callers pass them, and they print as empty.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Moon.Mellaren.DocModel;

namespace Moon.Mellaren
{
    internal static class Assert
    {
        /// <summary>
        /// DoesNotReturnIf(false) lets nullable flow analysis assume the condition is true after
        /// the call.
        /// </summary>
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

        [Conditional("ENABLE_ASSERTIONS")]
        public static void ContainsNode(
            ref TypeDefinition type,
            ref Node node,
            [Optional] string? typeArgumentExpression,
            [Optional] string? nodeArgumentExpression,
            [Optional] string? memberName,
            [Optional] string? filePath,
            [CallerLineNumber] int lineNumber = 0)
        {
            // Membership is checked by reference identity of the documents, so two separate
            // documents with equal content count as different.
            if (!ReferenceEquals(node.Document, type.Document))
            {
                Environment.FailFast(
                    $"Type `{typeArgumentExpression}` doesn't belong to the document tree specific to node `{nodeArgumentExpression}`.{Environment.NewLine}" +
                    $"Expected/failed assert inside member `{memberName}` inside file `{filePath}` on line {lineNumber}");
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void NotContainsNode(
            ref TypeDefinition type,
            ref Node node,
            [Optional] string? typeArgumentExpression,
            [Optional] string? nodeArgumentExpression,
            [Optional] string? memberName,
            [Optional] string? filePath,
            [CallerLineNumber] int lineNumber = 0)
        {
            if (ReferenceEquals(node.Document, type.Document))
            {
                Environment.FailFast(
                    $"Type `{typeArgumentExpression}` must not belong to the document tree specific to node `{nodeArgumentExpression}`.{Environment.NewLine}" +
                    $"Expected/failed assert inside member `{memberName}` inside file `{filePath}` on line {lineNumber}");
            }
        }

        /// <summary>
        /// Enum.IsDefined accepts only named members, so out-of-range casts and combined values
        /// fail.
        /// </summary>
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

        public static void IsValidName(string? name)
        {
            // Both null and empty names fail; a name of only whitespace passes.
            if (string.IsNullOrEmpty(name))
            {
                Environment.FailFast
                (
                    $"The name value `{(name == null ? "null" : '"' + name + '"')}` is undefined."
                );
            }
        }

        public static void IsValidMemberName(string? memberName)
        {
            if (string.IsNullOrEmpty(memberName))
            {
                Environment.FailFast
                (
                    $"The member name value `{(memberName == null ? "null" : '"' + memberName + '"')}` is undefined."
                );
            }
        }

        public static void TypeHasGuid(ref TypeDefinition type)
        {
            // Guid.Empty is taken to mean the type has no GUID.
            if (type.Uuid == Guid.Empty)
            {
                Environment.FailFast
                (
                    $"Type `{type.Name}` doesn't define a GUID when one was expected."
                );
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void HasValidTreeStructure(Document document)
        {
            foreach (var listedType in document.TypeDefinitions)
            {
                // The loop variable is copied to a local because foreach variables cannot be
                // passed by ref.
                var type = listedType;
                // Only kinds other than Record and Variant have their fields checked.
                if (type.Kind is not (TypeDefinitionKind.Record or TypeDefinitionKind.Variant))
                {
                    foreach (var member in type.Fields)
                    {
                        // The node's second argument is default because ContainsNode compares only
                        // the document.
                        Node memberNode = new(member.Document, default);
                        Assert.ContainsNode(ref type, ref memberNode, nameof(type), nameof(member));
                    }
                }
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void TypeArgCount(ref TypeDefinition type, TypeReferenceList.Raw typeArgList)
        {
            // The count of declared type parameters must equal the number of items in the argument
            // list.
            if (type.TypeArgCount != typeArgList.ItemCount)
            {
                Environment.FailFast(
                $"The parameter arguments must have to be `{type.TypeArgCount}` " +
                $"because the declaration of the type definition `{type.Name}` defines `{type.TypeArgCount}` type parameters. " +
                $"The parameter arguments has `{typeArgList.ItemCount}` entries.");
            }
        }
    }
}
