// Stand-in for the anti-cheat plugin's obscured value types (CodeStage.AntiCheat.ObscuredTypes).
// Each type keeps its value as is (no hiding scheme) and converts to and from the plain type, so
// arithmetic and comparisons work through the plain type as the callers use them.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>, IFormattable
	{
		private int m_Value;

		private ObscuredInt(int value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt value)
		{
			return value.m_Value;
		}

		public static ObscuredInt operator ++(ObscuredInt value)
		{
			value.m_Value++;
			return value;
		}

		public static ObscuredInt operator --(ObscuredInt value)
		{
			value.m_Value--;
			return value;
		}

		public bool Equals(ObscuredInt other)
		{
			return m_Value.Equals(other.m_Value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredInt && Equals((ObscuredInt)obj);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public string ToString(string format)
		{
			return m_Value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return m_Value.ToString(format, provider);
		}
	}

	[Serializable]
	public struct ObscuredUInt : IEquatable<ObscuredUInt>, IFormattable
	{
		private uint m_Value;

		private ObscuredUInt(uint value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredUInt(uint value)
		{
			return new ObscuredUInt(value);
		}

		public static implicit operator uint(ObscuredUInt value)
		{
			return value.m_Value;
		}

		public static explicit operator int(ObscuredUInt value)
		{
			return (int)value.m_Value;
		}

		// A cast to float takes the unsigned value; without it (float) would find both int and uint.
		public static explicit operator float(ObscuredUInt value)
		{
			return value.m_Value;
		}

		/// <summary>
		/// Common.eItemStat is this game's enum, so the plugin's ObscuredUInt has no such
		/// conversion; there, callers go through uint.
		/// </summary>
		public static explicit operator Common.eItemStat(ObscuredUInt value)
		{
			return (Common.eItemStat)value.m_Value;
		}

		public static ObscuredUInt operator ++(ObscuredUInt value)
		{
			value.m_Value++;
			return value;
		}

		public static ObscuredUInt operator --(ObscuredUInt value)
		{
			value.m_Value--;
			return value;
		}

		public bool Equals(ObscuredUInt other)
		{
			return m_Value.Equals(other.m_Value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredUInt && Equals((ObscuredUInt)obj);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public string ToString(string format)
		{
			return m_Value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return m_Value.ToString(format, provider);
		}
	}

	[Serializable]
	public struct ObscuredLong : IEquatable<ObscuredLong>, IFormattable
	{
		private long m_Value;

		private ObscuredLong(long value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredLong(long value)
		{
			return new ObscuredLong(value);
		}

		public static implicit operator long(ObscuredLong value)
		{
			return value.m_Value;
		}

		public static ObscuredLong operator ++(ObscuredLong value)
		{
			value.m_Value++;
			return value;
		}

		public static ObscuredLong operator --(ObscuredLong value)
		{
			value.m_Value--;
			return value;
		}

		public bool Equals(ObscuredLong other)
		{
			return m_Value.Equals(other.m_Value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredLong && Equals((ObscuredLong)obj);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public string ToString(string format)
		{
			return m_Value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return m_Value.ToString(format, provider);
		}
	}

	[Serializable]
	public struct ObscuredFloat : IEquatable<ObscuredFloat>, IFormattable
	{
		private float m_Value;

		private ObscuredFloat(float value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat(value);
		}

		public static implicit operator float(ObscuredFloat value)
		{
			return value.m_Value;
		}

		public static ObscuredFloat operator ++(ObscuredFloat value)
		{
			value.m_Value++;
			return value;
		}

		public static ObscuredFloat operator --(ObscuredFloat value)
		{
			value.m_Value--;
			return value;
		}

		public bool Equals(ObscuredFloat other)
		{
			return m_Value.Equals(other.m_Value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredFloat && Equals((ObscuredFloat)obj);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public string ToString(string format)
		{
			return m_Value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return m_Value.ToString(format, provider);
		}
	}

	[Serializable]
	public struct ObscuredByte : IEquatable<ObscuredByte>, IFormattable
	{
		private byte m_Value;

		private ObscuredByte(byte value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredByte(byte value)
		{
			return new ObscuredByte(value);
		}

		public static implicit operator byte(ObscuredByte value)
		{
			return value.m_Value;
		}

		public static ObscuredByte operator ++(ObscuredByte value)
		{
			value.m_Value++;
			return value;
		}

		public static ObscuredByte operator --(ObscuredByte value)
		{
			value.m_Value--;
			return value;
		}

		public bool Equals(ObscuredByte other)
		{
			return m_Value.Equals(other.m_Value);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredByte && Equals((ObscuredByte)obj);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public string ToString(string format)
		{
			return m_Value.ToString(format);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return m_Value.ToString(format, provider);
		}
	}

	[Serializable]
	public sealed class ObscuredString : IEquatable<ObscuredString>
	{
		private readonly string m_Value;

		private ObscuredString(string value)
		{
			m_Value = value;
		}

		public static implicit operator ObscuredString(string value)
		{
			return (object)value == null ? null : new ObscuredString(value);
		}

		public static implicit operator string(ObscuredString value)
		{
			return (object)value == null ? null : value.m_Value;
		}

		public static bool operator ==(ObscuredString a, ObscuredString b)
		{
			return (string)a == (string)b;
		}

		public static bool operator !=(ObscuredString a, ObscuredString b)
		{
			return (string)a != (string)b;
		}

		public bool Equals(ObscuredString other)
		{
			return (object)other != null && m_Value == other.m_Value;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ObscuredString);
		}

		public override int GetHashCode()
		{
			return m_Value.GetHashCode();
		}

		public override string ToString()
		{
			return m_Value;
		}
	}
}
