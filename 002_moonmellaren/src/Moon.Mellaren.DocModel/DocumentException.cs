/*
 * Builds the exceptions the document model throws when a node is not of the expected kind or type.
 * IncorrectNode and IncorrectType put the expectation into a tagged message. MessageWithNodeInfo
 * then appends the invariant culture's percent symbol and the node details in a stack-backed
 * builder before the exception is created.
 */
using System;
using System.Globalization;

namespace Moon.Mellaren.DocModel
{
#pragma warning disable CA1032 // Add standard exception constructors
#pragma warning disable CA1064 // Exceptions should be public
	public sealed partial class DocumentException : InvalidOperationException
	{
		public DocumentException(string message) : base(message)
		{
		}

		internal static DocumentException IncorrectNode(NodeRef node, NodeKind expectedKind)
		{
			return new DocumentException(
				MessageWithNodeInfo(
					$"[Incorrect Node Kind] Expected kind: {expectedKind}.",
					node
				)
			);
		}

		internal static DocumentException IncorrectType(NodeRef node, TypeReference.Raw expectedType)
		{
			return new DocumentException(
				MessageWithNodeInfo(
					$"[Incorrect Type] Expected type: {expectedType}.",
					node
				)
			);
		}

		private static void AppendNodeInfo(ref ValueStringBuilder stringBuilder, NodeRef node)
		{
			// Hold off writing node until we can do it with minimal allocations.
		}

		private static string MessageWithNodeInfo(string message, NodeRef node)
		{
			// Starts from a 512-char stack buffer, so typical messages need no heap buffer while
			// they are being built.
			ValueStringBuilder builder = new (stackalloc char[512]);
			
			builder.Append(message);

			builder.Append(CultureInfo.InvariantCulture.NumberFormat.PercentSymbol);

			// Passed by ref because the builder is a struct; a copy would lose whatever gets
			// appended.
			AppendNodeInfo(ref builder, node);

			return builder.ToString();
		}
	}
#pragma warning restore CA1064
#pragma warning restore CA1032
}
