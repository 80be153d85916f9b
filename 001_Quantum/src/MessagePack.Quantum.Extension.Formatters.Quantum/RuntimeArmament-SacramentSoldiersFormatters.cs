namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeArmamentFilterIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeArmamentFilterId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeArmamentFilterIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "ArmamentFilterGuids", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("ArmamentFilterGuids") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeArmamentFilterId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Serialize(ref bytes, offset, value.ArmamentFilterGuids, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeArmamentFilterId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __ArmamentFilterGuids__ = default(List<System.Guid>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__ArmamentFilterGuids__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RuntimeArmamentFilterId(__ArmamentFilterGuids__);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeArmamentIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeArmamentId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeArmamentIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "ArmamentGuid", 0 }, { "FilterIds", 1 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("ArmamentGuid"), global::System.Text.Encoding.UTF8.GetBytes("FilterIds") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeArmamentId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.ArmamentGuid, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.RuntimeArmamentFilterId>>(formatterResolver).Serialize(ref bytes, offset, value.FilterIds, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeArmamentId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __ArmamentGuid__ = default(System.Guid);
			var __FilterIds__ = default(List<global::Quantum.RuntimeArmamentFilterId>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__ArmamentGuid__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__FilterIds__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.RuntimeArmamentFilterId>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RuntimeArmamentId(__ArmamentGuid__, __FilterIds__);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeConfig>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeConfigFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { };
			____stringByteKeys = new byte[][] { };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeConfig value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 0);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RuntimeConfig();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeConfigUserDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeConfigUserData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeConfigUserDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { };
			____stringByteKeys = new byte[][] { };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeConfigUserData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 0);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeConfigUserData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RuntimeConfigUserData();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeDirectorIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeDirectorId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeDirectorIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Ids", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Ids") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeDirectorId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Serialize(ref bytes, offset, value.Ids, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeDirectorId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __Ids__ = default(List<System.Guid>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__Ids__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeDirectorId();
			____result.Ids = __Ids__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeDirectorRefFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeDirectorRef>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeDirectorRefFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Guid", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Guid") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeDirectorRef value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.Guid, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeDirectorRef Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __Guid__ = default(System.Guid);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__Guid__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeDirectorRef();
			____result.Guid = __Guid__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeNavigationDataIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeNavigationDataId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeNavigationDataIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Guid", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Guid") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeNavigationDataId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.Guid, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeNavigationDataId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __Guid__ = default(System.Guid);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__Guid__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeNavigationDataId();
			____result.Guid = __Guid__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeNpcAttachmentsIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeNpcAttachmentsId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeNpcAttachmentsIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "NpcAttachmentsIds", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("NpcAttachmentsIds") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeNpcAttachmentsId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Serialize(ref bytes, offset, value.NpcAttachmentsIds, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeNpcAttachmentsId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __NpcAttachmentsIds__ = default(List<System.Guid>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__NpcAttachmentsIds__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeNpcAttachmentsId();
			____result.NpcAttachmentsIds = __NpcAttachmentsIds__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimePlayerFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimePlayer>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimePlayerFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { };
			____stringByteKeys = new byte[][] { };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimePlayer value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 0);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimePlayer Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RuntimePlayer();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeStaticCollisionDataIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeStaticCollisionDataId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeStaticCollisionDataIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Guid", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Guid") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeStaticCollisionDataId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.Guid, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeStaticCollisionDataId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __Guid__ = default(System.Guid);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__Guid__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeStaticCollisionDataId();
			____result.Guid = __Guid__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RuntimeStreamingNodeIdFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RuntimeStreamingNodeId>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RuntimeStreamingNodeIdFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "Guid", 0 }, { "ParentIds", 1 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("Guid"), global::System.Text.Encoding.UTF8.GetBytes("ParentIds") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RuntimeStreamingNodeId value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.Guid, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.RuntimeStreamingNodeId>>(formatterResolver).Serialize(ref bytes, offset, value.ParentIds, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.RuntimeStreamingNodeId Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __Guid__ = default(System.Guid);
			var __ParentIds__ = default(List<global::Quantum.RuntimeStreamingNodeId>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__Guid__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__ParentIds__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.RuntimeStreamingNodeId>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.RuntimeStreamingNodeId();
			____result.Guid = __Guid__;
			____result.ParentIds = __ParentIds__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class RushEffectBoonLogicFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.RushEffectBoonLogic>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public RushEffectBoonLogicFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { };
			____stringByteKeys = new byte[][] { };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.RushEffectBoonLogic value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 0);

			return offset - offsetIndex;
		}

		public global::Quantum.RushEffectBoonLogic Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;
			return new global::Quantum.RushEffectBoonLogic();
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentEntranceCinematicSetupDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentEntranceCinematicSetupData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentEntranceCinematicSetupDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "ContenderCameraGenerator", 0 }, { "NarratorCameraGenerator", 1 }, { "GuardCameraGenerator", 2 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("ContenderCameraGenerator"), global::System.Text.Encoding.UTF8.GetBytes("NarratorCameraGenerator"), global::System.Text.Encoding.UTF8.GetBytes("GuardCameraGenerator") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentEntranceCinematicSetupData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 3);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.ContenderCameraGenerator, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.NarratorCameraGenerator, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[2]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.GuardCameraGenerator, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentEntranceCinematicSetupData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __ContenderCameraGenerator__ = default(System.Guid);
			var __NarratorCameraGenerator__ = default(System.Guid);
			var __GuardCameraGenerator__ = default(System.Guid);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__ContenderCameraGenerator__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__NarratorCameraGenerator__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 2:
						__GuardCameraGenerator__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentEntranceCinematicSetupData();
			____result.ContenderCameraGenerator = __ContenderCameraGenerator__;
			____result.NarratorCameraGenerator = __NarratorCameraGenerator__;
			____result.GuardCameraGenerator = __GuardCameraGenerator__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentQuestDirectorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentQuestDirector>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentQuestDirectorFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "State", 0 }, { "RushWindowDuration", 1 }, { "CinematicEntranceEndDelay", 2 }, { "CinematicEntranceId", 3 }, { "SkipCinematicPlayersEntityViews", 4 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("State"), global::System.Text.Encoding.UTF8.GetBytes("RushWindowDuration"), global::System.Text.Encoding.UTF8.GetBytes("CinematicEntranceEndDelay"), global::System.Text.Encoding.UTF8.GetBytes("CinematicEntranceId"), global::System.Text.Encoding.UTF8.GetBytes("SkipCinematicPlayersEntityViews") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentQuestDirector value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 5);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.SacramentQuestDirectorState>(formatterResolver).Serialize(ref bytes, offset, value.State, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.MessagePackBinary.WriteSingle(ref bytes, offset, value.RushWindowDuration);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[2]);
			offset += MessagePack.MessagePackBinary.WriteSingle(ref bytes, offset, value.CinematicEntranceEndDelay);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[3]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.RuntimeDirectorId>(formatterResolver).Serialize(ref bytes, offset, value.CinematicEntranceId, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[4]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Serialize(ref bytes, offset, value.SkipCinematicPlayersEntityViews, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentQuestDirector Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __State__ = default(global::Quantum.SacramentQuestDirectorState);
			var __RushWindowDuration__ = default(Single);
			var __CinematicEntranceEndDelay__ = default(Single);
			var __CinematicEntranceId__ = default(global::Quantum.RuntimeDirectorId);
			var __SkipCinematicPlayersEntityViews__ = default(List<System.Guid>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__State__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.SacramentQuestDirectorState>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__RushWindowDuration__ = MessagePack.MessagePackBinary.ReadSingle(bytes, offset, out readSize);
						break;
					case 2:
						__CinematicEntranceEndDelay__ = MessagePack.MessagePackBinary.ReadSingle(bytes, offset, out readSize);
						break;
					case 3:
						__CinematicEntranceId__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.RuntimeDirectorId>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 4:
						__SkipCinematicPlayersEntityViews__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<System.Guid>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentQuestDirector();
			____result.State = __State__;
			____result.RushWindowDuration = __RushWindowDuration__;
			____result.CinematicEntranceEndDelay = __CinematicEntranceEndDelay__;
			____result.CinematicEntranceId = __CinematicEntranceId__;
			____result.SkipCinematicPlayersEntityViews = __SkipCinematicPlayersEntityViews__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentQuestDirectorStrategyDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentQuestDirectorStrategyData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentQuestDirectorStrategyDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "EncounterCinematicSetups", 0 }, { "CinematicArgueSetups", 1 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("EncounterCinematicSetups"), global::System.Text.Encoding.UTF8.GetBytes("CinematicArgueSetups") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentQuestDirectorStrategyData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 2);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentEntranceCinematicSetupData>>(formatterResolver).Serialize(ref bytes, offset, value.EncounterCinematicSetups, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentSoldiersArguingCinematicSetupData>>(formatterResolver).Serialize(ref bytes, offset, value.CinematicArgueSetups, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentQuestDirectorStrategyData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __EncounterCinematicSetups__ = default(List<global::Quantum.SacramentEntranceCinematicSetupData>);
			var __CinematicArgueSetups__ = default(List<global::Quantum.SacramentSoldiersArguingCinematicSetupData>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__EncounterCinematicSetups__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentEntranceCinematicSetupData>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__CinematicArgueSetups__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentSoldiersArguingCinematicSetupData>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentQuestDirectorStrategyData();
			____result.EncounterCinematicSetups = __EncounterCinematicSetups__;
			____result.CinematicArgueSetups = __CinematicArgueSetups__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentSoldierDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentSoldierData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentSoldierDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "PartnerIsAlwaysAttackable", 0 }, { "PlayerIsAlwaysAttackable", 1 }, { "GuardIsAlwaysAttackable", 2 }, { "AimTarget", 3 }, { "NavMeshAgent", 4 }, { "OverrideInitialDashCooldownDuration", 5 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("PartnerIsAlwaysAttackable"), global::System.Text.Encoding.UTF8.GetBytes("PlayerIsAlwaysAttackable"), global::System.Text.Encoding.UTF8.GetBytes("GuardIsAlwaysAttackable"), global::System.Text.Encoding.UTF8.GetBytes("AimTarget"), global::System.Text.Encoding.UTF8.GetBytes("NavMeshAgent"), global::System.Text.Encoding.UTF8.GetBytes("OverrideInitialDashCooldownDuration") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentSoldierData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 6);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Serialize(ref bytes, offset, value.PartnerIsAlwaysAttackable, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Serialize(ref bytes, offset, value.PlayerIsAlwaysAttackable, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[2]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Serialize(ref bytes, offset, value.GuardIsAlwaysAttackable, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[3]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.AimTarget, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[4]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<UnityEngine.AI.NavMeshAgent>(formatterResolver).Serialize(ref bytes, offset, value.NavMeshAgent, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[5]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Serialize(ref bytes, offset, value.OverrideInitialDashCooldownDuration, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentSoldierData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __PartnerIsAlwaysAttackable__ = default(global::Quantum.QBoolean);
			var __PlayerIsAlwaysAttackable__ = default(global::Quantum.QBoolean);
			var __GuardIsAlwaysAttackable__ = default(global::Quantum.QBoolean);
			var __AimTarget__ = default(global::System.Guid);
			var __NavMeshAgent__ = default(global::UnityEngine.AI.NavMeshAgent);
			var __OverrideInitialDashCooldownDuration__ = default(global::Quantum.QBoolean);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__PartnerIsAlwaysAttackable__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__PlayerIsAlwaysAttackable__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 2:
						__GuardIsAlwaysAttackable__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 3:
						__AimTarget__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 4:
						__NavMeshAgent__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::UnityEngine.AI.NavMeshAgent>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 5:
						__OverrideInitialDashCooldownDuration__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::Quantum.QBoolean>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentSoldierData();
			____result.PartnerIsAlwaysAttackable = __PartnerIsAlwaysAttackable__;
			____result.PlayerIsAlwaysAttackable = __PlayerIsAlwaysAttackable__;
			____result.GuardIsAlwaysAttackable = __GuardIsAlwaysAttackable__;
			____result.AimTarget = __AimTarget__;
			____result.NavMeshAgent = __NavMeshAgent__;
			____result.OverrideInitialDashCooldownDuration = __OverrideInitialDashCooldownDuration__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentSoldiersArguingCinematicSetupDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentSoldiersArguingCinematicSetupData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentSoldiersArguingCinematicSetupDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "AngryCameraGenerator", 0 }, { "VeryAngryCameraGenerator", 1 }, { "ArguingSoldierInstances", 2 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("AngryCameraGenerator"), global::System.Text.Encoding.UTF8.GetBytes("VeryAngryCameraGenerator"), global::System.Text.Encoding.UTF8.GetBytes("ArguingSoldierInstances") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentSoldiersArguingCinematicSetupData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 3);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.AngryCameraGenerator, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[1]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.VeryAngryCameraGenerator, formatterResolver);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[2]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentSoldiersArguingStaticInstanceData>>(formatterResolver).Serialize(ref bytes, offset, value.ArguingSoldierInstances, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentSoldiersArguingCinematicSetupData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __AngryCameraGenerator__ = default(System.Guid);
			var __VeryAngryCameraGenerator__ = default(System.Guid);
			var __ArguingSoldierInstances__ = default(List<global::Quantum.SacramentSoldiersArguingStaticInstanceData>);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__AngryCameraGenerator__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 1:
						__VeryAngryCameraGenerator__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					case 2:
						__ArguingSoldierInstances__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<List<global::Quantum.SacramentSoldiersArguingStaticInstanceData>>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentSoldiersArguingCinematicSetupData();
			____result.AngryCameraGenerator = __AngryCameraGenerator__;
			____result.VeryAngryCameraGenerator = __VeryAngryCameraGenerator__;
			____result.ArguingSoldierInstances = __ArguingSoldierInstances__;
			return ____result;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class SacramentSoldiersArguingStaticInstanceDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.SacramentSoldiersArguingStaticInstanceData>, global::MessagePack.Formatters.IMessagePackFormatter
	{
		private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		private readonly byte[][] ____stringByteKeys;

		public SacramentSoldiersArguingStaticInstanceDataFormatter()
		{
			____keyMapping = new global::MessagePack.Internal.AutomataDictionary { { "ArguingSoldierStaticInstanceId", 0 } };
			____stringByteKeys = new byte[][] { global::System.Text.Encoding.UTF8.GetBytes("ArguingSoldierStaticInstanceId") };
		}

		public int Serialize(ref byte[] bytes, int offset, global::Quantum.SacramentSoldiersArguingStaticInstanceData value, global::MessagePack.IFormatterResolver formatterResolver)
		{
            var offsetIndex = offset;
			if (value == null)
			{
				return MessagePack.MessagePackBinary.WriteNil(ref bytes, offset);
			}

			offset += MessagePack.MessagePackBinary.WriteFixedMapHeaderUnsafe(ref bytes, offset, 1);
			offset += MessagePack.MessagePackBinary.WriteStringBytes(ref bytes, offset, ____stringByteKeys[0]);
			offset += MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref bytes, offset, value.ArguingSoldierStaticInstanceId, formatterResolver);

			return offset - offsetIndex;
		}

		public global::Quantum.SacramentSoldiersArguingStaticInstanceData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
		{
			if (MessagePack.MessagePackBinary.IsNil(bytes, offset))
			{
				readSize = 1;
				return null;
			}

			var startOffset = offset;
			var __ArguingSoldierStaticInstanceId__ = default(System.Guid);

			var length = MessagePack.MessagePackBinary.ReadMapHeader(bytes, offset, out readSize);
			offset += readSize;

			for (int i = 0; i < length; i++)
			{
				var stringKey = MessagePack.MessagePackBinary.ReadStringSegment(bytes, offset, out readSize);
				offset += readSize;
				int key;
				if (!____keyMapping.TryGetValueSafe(stringKey, out key))
				{
					offset += MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
					continue;
				}

				switch (key)
				{
					case 0:
						__ArguingSoldierStaticInstanceId__ = MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<global::System.Guid>(formatterResolver).Deserialize(bytes, offset, formatterResolver, out readSize);
						break;
					default:
						readSize = MessagePack.MessagePackBinary.ReadNextBlock(bytes, offset);
						break;
				}

				offset += readSize;
			}

			readSize = offset - startOffset;

			var ____result = new global::Quantum.SacramentSoldiersArguingStaticInstanceData();
			____result.ArguingSoldierStaticInstanceId = __ArguingSoldierStaticInstanceId__;
			return ____result;
		}
	}
}
