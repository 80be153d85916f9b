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

        public static void IsValidName(string? name)
        {
            if (!PackageName.IsValid(name))
            {
                Environment.FailFast
                (
                    $"The name value `{(name == null ? "null" : '"' + name + '"')}` is undefined."
                );
            }
        }

        public static void IsValidMemberName(string? memberName)
        {
            if (!MemberDefinition.IsValidName(memberName))
            {
                Environment.FailFast
                (
                    $"The member name value `{(memberName == null ? "null" : '"' + memberName + '"')}` is undefined."
                );
            }
        }

        public static void TypeHasGuid(ref TypeDefinition type)
        {
            if (type.Header.Identity == TypeIdentity.Zero)
            {
                Environment.FailFast
                (
                    $"Type `{type.FullName}` doesn't define a GUID when one was expected."
                );
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void HasValidTreeStructure(Document document)
        {
            foreach (var listedType in document.TypeList)
            {
                var type = listedType;
                if (type.CanHaveMembers)
                {
                    foreach (var member in type.MemberList)
                    {
                        Node memberNode = member;
                        Assert.ContainsNode(ref type, ref memberNode, nameof(type), nameof(member));
                    }
                }

                foreach (var typeParameter in type.TypeParameterList)
                {
                    Node typeParameterNode = typeParameter;
                    Assert.ContainsNode(ref type, ref typeParameterNode, nameof(type), nameof(typeParameter));
                }
            }
        }

        [Conditional("ENABLE_ASSERTIONS")]
        public static void TypeArgCount(ref TypeDefinition type, TypeReferenceList.Raw typeArgList)
        {
            if (type.TypeParameterCount != typeArgList.RawData.Length)
            {
                Environment.FailFast(
                $"The parameter arguments must have to be `{type.TypeParameterCount}` " +
                $"because the declaration of the type definition `{type.FullName}` defines `{type.TypeParameterCount}` type parameters. " +
                $"The parameter arguments has `{typeArgList.RawData.Length}` entries.");
            }
        }
    }
}
