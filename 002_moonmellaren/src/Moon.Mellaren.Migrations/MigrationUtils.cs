using System;
using System.Runtime.CompilerServices;
using Moon.Mellaren.DocModel;

namespace Moon.Mellaren.Migrations;

/// <summary>
/// In-place edits of type definitions inside a document: adding, renaming and removing fields, and
/// type-change checks.
/// </summary>
public static class MigrationUtils
{
    /// <summary>
    /// Adds a member for the field plus the node layout it needs. Inline fields get an inline type
    /// reference and a node. Other fields get a child node that references the field type.
    /// </summary>
    public static void AppendField(
        ref  TypeDefinition    type,
             TypeReference     fieldType,
        string fieldName)
    {
        var document = type.Document;
        
        //Always add the type
        var nameString = document.AddString(fieldName);
        var typeDef    = new FieldDefinition(document, nameString, fieldType);
        type.PushMember(typeDef);

        if(fieldType.IsInline) {
            //Add to inline, and create a node + branch requesting it
            type.PushInlineTypeReference(fieldType.ToRaw());

            var elements     = new DocumentElement [1] { default };
            var elementSpan  = new ReadOnlySpan<DocumentElement>(elements);
            var newChildIndex = type.AddNode(elementSpan);
            elements[0].SetPropertyUnsafe(newChildIndex);

        } else {
            //Otherwise, add a node
            var newChildIndex = type.AddNode(default);

            // The child index is pushed before the branch is asked to reference the field type.
            type.PushChildNodeIndex(newChildIndex);
            var childBranch = type.GetBranch(newChildIndex);

            //If not inline, add onto some point defined by some other type
            childBranch.PushChildReference(fieldType.ToRaw());
        }
    }

    /// <summary>
    /// Same layout as AppendField, plus one extra leaf node under the new node that TypeUtility
    /// fills with the field type's default value.
    /// </summary>
    public static void AppendDefaultInitializedField(
            ref  TypeDefinition type,
                 TypeReference  fieldType,
            string              fieldName)
    {
        var document = type.Document;
        
        //Always add the type
        var nameString = document.AddString(fieldName);
        var typeDef    = new FieldDefinition(document, nameString, fieldType);
        type.PushMember(typeDef);

        if(fieldType.IsInline) {
            //Add to inline, and create a node + branch requesting it
            type.PushInlineTypeReference(fieldType.ToRaw());

            var elements     = new DocumentElement [1] { default};
            var elementSpan  = new ReadOnlySpan<DocumentElement>(elements);

            var newChildIndex = type.AddNode(elementSpan);
            var branch        = type.GetBranch(newChildIndex);

            elements[0].SetPropertyUnsafe(newChildIndex + 1);

            // The default-value leaf hangs off the new node's branch, not off the type itself.
            var defaultValueNodeIndex = branch.AddNode(default);
            branch.PushChildNodeIndex(defaultValueNodeIndex);

            var leafBranch = branch.GetBranch(defaultValueNodeIndex);
            new TypeUtility(document).SetBranchToDefaultTypeValue(leafBranch);
        } else {
            var newChildIndex = type.AddNode(default);
            var branch        = type.GetBranch(newChildIndex);

            type.PushChildNodeIndex(newChildIndex);

            var defaultValueNodeIndex = branch.AddNode(default);
            branch.PushChildNodeIndex(defaultValueNodeIndex);

            //If not inline, add onto some point defined by some other type
            branch.PushChildReference(fieldType.ToRaw());

            var leafBranch = branch.GetBranch(defaultValueNodeIndex);
            new TypeUtility(document).SetBranchToDefaultTypeValue(leafBranch);
        }
    }

    /// <summary>
    /// Renames every member whose name equals oldName. The newName string is added to the document
    /// even when no member matches.
    /// </summary>
    public static void RenameField(
        ref TypeDefinition type,
        string             oldName,
        string             newName)
    {
        //Go through member list, find name
        var memberSlot = type.GetOrCreateMemberSlot();

        // One string handle is shared by all renamed members.
        var nameHandle = type.Document.AddString(newName);

        //Find member with same name, and replace it with the new one
        ref var blob        = ref Unsafe.AsRef(in type.TypeBlob);
        var     strings     = blob.PtrString;
        var     memberCount = blob.MemberCount;

        // The loop does not stop at the first match, so duplicate names are all renamed.
        for(int idx = 0, count = memberCount; idx < count; ++idx) {
            ref var member = ref memberSlot[idx];

            var memberName = strings[member.NameStringIndex];
            if(memberName != oldName)
                continue;

            member.NameStringIndex = nameHandle;
        }
    }

    /// <summary>
    /// An unknown name does nothing. The element reference decides between the inline path and the
    /// reference path.
    /// </summary>
    public static void RemoveField(ref TypeDefinition type, string fieldName)
    {
        //Get member index by name
        var memberIndex = type.MemberIndexFromName(fieldName);
        if(memberIndex < 0)
            return;

        //Get the tagged reference type for the member -> will determine if its inline or not
        var fieldType = type.GetElementReference(memberIndex);

        if(fieldType.IsInline)
            RemoveFieldValueType(ref type, fieldName);
        else
            RemoveFieldReferenceType(ref type, fieldName);
    }

    /// <summary>
    /// Inline members take two child slots and reference members take one. With elements [inline,
    /// ref, ref] and memberIndex 2, the result is 3. Returns -1 when memberIndex is inline or out
    /// of range.
    /// </summary>
    public static int ChildIndexFromMemberIndex(ref TypeDefinition type, int memberIndex)
    {
        int childIndex = 0;
            
        for (int childCount = type.ChildCount, idx = 0; idx < childCount; idx++) {
            var element = type.GetElementReference(idx);

            if (!element.IsInline) {
                if (idx == memberIndex)
                    return childIndex;
                childIndex += 1;
            }
            else {
                childIndex += 2;
            }
        }

        return -1;
    }
    
    private static void RemoveFieldReferenceType(ref TypeDefinition type, string fieldName)
    {
        //Go through member list, find one with same name, and that is not inlined
        var memberIndex = type.MemberIndexFromName(fieldName);
        if(memberIndex < 0)
            return;
        // Child index is worked out before anything is removed, while slot positions still match
        // member positions.
        var childIndex  = ChildIndexFromMemberIndex(ref type, memberIndex);

        //Unlink the node, remove from member slot, and then remove refs from all nodes with a higher member index

        //Unlink node
        var branch = type.GetBranch(childIndex);
        // The branch is unlinked before its node slot is removed.
        branch.UnlinkAndPurge();

        //Remove member
        type.RemoveMemberRange(memberIndex, 1);

        //Go through all members that have a higher member index than 'item' and shift the index down by one
        RemoveTypeMemberIndexFromNodes(ref type, memberIndex);

        type.RemoveNodeRange(childIndex, 1);
        type.RemoveInlineReferenceRange(childIndex, 1);
    }
    
    private static void RemoveFieldValueType(ref TypeDefinition type, string fieldName)
    {
        var memberIndex = type.MemberIndexFromName(fieldName);
        if(memberIndex < 0) {
            Console.WriteLine("Not found");
            return;
        }
        
        // Count 0 means no tree node belongs to this member, and the type is left unchanged.
        var children = GetAllChildNodesByIndex(ref type, memberIndex);
        if(children.Count == 0) {
            Console.WriteLine("no childnodes");
            return;
        }

        Console.WriteLine($"Remove node at {children.Offset} with member index {memberIndex}");
        
        //Unlink the node, remove from member slot, and then remove refs from all nodes with a higher member index
        //Last node first, so the removal of one does not shift the index of the next
        for(int idx = children.Count - 1; idx >= 0; --idx) {
            var nodeIndex = children.Array![idx + children.Offset];
            Console.WriteLine($"\tRemove node at {nodeIndex}");

            //Unlink node
            var branch = type.GetBranch(nodeIndex);
            branch.UnlinkAndPurge();

            // Remove node
            type.RemoveNodeRange(nodeIndex, 1);
            type.RemoveInlineReferenceRange(nodeIndex, 1);
        }

        // The member is dropped only after its nodes are removed.
        type.RemoveMemberRange(memberIndex, 1);

        //Go through all members that have a higher member index than 'item' and shift the index down by one
        RemoveTypeMemberIndexFromNodes(ref type, memberIndex);
    }

    /// <summary>
    /// Every element whose value is at or above memberIndex is decremented. With memberIndex 2, the
    /// values 1, 2, 3 become 1, 1, 2.
    /// </summary>
    private static void RemoveTypeMemberIndexFromNodes(ref TypeDefinition type, int memberIndex)
    {
        //For member indices
        for(int indexIdx = 0, indexCount = type.ChildCount; indexIdx < indexCount; ++indexIdx) {
            ref var element   = ref type.GetElementUnsafe(indexIdx);
            var     elementValue = element.ValueAsLong;

            if(elementValue < memberIndex)
                continue;

            element.SetPropertyUnsafe(unchecked((uint)(elementValue - 1)));
        }
    }
    
    public static void ChangeType(ref RecordDefinition member, TypeReference newType)
    {
        var type = member.ParentType;
        
        //Get list of all nodes
        var branch = new DocumentBranch(type, default);
        var nodes  = branch.RecurseGetNodes();


        Console.WriteLine("Root type");
        var typeRaw = type.GetTypeReference();
        foreach(var typeRef in typeRaw.Span) {
            Console.WriteLine(new Guid(typeRef.Reference).MellarenTypeToString());
        }
    }

    /// <summary>
    /// Only the stored type reference changes. Nodes that already hold values for the field are not
    /// touched.
    /// </summary>
    public static void ChangeType(ref FieldDefinition member, TypeReference newType)
    {
        member.TypeRaw = newType.ToRaw();
    }
    
    /// <summary>
    /// Bit 31 of the element value flags a tree node, and the low 31 bits are its index. 0x80000005
    /// gives node 5. Returns node and node + 1 when that node is inline, otherwise just the node.
    /// Returns an empty segment when the index is out of range or the flag is clear.
    /// </summary>
    private static ArraySegment<int> GetAllChildNodesByIndex(ref TypeDefinition type, int childIndex)
    {
        var elementSpan = type.GetElementsUnsafe();

        if (childIndex >= elementSpan.Length)
            return default;

        var treeBit = (int)(elementSpan[childIndex].ValueAsLong >> 31);
        var element = (int)(elementSpan[childIndex].ValueAsLong & 0x7fffffff);

        if (treeBit != 0)
        {
            var span       = type.GetNodesUnsafe();
            var nodeBranch = span[element];

            int[] arr = [element];
            if (nodeBranch.IsInline != 0)
                arr = [element, element + 1];
            
            return new ArraySegment<int>(arr);
        }

        return default;
    }
    
    /// <summary>
    /// Rules: old type must be set. Identical sequences pass. A null new type means delete. New
    /// types longer than 2 are rejected. Scalar conversion needs both sides to be single numeric
    /// scalars.
    /// </summary>
    private static AutomaticMigrations.Context ChangeTypeValidate(
        Document               document,
        TypeReference.Raw oldType,
        TypeReference.Raw newType)
    {
        var context = new AutomaticMigrations.Context(document);

        if(oldType.IsNull)
            throw new ArgumentException("Old type must be valid");

        //Old and new type are same -> nothing to do
        if(!newType.IsNull && TypeSequenceEquals(document, oldType.Span, newType.Span))
            return context;
        
        //Otherwise, do full validation
        if(!newType.IsNull && newType.TotalLength > 2)
            throw new ArgumentException("generic type depth is too big to handle");
        
        bool shouldDeleteType = newType.IsNull;

        //We can simply delete the type entirely
        if(shouldDeleteType)
            return context;

        bool isOldScalar = oldType.CalculateTypeCategory() == TypeCategory.Scalar;
        bool isNewScalar = newType.CalculateTypeCategory() == TypeCategory.Scalar;
        // If only one side is scalar, the checks below throw, so scalar never mixes with
        // non-scalar.
        bool isScalar    = isOldScalar || isNewScalar;

        //If wither type is a scalar, use scalar routine
        if(isScalar) {
            if(oldType.CalculateTypeCategory() != TypeCategory.Scalar)
                throw new ArgumentException("Could not convert non-scalar to scalar");

            if(newType.CalculateTypeCategory() != TypeCategory.Scalar)
                throw new ArgumentException("Could not convert scalar to non-scalar");

            if(!newType.Span[0].IsNumber || !oldType.Span[0].IsNumber)
                throw new ArgumentException("Non number scalar");

            if(oldType.TotalLength != 1 || newType.TotalLength != 1)
                throw new ArgumentException("Cannot convert nested list or inline object");

            return context;
        }

        Console.WriteLine("New type is");
        foreach(var typeRef in newType.Span) {
            
            string                        typeName;
            if(document.TryGetString(typeRef.Reference, out var str))
                typeName = str.ToCSharpStringLiteral();
            else if(typeRef.IsMeta)
                typeName = typeRef.IsInline ? "inline" : "list";
            else
                typeName = new Guid(typeRef.Reference).MellarenTypeToString();

            Console.WriteLine(typeName);
        }

        return context;
    }

    /// <summary>
    /// Different lengths give false. Elements are compared through the document, not by raw value.
    /// </summary>
    private static bool TypeSequenceEquals(Document document, ReadOnlySpan<TypeReference.Raw> a, ReadOnlySpan<TypeReference.Raw> b)
    {
        if(a.Length != b.Length)
            return false;

        for(uint index = 0, count = (uint)a.Length; index < count; ++index) {
            ref readonly var ea = ref a[(int)index];
            ref readonly var eb = ref b[(int)index];
            
            if(!TypeReference.Raw.AreEqual(document, in ea, in eb))
                return false;
        }
        
        return true;
    }

    private static void ChangeTypeImpl(
        Document           document,
        ArraySegment<int> childNodes,
        TypeReference.Raw oldType,
        TypeReference.Raw newType,
        AutomaticMigrations.Context context)
    {
        //Cache old nodes, and clear the nodes from the current node -> will deallocate everything except the references, which we will reclaim later
        Span<DocumentBranch> oldNodes = stackalloc DocumentBranch [childNodes.Count];

        //Initialized list
        for(uint idx = 0, count = (uint)childNodes.Count; idx < count; ++idx)
            oldNodes[(int)idx] = new DocumentBranch(context.Document, (uint)childNodes.Array![idx + childNodes.Offset]);
        childNodes.Clear();

        //Push new structure without nodes
        for(var iterator = newType.GetRollingIterator(); iterator.MoveNext(out var v);) {
            if(v.IsMeta) {
                if(!v.IsList)
                    throw new NotSupportedException("Unsupported meta type, only list meta type is supported");
                continue;
            }

            childNodes.PushChildReferenceFromType(new Guid(v.Reference));
        }

        //Restore the nodes 
        var oldNodeIndex = 0;

        for(var iterator = oldType.GetRollingIterator(); iterator.MoveNext(out var v);) {
            if(v.IsMeta)
                throw new NotSupportedException("Old type must not use meta tags");

            // Leaf entries restore matching old nodes. Other entries get a freshly allocated
            // packed reference.
            if(v.TotalLength == 0) {
                var guid = new Guid(v.Reference);
                var allocatedDoc = context.DocumentLink[guid.ToHalf()];

                var target  = allocatedDoc[0]!;
                var docList = context.DocumentLookup;

                // oldNodeIndex carries across old-type entries, so a later leaf resumes where the
                // previous one stopped.
                for(; oldNodeIndex < oldNodes.Length; ++oldNodeIndex) {
                    var     documentBranch = oldNodes[oldNodeIndex];
                    var     valueIndex     = (int)documentBranch.ValueProperty;

                    // Value # should be less than the allocated doc #, as the doc # is always pushed before any nodes
                    // Regardless, its ensured that if the # of valueindex is greater than alloc doc count, that its for a different type and not this type
                    if(valueIndex > allocatedDoc.Length)
                        break;

                    Console.WriteLine($"Type: {v.Reference}, value idx = {valueIndex}");

                    var doc = docList[valueIndex];

                    if(doc == target)
                        documentBranch.Push(childNodes, docList);
                }

            } else {
                childNodes.Add(new DocumentElement.ReferenceTag(document.AllocatePackedReference(v)));
            }
        }
    }
}
