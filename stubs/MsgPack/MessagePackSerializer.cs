// Stand-in for the msgpack-cli library (MsgPack.Serialization): a file names the serializer in a using alias and calls nothing on it.
namespace MsgPack.Serialization
{
    public static class MessagePackSerializer { }
}
