/*
 * Stores values in a dense array that can be walked as a span, and hands out stable handles that
 * stay valid while entries move. m_handles maps a handle index to an entry position while the
 * handle is in use; while it is free, the same slot holds the next free handle, forming a freelist
 * ending at -1. Freeing swaps the last entry into the hole and bumps the handle's version, so
 * copies of an old handle fail the version check.
 */
namespace Moon.Collections;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public sealed class VersionedStorage<T>
{
	int[] m_entryIdentifiers;
	T[] m_entryValues;
	int[] m_handles;
	uint[] m_handleVersions;
	int m_count;
	int m_freeHandle;

	public int Count => m_count;

	public VersionedStorage()
	{
		m_entryIdentifiers = Array.Empty<int>();
		m_entryValues = Array.Empty<T>();
		m_handles = Array.Empty<int>();
		m_handleVersions = Array.Empty<uint>();
		m_freeHandle = -1;
	}

	public int Capacity => m_entryValues.Length;

	public Span<T> AsSpan()
	{
		return m_entryValues.AsSpan(0, m_count);
	}

	public VersionedStorageHandle HandleFromValueRef(ref T value)
	{
		// The entry position comes from the byte distance to the first value; for an 8-byte T, an
		// offset of 24 bytes gives entry 3. The ref must point inside the first m_count values.
		var entryIndex = (int)((nint)Unsafe.ByteOffset(ref m_entryValues[0], ref value) / Unsafe.SizeOf<T>());
		Assert((uint)entryIndex < (uint)m_count);

		var indexHandle = m_entryIdentifiers[entryIndex];

		return new VersionedStorageHandle
		{
			Index = indexHandle,
			Version = m_handleVersions[indexHandle],
		};
	}

	[System.Diagnostics.Conditional("INTERNAL_ASSERTS")]
	public static void Assert(bool condition)
	{
		if (!condition)
		{
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
			else
			{
				Debugger.Launch();
			}
		}
	}

	public VersionedStorageHandle Add(T value)
	{
		// Growing whenever every slot is used means the freelist is never empty when a handle is
		// popped below.
		if (m_count == m_entryIdentifiers.Length)
		{
			Grow();
		}

		// Take a handle from the freelist and put the value at the end of the dense entries:
		var indexHandle = m_freeHandle;
		m_freeHandle = m_handles[indexHandle];

		m_handles[indexHandle] = m_count;
		m_entryIdentifiers[m_count] = indexHandle;
		m_entryValues[m_count] = value;
		m_count++;

		return new VersionedStorageHandle
		{
			Index = indexHandle,
			Version = m_handleVersions[indexHandle],
		};
	}

	public void Free(VersionedStorageHandle handle)
	{
		var success = TryFree(handle);
		Assert(success);
	}

	public bool TryFree(VersionedStorageHandle handle)
	{
		Span<int> entryIdentifiers = m_entryIdentifiers.AsSpan(0, m_count);
		Span<T> entryValues = m_entryValues.AsSpan(0, m_count);

		Span<int> handles = m_handles;
		Span<uint> handleVersions = m_handleVersions;

		if (!handle.IsValid)
		{
			return false;
		}

		int indexHandle = handle.Index;

		if (handleVersions[indexHandle] != handle.Version)
		{
			return false;
		}

		var destroyedEntryIndex = handles[indexHandle];

		Assert(entryIdentifiers[destroyedEntryIndex] == indexHandle);

		// Move the last entry into the destroyed entry so that the values stay densely packed:
		var lastEntryIndex = m_count - 1;
		var lastIdentifier = entryIdentifiers[lastEntryIndex];

		entryIdentifiers[destroyedEntryIndex] = lastIdentifier;
		entryValues[destroyedEntryIndex] = entryValues[lastEntryIndex];
		// When the freed entry is already the last one, lastIdentifier equals indexHandle. The
		// freelist write further down must come after this line so it overwrites that slot.
		handles[lastIdentifier] = destroyedEntryIndex;

		entryValues[lastEntryIndex] = default;

		// Put the handle back on the freelist and invalidate any copies of it still around:
		var previouslyFreeHandle = m_freeHandle;
		m_freeHandle = indexHandle;

		handles[indexHandle] = previouslyFreeHandle;
		// The version wraps from uint.MaxValue to 0 instead of throwing.
		handleVersions[indexHandle] = unchecked(handleVersions[indexHandle] + 1U);

		m_count--;

		return true;
	}

	void Grow()
	{
		int newCapacity;

		var oldCapacity = m_entryIdentifiers.Length;
		// Capacity doubles, with a minimum of 64: 0 becomes 64 and 64 becomes 128. A doubled value
		// of 2^31 or more is capped at int.MaxValue.
		var capacityChecked = unchecked((uint)m_entryIdentifiers.Length * 2U);

		if (capacityChecked < 64U)
		{
			capacityChecked = 64U;
		}

		else if ((capacityChecked - 1) >= (uint)int.MaxValue)
		{
			capacityChecked = (uint)int.MaxValue;
		}

		newCapacity = (int)capacityChecked;

		Assert(newCapacity > m_entryIdentifiers.Length);

		Array.Resize(ref m_entryIdentifiers, newCapacity);
		Array.Resize(ref m_entryValues, newCapacity);
		Array.Resize(ref m_handles, newCapacity);
		Array.Resize(ref m_handleVersions, newCapacity);

		// The loop pushes slots from highest to lowest, so the lowest new index comes off the
		// freelist first. The last new slot links to the old head, which is -1 because every
		// earlier handle is in use.
		for (var i = newCapacity - 1; i >= oldCapacity; i--)
		{
			// Add the handle to the freelist:
			m_handles[i] = m_freeHandle;
			m_freeHandle = i;

			// New slots start at version 1.
			m_handleVersions[i] += 1U;
		}
	}

	public Iterator Iterate() => new(this);

	public ref struct Iterator
	{
		readonly VersionedStorage<T> m_owner;
		readonly Span<int> m_entryIdentifiers;
		readonly Span<uint> m_handleVersions;
		readonly Span<T> m_entryValues;
		int m_count;
		int m_index;

		public Iterator(VersionedStorage<T> owner)
		{
			// Starting at -1 lets the first MoveNext land on entry 0.
			m_index = -1;

			m_owner = owner;
			m_handleVersions = owner.m_handleVersions.AsSpan();

			m_entryIdentifiers = owner.m_entryIdentifiers.AsSpan(start: 0, length: owner.m_count);
			m_entryValues = owner.m_entryValues.AsSpan(start: 0, length: owner.m_count);

			m_count = owner.m_count;
		}

		public bool MoveNext()
		{
			if (m_index < m_count)
			{
				m_index++;

				return m_index < m_count;
			}

			return false;
		}

		public void RemoveCurrent()
		{
			var index = m_index;
			var indexHandle = m_entryIdentifiers[index];

			VersionedStorageHandle handle = new()
			{
				Index = indexHandle, 
				Version = m_handleVersions[indexHandle],
			};

			var success = m_owner.TryFree(handle);
			Assert(success);

			// The last entry has been moved into the current slot, so visit this slot again:
			m_count--;
			// Lowering m_count here keeps the walk from reading the stale last slot.
			m_index--;
		}
	}
}
