/*
 * Reads and writes a 16-bit unsigned integer through ProtoReader and ProtoWriter. Read ignores the
 * incoming value and returns a freshly read one, which matches RequiresOldValue false and
 * ReturnsValue true.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
	class UInt16Serializer : IProtoSerializer
	{
		public UInt16Serializer(TypeModel model)
		{             
		}

		static readonly System.Type expectedType = typeof(UInt16);

		bool IProtoSerializer.RequiresOldValue { get { return false; } }
		bool IProtoSerializer.ReturnsValue { get { return true; } }
		public virtual Type ExpectedType{get { return expectedType; }}
		public virtual object Read(object value, ProtoReader source){ return source.ReadUInt16();}
		/// <summary>
		/// The cast unboxes, so value must be a boxed UInt16; any other boxed type, even a wider
		/// integer, throws InvalidCastException.
		/// </summary>
		public virtual void Write(object value, ProtoWriter dest) { ProtoWriter.WriteUInt16((UInt16)value, dest); }
	}
}
