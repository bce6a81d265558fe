using System.IO;
using ProtoBuf;

namespace ServerNet.Protocol
{
	/// <summary>
	/// Turns packet bodies into contracts and back with protobuf-net; the 8-byte frame header is not
	/// part of what it reads or writes.
	/// </summary>
	public static class ProtoLoader
	{
		public static T DeserializeProtoObject<T>(byte[] body_)
		{
			using (MemoryStream stream = new MemoryStream(body_ ?? new byte[0]))
			{
				return Serializer.Deserialize<T>(stream);
			}
		}

		public static byte[] SerializeProtoObject<T>(T obj_)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				Serializer.Serialize(stream, obj_);
				return stream.ToArray();
			}
		}
	}
}
