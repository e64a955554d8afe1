// Stand-in for the Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes): each value is kept
// XOR-ed with a random key in the public fields that the project's MessagePack formatters read and write.
// __fakeValue / __fakeValueActive are the toolkit's honeypot fields; no cheating detector runs here, so they stay unset.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	static class ObscuredKey
	{
		static readonly Random random = new Random();

		public static long Next()
		{
			lock (random) {
				var bytes = new byte[8];
				random.NextBytes(bytes);
				return BitConverter.ToInt64(bytes, 0) | 1;
			}
		}
	}

	[Serializable]
	public struct ObscuredInt : IEquatable<ObscuredInt>
	{
		public int __currentCryptoKey;
		public int __hiddenValue;
		public bool __inited;
		public int __fakeValue;
		public bool __fakeValueActive;

		public static ObscuredInt Create(int value)
		{
			var key = (int)ObscuredKey.Next();
			return new ObscuredInt { __currentCryptoKey = key, __hiddenValue = value ^ key, __inited = true };
		}

		public int GetDecrypted() { return __inited ? __hiddenValue ^ __currentCryptoKey : 0; }

		public static implicit operator ObscuredInt(int value) { return Create(value); }
		public static implicit operator int(ObscuredInt value) { return value.GetDecrypted(); }
		public static ObscuredInt operator ++(ObscuredInt value) { return Create(value.GetDecrypted() + 1); }
		public static ObscuredInt operator --(ObscuredInt value) { return Create(value.GetDecrypted() - 1); }

		public bool Equals(ObscuredInt other) { return GetDecrypted() == other.GetDecrypted(); }
		public override bool Equals(object obj) { return obj is ObscuredInt && Equals((ObscuredInt)obj); }
		public override int GetHashCode() { return GetDecrypted().GetHashCode(); }
		public override string ToString() { return GetDecrypted().ToString(); }
	}

	[Serializable]
	public struct ObscuredLong : IEquatable<ObscuredLong>
	{
		public long __currentCryptoKey;
		public long __hiddenValue;
		public bool __inited;
		public long __fakeValue;
		public bool __fakeValueActive;

		public static ObscuredLong Create(long value)
		{
			var key = ObscuredKey.Next();
			return new ObscuredLong { __currentCryptoKey = key, __hiddenValue = value ^ key, __inited = true };
		}

		public long GetDecrypted() { return __inited ? __hiddenValue ^ __currentCryptoKey : 0; }

		public static implicit operator ObscuredLong(long value) { return Create(value); }
		public static implicit operator long(ObscuredLong value) { return value.GetDecrypted(); }
		public static ObscuredLong operator ++(ObscuredLong value) { return Create(value.GetDecrypted() + 1); }
		public static ObscuredLong operator --(ObscuredLong value) { return Create(value.GetDecrypted() - 1); }

		public bool Equals(ObscuredLong other) { return GetDecrypted() == other.GetDecrypted(); }
		public override bool Equals(object obj) { return obj is ObscuredLong && Equals((ObscuredLong)obj); }
		public override int GetHashCode() { return GetDecrypted().GetHashCode(); }
		public override string ToString() { return GetDecrypted().ToString(); }
	}

	[Serializable]
	public struct ObscuredShort : IEquatable<ObscuredShort>
	{
		public short __currentCryptoKey;
		public short __hiddenValue;
		public bool __inited;
		public short __fakeValue;
		public bool __fakeValueActive;

		public static ObscuredShort Create(short value)
		{
			var key = (short)ObscuredKey.Next();
			return new ObscuredShort { __currentCryptoKey = key, __hiddenValue = (short)(value ^ key), __inited = true };
		}

		public short GetDecrypted() { return __inited ? (short)(__hiddenValue ^ __currentCryptoKey) : (short)0; }

		public static implicit operator ObscuredShort(short value) { return Create(value); }
		public static implicit operator short(ObscuredShort value) { return value.GetDecrypted(); }
		public static ObscuredShort operator ++(ObscuredShort value) { return Create((short)(value.GetDecrypted() + 1)); }
		public static ObscuredShort operator --(ObscuredShort value) { return Create((short)(value.GetDecrypted() - 1)); }

		public bool Equals(ObscuredShort other) { return GetDecrypted() == other.GetDecrypted(); }
		public override bool Equals(object obj) { return obj is ObscuredShort && Equals((ObscuredShort)obj); }
		public override int GetHashCode() { return GetDecrypted().GetHashCode(); }
		public override string ToString() { return GetDecrypted().ToString(); }
	}

	[Serializable]
	public struct ObscuredSByte : IEquatable<ObscuredSByte>
	{
		public sbyte __currentCryptoKey;
		public sbyte __hiddenValue;
		public bool __inited;
		public sbyte __fakeValue;
		public bool __fakeValueActive;

		public static ObscuredSByte Create(sbyte value)
		{
			var key = (sbyte)ObscuredKey.Next();
			return new ObscuredSByte { __currentCryptoKey = key, __hiddenValue = (sbyte)(value ^ key), __inited = true };
		}

		public sbyte GetDecrypted() { return __inited ? (sbyte)(__hiddenValue ^ __currentCryptoKey) : (sbyte)0; }

		public static implicit operator ObscuredSByte(sbyte value) { return Create(value); }
		public static implicit operator sbyte(ObscuredSByte value) { return value.GetDecrypted(); }
		public static ObscuredSByte operator ++(ObscuredSByte value) { return Create((sbyte)(value.GetDecrypted() + 1)); }
		public static ObscuredSByte operator --(ObscuredSByte value) { return Create((sbyte)(value.GetDecrypted() - 1)); }

		public bool Equals(ObscuredSByte other) { return GetDecrypted() == other.GetDecrypted(); }
		public override bool Equals(object obj) { return obj is ObscuredSByte && Equals((ObscuredSByte)obj); }
		public override int GetHashCode() { return GetDecrypted().GetHashCode(); }
		public override string ToString() { return GetDecrypted().ToString(); }
	}

	[Serializable]
	public struct ObscuredBool : IEquatable<ObscuredBool>
	{
		public byte __currentCryptoKey;
		public int __hiddenValue;
		public bool __inited;
		public bool __fakeValue;
		public bool __fakeValueActive;

		public static ObscuredBool Create(bool value)
		{
			var key = (byte)ObscuredKey.Next();
			return new ObscuredBool { __currentCryptoKey = key, __hiddenValue = (value ? 1 : 0) ^ key, __inited = true };
		}

		public bool GetDecrypted() { return __inited && (__hiddenValue ^ __currentCryptoKey) != 0; }

		public static implicit operator ObscuredBool(bool value) { return Create(value); }
		public static implicit operator bool(ObscuredBool value) { return value.GetDecrypted(); }

		public bool Equals(ObscuredBool other) { return GetDecrypted() == other.GetDecrypted(); }
		public override bool Equals(object obj) { return obj is ObscuredBool && Equals((ObscuredBool)obj); }
		public override int GetHashCode() { return GetDecrypted().GetHashCode(); }
		public override string ToString() { return GetDecrypted().ToString(); }
	}
}
