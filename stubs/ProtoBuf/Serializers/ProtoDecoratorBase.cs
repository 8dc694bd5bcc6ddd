// Stand-in for protobuf-net's internal ProtoDecoratorBase: a serializer that wraps another
// (its Tail), with the members that src/ProtoBuf/Serializers/UriDecorator.cs overrides.
using System;

namespace ProtoBuf.Serializers
{
    public abstract class ProtoDecoratorBase : IProtoSerializer
    {
        protected readonly IProtoSerializer Tail;

        protected ProtoDecoratorBase(IProtoSerializer tail)
        {
            Tail = tail;
        }

        public abstract Type ExpectedType { get; }

        public abstract bool RequiresOldValue { get; }

        public abstract bool ReturnsValue { get; }

        public abstract void Write(object value, ProtoWriter dest);

        public abstract object Read(object value, ProtoReader source);
    }
}
