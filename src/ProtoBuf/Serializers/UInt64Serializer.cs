/*
 * Reads and writes a 64-bit unsigned integer through ProtoReader and ProtoWriter. Read ignores the
 * incoming value and returns the one it reads, so no old value is needed.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
	sealed class UInt64Serializer : IProtoSerializer
	{
		public UInt64Serializer(TypeModel model)
		{             
		}

		static readonly System.Type expectedType = typeof(UInt64);

		bool IProtoSerializer.RequiresOldValue { get { return false; } }
		bool IProtoSerializer.ReturnsValue { get { return true; } }
		public System.Type ExpectedType { get { return expectedType; } }
		public object Read(object value, ProtoReader source) { return source.ReadUInt64(); }
		/// <summary>
		/// Unboxing requires value to be exactly a boxed UInt64; a boxed Int64 or smaller integer
		/// throws InvalidCastException.
		/// </summary>
		public void Write(object value, ProtoWriter dest) { ProtoWriter.WriteUInt64((UInt64)value, dest); }
	}
}
