/*
 * Builds and parses binary messages. NetBase reads and writes length-prefixed fields: a two-byte
 * count comes first, then that many bytes. CNewMessage keeps one growing buffer. Its + operators
 * append values at fixed widths, and its - operators read them back from a cursor that starts at
 * byte 8. Each append rewrites the first two bytes with the number of bytes past offset 8, and
 * SetData uses that same count to take in a received packet. Reads must follow the order of the
 * writes, because the type alone decides how far the shared cursor moves.
 */
using System;
using System.Text;
using ServerNet.Protocol.Tcp;

namespace ServerNet.Message
{
  /// <summary>
  /// Each reader takes the prefix at the given offset and calls CheckRange before it touches the
  /// field's bytes.
  /// </summary>
  public class NetBase
  {
    public NetBase() { }

    /// <summary>
    /// Throws when the field would end past the array or past 65535, the largest offset a ushort
    /// can hold. For example, start 4 and size 10 on a 12-byte array give end 14, so it throws.
    /// </summary>
    private static void CheckRange(byte[] byte_, int start, int size)
    {
      int end = start + size;
      if (end > byte_.Length || end > ushort.MaxValue)
        throw new ArgumentOutOfRangeException("byte_");
    }

    /// <summary>
    /// Returns BitConverter.ToString text, so bytes 0x41,0x42 come back as "41-42", not as decoded
    /// characters; offset moves past the prefix and the data.
    /// </summary>
    public string Parser(byte[] byte_, ref ushort offset)
    {
      ushort size = System.BitConverter.ToUInt16(byte_, offset);
      CheckRange(byte_, offset + 2, size);
      offset += 2;
      string char_ = System.BitConverter.ToString(byte_, offset, size);
      offset += size;
      return char_;
    }

    /// <summary>
    /// Unlike CpyByteArray, this moves the caller's offset: with offset 0 and prefix 3 it returns 3
    /// bytes and leaves offset at 5.
    /// </summary>
    public static byte[] cpybytearray(byte[] byte_, ref ushort offset)
    {
      ushort size = System.BitConverter.ToUInt16(byte_, offset);
      CheckRange(byte_, offset + 2, size);
      offset += 2;
      byte[] char_ = new byte[size];
      Array.Copy(byte_, offset, char_, 0, size);
      offset += size;
      return char_;
    }

    /// <summary>
    /// The prefix counts bytes, so the result has size/2 chars. The loop skips an odd trailing
    /// byte, but offset still moves by the full size; for example, size 5 gives 2 chars and offset
    /// grows by 7.
    /// </summary>
    public static char[] ParserFromUnicode(byte[] byte_, ref ushort offset)
    {
      ushort size = System.BitConverter.ToUInt16(byte_, offset);
      CheckRange(byte_, offset + 2, size);
      offset += 2;
      char[] char_ = new char[size/2];
      int index = 0;
      for(int i = offset; i + 1 < offset + size; i+=2)
      {
        char_[index] = System.BitConverter.ToChar(byte_, i);
        index++;
      }
      offset += size;
      return char_;
    }
    
    /// <summary>
    /// The offset is passed by value, so the caller's index stays put; CNewMessage's readers add
    /// length + 2 to their cursor themselves.
    /// </summary>
    public static byte[] CpyByteArray(byte[] byte_, ushort offset)
    {
      ushort size = System.BitConverter.ToUInt16(byte_, offset);
      CheckRange(byte_, offset + 2, size);
      offset += 2;
      byte[] char_ = new byte[size];
      Array.Copy(byte_, offset, char_, 0, size);
      return char_;
    }
    
    public static byte[] SumByteArray(byte[] arr1, byte[] arr2)  //합치기
    {   
      byte[] sum = new byte[arr1.Length + arr2.Length];
      Array.Copy(arr1,sum,arr1.Length);
      Array.Copy(arr2,0,sum,arr1.Length,arr2.Length);   
      return sum;
    }
    
    /// <summary>
    /// The prefix is the length, low byte first; for example, 300 bytes give 0x2C, 0x01 followed by
    /// the data.
    /// </summary>
    public static byte[] ByteConvert(byte[] byData)
    {
      byte[] byTemp = new byte[byData.Length];
      byte[] size = new byte[2];
      size[0] = (byte)byData.Length;
      size[1] = (byte)(byData.Length >> 8);
      for (int i=0; i < byData.Length; i++)
      {
        byTemp[i] = byData[i];
      }
      return SumByteArray(size, byTemp);
    }

    /// <summary>
    /// Each char is cast to byte, keeping only its low 8 bits, so the char count in the prefix
    /// equals the bytes written; "AB" gives 02 00 41 42.
    /// </summary>
    public static byte[] ByteConvert(string byData) //문자열->바이트배열
    {
      byte[] byTemp = new byte[byData.Length];
      byte[] size = new byte[2];
      size[0] = (byte)byData.Length;
      size[1] = (byte)(byData.Length >> 8);
      for (int i=0; i < byData.Length; i++)
      {
        byTemp[i] = (byte)byData[i];
      }
      return SumByteArray(size, byTemp);
    }

    /// <summary>
    /// The prefix counts bytes, two a char, as ParserFromUnicode reads it, so 3 chars give 8 bytes
    /// with prefix 6.
    /// </summary>
    public static byte[] ByteConvert(char[] char_)
    {
      byte[] data = new byte[char_.Length * 2 + 2];
      byte[] size = System.BitConverter.GetBytes((ushort)(char_.Length * 2));
      data[0] = size[0];
      data[1] = size[1];
      int index = 2;
      for(int i = 0; i < char_.Length; i++)
      {
        byte[] buf = System.BitConverter.GetBytes(char_[i]);
        data[index++] = buf[0];
        data[index++] = buf[1];
      }
      return data;
    }
  }


  public class CNewMessage : IDisposable
  {
    /// <summary>
    /// Whole message; it starts as a 6-byte header, and bytes 0 and 1 are rewritten on every
    /// append.
    /// </summary>
    public byte[] m_buffer = new byte[6];
    public byte[] m_Data = new byte[516];
    public byte[] m_Head = new byte[516];
    
    /// <summary>
    /// Bytes of m_buffer counted as written; reallocation and the length field both depend on it.
    /// </summary>
    public ushort m_offset = 6;
    /// <summary>
    /// Read cursor; 8 skips the 6-byte header and the first 2-byte field.
    /// </summary>
    public ushort m_suboffset = 8;

    public CNewMessage()
    {
      m_buffer = new byte[6];
      m_Data = new byte[516];
      m_Head = new byte[516];
    }

    /// <summary>
    /// Arrays are copied element by element, but the offsets are not taken from the source: the
    /// copy always starts at 6 and 8.
    /// </summary>
    public CNewMessage( CNewMessage message_ )
    {
      m_buffer = new byte[message_.m_buffer.Length];
      Array.Copy(message_.m_buffer, m_buffer, message_.m_buffer.Length);
      m_Data = new byte[message_.m_Data.Length];
      Array.Copy(message_.m_Data, m_Data, message_.m_Data.Length);
      m_Head = new byte[message_.m_Head.Length];
      Array.Copy(message_.m_Head, m_Head, message_.m_Head.Length);

      m_offset = 6;
      m_suboffset = 8;
    }
    
    public void Dispose()
    {
    }
  
    ~CNewMessage()
    {
    }

    /// <summary>
    /// Rewinds only the read cursor, so the same content can be read again; m_offset and the buffer
    /// stay as they are.
    /// </summary>
    public void reset(  )
    {
      m_suboffset = 8;
    }

    /// <summary>
    /// Same parsing as NetBase.ParserFromUnicode, with the bound check written inline.
    /// </summary>
    public static char[] ParserFromUnicode(byte[] byte_, ref ushort offset)
    {
      ushort size = System.BitConverter.ToUInt16(byte_, offset);
      int end = offset + 2 + size;
      if (end > byte_.Length || end > ushort.MaxValue)
        throw new ArgumentOutOfRangeException("byte_");
      offset += 2;
      char[] char_ = new char[size/2];
      int index = 0;
      for(int i = offset; i + 1 < offset + size; i+=2)
      {
        char_[index] = System.BitConverter.ToChar(byte_, i);
        index++;
      }
      offset += size;
      return char_;
    }

    /// <summary>
    /// The prefix at Data[0] counts bytes after offset 8, so size + 8 bytes are taken. For example,
    /// prefix 4 copies 12 bytes, sets m_offset to 12 and the cursor to 8. Extra bytes in Data are
    /// ignored, and a shorter array throws.
    /// </summary>
    public void SetData( byte[] Data )
    {
      m_offset = 6;
      m_suboffset = 8;

      ushort size = System.BitConverter.ToUInt16(Data, 0);
      int total = m_offset + size + 2;
      if (total > Data.Length || total > ushort.MaxValue)
        throw new ArgumentOutOfRangeException("Data");
      m_offset = (ushort)total;
      m_buffer = new byte[m_offset];
      Array.Copy(Data, 0, m_buffer, 0, m_offset);
    }

    /// <summary>
    /// True once the cursor has reached the written length, meaning nothing is left to read.
    /// </summary>
    public bool GetEnd()
    {
      if(m_suboffset >= m_offset)
        return true;
      return false;
    }

    /// <summary>
    /// Grows the buffer by reallocating and copying, appends the first size bytes of InData, then
    /// stores m_offset - 8 in bytes 0 and 1. Trace: a new message has m_offset 6; adding a PACKET
    /// makes it 8 with length 0, and adding an int then makes it 12 with length 4.
    /// </summary>
    public void SetAddData( ushort size, byte[] InData )
    {
      byte[] tmp = new byte[m_offset];
      if( m_buffer != null )
      {
        System.Array.Copy(m_buffer, tmp, m_offset);
      }
      m_buffer = new byte[ m_offset + size ];
      System.Array.Copy(tmp, m_buffer, m_offset);
      System.Array.Copy(InData, 0, m_buffer, m_offset, size);
      m_offset += size;
      byte[] bytes = BitConverter.GetBytes(m_offset - 8);
      m_buffer[0] = bytes[0];
      m_buffer[1] = bytes[1];
    }

    
    /// <summary>
    /// Every + operator changes the given instance and returns it, so chaining works, and msg + x
    /// alters msg even when the result is not assigned.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, PACKET Add)
    {
      Message.SetAddData(2, System.BitConverter.GetBytes((ushort)Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, ERR_CODE Add)
    {
      Message.SetAddData(2, System.BitConverter.GetBytes((ushort)Add));
      return Message;
    }
    
    /// <summary>
    /// GetBytes on a short yields two bytes, but size 1 keeps only the first one, which on a
    /// little-endian machine is the value's own byte.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, byte Add)
    {
      Message.SetAddData(1, System.BitConverter.GetBytes((short)Add));
      return Message;
    }
    
    public static CNewMessage operator +(CNewMessage Message, sbyte Add)
    {
      Message.SetAddData(1, System.BitConverter.GetBytes((short)Add));
      return Message;
    }

    /// <summary>
    /// Appends the 2-byte count and then the bytes, Add.Length + 2 in all.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, byte[] Add)
    {
      Message.SetAddData((ushort)(Add.Length + 2), NetBase.ByteConvert(Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, ushort Add)
    {
      Message.SetAddData(2, System.BitConverter.GetBytes(Add));
      return Message;
    }
    
    public static CNewMessage operator +(CNewMessage Message, short Add)
    {
      Message.SetAddData(2, System.BitConverter.GetBytes(Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, uint Add)
    {
      Message.SetAddData(4, System.BitConverter.GetBytes(Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, int Add)
    {
      Message.SetAddData(4, System.BitConverter.GetBytes(Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, ulong Add)
    {
      Message.SetAddData(8, System.BitConverter.GetBytes(Add));
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, long Add)
    {
      Message.SetAddData(8, System.BitConverter.GetBytes(Add));
      return Message;
    }

    /// <summary>
    /// Appends two bytes per char after a prefix that counts those bytes.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, Char[] Add)
    {
      Message.SetAddData((ushort)(Add.Length*2 + 2), NetBase.ByteConvert(Add));
      return Message;
    }

    /// <summary>
    /// Encoding.Unicode is UTF-16 little-endian, and the bytes go through the byte[] operator; "AB"
    /// appends prefix 4 and then 4 bytes.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, String Add)
    {
      byte[] a = System.Text.Encoding.Unicode.GetBytes(Add);
      Message = Message + a;
      return Message;
    }

    public static CNewMessage operator +(CNewMessage Message, float Add)
    {
      Message.SetAddData(4, System.BitConverter.GetBytes(Add));
      return Message;
    }
    
    /// <summary>
    /// Only Ticks is stored, so the DateTime's Kind is not carried over.
    /// </summary>
    public static CNewMessage operator +(CNewMessage Message, DateTime Add)
    {
      Message.SetAddData(8, System.BitConverter.GetBytes(Add.Ticks));
      return Message;
    }
    
    
    /// <summary>
    /// In every - operator the right operand only selects the type and its value is ignored; each
    /// one reads at the cursor and advances it by the type's width.
    /// </summary>
    public static PACKET operator -(CNewMessage Message, PACKET Sub )
    {
      ushort ret_val = BitConverter.ToUInt16(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 2;
      return (PACKET)ret_val;
    }
    
    /// <summary>
    /// Reads exactly one byte, matching the single byte the byte + operator appends.
    /// </summary>
    public static byte operator -(CNewMessage Message, byte Sub )
    {
      byte ret_val = Message.m_buffer[Message.m_suboffset];
      Message.m_suboffset += 1;
      return ret_val;
    }
    
    public static sbyte operator -(CNewMessage Message, sbyte Sub )
    {
      sbyte ret_val = (sbyte)Message.m_buffer[Message.m_suboffset];
      Message.m_suboffset += 1;
      return ret_val;
    }

    /// <summary>
    /// CpyByteArray leaves the cursor alone, so it is advanced here by the data length plus the
    /// 2-byte prefix.
    /// </summary>
    public static byte[] operator -(CNewMessage Message, byte[] Sub )
    {
      byte[] ret_val = NetBase.CpyByteArray(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += (ushort)ret_val.Length;
      Message.m_suboffset += 2;
      return ret_val;
    }

    public static ushort operator -(CNewMessage Message, ushort Sub)
    {
      ushort ret_val = System.BitConverter.ToUInt16(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 2;
      return ret_val;
    }
    
    public static short operator -(CNewMessage Message, short Sub)
    {
      short ret_val = System.BitConverter.ToInt16(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 2;
      return ret_val;
    }

    public static uint operator -(CNewMessage Message, uint Sub)
    {
      uint ret_val = System.BitConverter.ToUInt32(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 4;
      return ret_val;
    }
    
    public static int operator -(CNewMessage Message, int Sub)
    {
      int ret_val = System.BitConverter.ToInt32(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 4;
      return ret_val;
    }

    public static ulong operator -(CNewMessage Message, ulong Sub)
    {
      ulong ret_val = System.BitConverter.ToUInt64(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 8;
      return ret_val;
    }
    
    public static long operator -(CNewMessage Message, long Sub)
    {
      long ret_val = System.BitConverter.ToInt64(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 8;
      return ret_val;
    }
    
    /// <summary>
    /// Mirrors the string + operator by decoding the prefixed bytes as UTF-16 and moving the cursor
    /// past prefix and data.
    /// </summary>
    public static String operator -(CNewMessage Message, String Sub)
    {
      byte[] a = NetBase.CpyByteArray(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += (ushort)a.Length;
      Message.m_suboffset += 2;
      return System.Text.Encoding.Unicode.GetString(a, 0, a.Length);
    }

    public static float operator -(CNewMessage Message, float Sub)
    {
      float ret_val = System.BitConverter.ToSingle(Message.m_buffer, Message.m_suboffset);
      Message.m_suboffset += 4;
      return ret_val;
    }

    /// <summary>
    /// new DateTime(long) gives Kind Unspecified, whatever Kind the written value had.
    /// </summary>
    public static DateTime operator -(CNewMessage Message, DateTime Sub)
    {
      DateTime ret_val = new DateTime(System.BitConverter.ToInt64(Message.m_buffer, Message.m_suboffset));
      Message.m_suboffset += 8;
      return ret_val;
    }
  }
}
