/*
 * Reads and writes a 32-bit unsigned integer through ProtoReader and ProtoWriter. Read ignores the
 * incoming value and returns the newly read one, so no old value is required.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
	sealed class UInt32Serializer : IProtoSerializer
	{
		public UInt32Serializer(TypeModel model)
		{
		}

		static readonly System.Type expectedType = typeof(UInt32);

		bool IProtoSerializer.RequiresOldValue { get { return false; } }
		bool IProtoSerializer.ReturnsValue { get { return true; } }
		public System.Type ExpectedType { get { return expectedType; } }
		public object Read(object value, ProtoReader source) { return source.ReadUInt32(); }
		/// <summary>
		/// Unboxing requires value to be exactly a boxed UInt32; an Int32 or UInt16 box throws
		/// InvalidCastException.
		/// </summary>
		public void Write(object value, ProtoWriter dest) { ProtoWriter.WriteUInt32((UInt32)value, dest); }

	}
}
