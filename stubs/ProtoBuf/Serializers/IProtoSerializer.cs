// Stand-in for protobuf-net's internal IProtoSerializer (internal in the protobuf-net 2.4.4
// package), with the members that src/ProtoBuf/Serializers implement.
using System;

namespace ProtoBuf.Serializers
{
    public interface IProtoSerializer
    {
        Type ExpectedType { get; }

        bool RequiresOldValue { get; }

        bool ReturnsValue { get; }

        void Write(object value, ProtoWriter dest);

        object Read(object value, ProtoReader source);
    }
}
