using System;

namespace Moon.Mellaren;

/// <summary>
/// Builds a string in a caller-provided buffer, moving to the heap when it outgrows it.
/// </summary>
ref struct ValueStringBuilder(Span<char> initialBuffer) {
	Span<char> m_chars = initialBuffer;
	int m_length = 0;

	public void Append(char value) => Append(new ReadOnlySpan<char>(in value));

	public void Append(string value) => Append(value.AsSpan());

	void Append(scoped ReadOnlySpan<char> value) {
		if (m_length + value.Length > m_chars.Length) {
			// Doubles the buffer, or takes exactly what is needed if that is more: a full 16-char
			// buffer given 40 more grows to 56.
			var grown = new char[Math.Max(m_chars.Length * 2, m_length + value.Length)];
			m_chars[..m_length].CopyTo(grown);
			m_chars = grown;
		}
		value.CopyTo(m_chars[m_length..]);
		m_length += value.Length;
	}

	public override readonly string ToString() => m_chars[..m_length].ToString();
}
