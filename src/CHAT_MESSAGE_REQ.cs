/*
 * Protobuf message whose only field, number 1, carries chat text.
 */
using ProtoBuf;

[ProtoContract]
public struct CHAT_MESSAGE_REQ
{
  [ProtoMember(1)]
  public string ChatMsg { get; set; }
}
