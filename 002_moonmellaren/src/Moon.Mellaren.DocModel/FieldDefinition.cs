/*
 * Describes one field of a type inside a Document: its owning type, its neighbouring fields as
 * previous and next indices, its raw type, offset and name. Ref and the implicit conversion turn
 * it into a FieldDefinitionRef built from Document and Index. Owner resolves the owner index
 * against the same Document.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel;

[StructLayout(LayoutKind.Auto)]
[Friend(typeof(TypeDefinition))]
[UsageRestriction(UsageRestrictionFlags.AllMask)]
public struct FieldDefinition
{
	public readonly Document Document;

	internal readonly FieldDefinitionIndex Index;

	[Private]
	internal TypeDefinitionIndex m_ownerIndex;

	[Private]
	internal FieldDefinitionIndex m_previous;

	[Private]
	internal FieldDefinitionIndex m_next;

	internal TypeReference.Raw TypeRaw;

	// The field's offset as the JSON text gives it.
	internal uint Offset;

	private string m_name;

	public FieldDefinitionRef Ref => this;

	public static implicit operator FieldDefinitionRef(in FieldDefinition fieldDefinition)
	{
		return new (fieldDefinition.Document, fieldDefinition.Index.Index);
	}

	public TypeDefinitionRef Owner => m_ownerIndex.ToRef(Document);

	public string Name
	{
		readonly get => m_name;
		set => m_name = value;
	}

	internal FieldDefinition(Document document, FieldDefinitionIndex index, TypeReference.Raw type, string name)
	{
		Document = document;
		Index    = index;
		m_name   = name;
		TypeRaw  = type;
	}

	/// <summary>
	/// Converts the TypeReference to its raw form and looks up the name id through
	/// document.GetString before delegating. The index comes from FieldDefinitionIndex's
	/// parameterless constructor.
	/// </summary>
	public FieldDefinition(Document document, uint name, TypeReference type) : this(document, new FieldDefinitionIndex(), type.ToRaw(), document.GetString(name))
	{
	}
}
