// Replacement for ProudNet's message buffer (Nettention.Proud ByteArray, Message, Marshaler): little-endian read/write that round-trips exactly.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text;

namespace Nettention.Proud
{
	public class ByteArray
	{
		internal byte[] m_data;
		internal int m_count;

		public ByteArray() { m_data = new byte[64]; }
		public ByteArray(byte[] data) { m_data = (byte[])data.Clone(); m_count = data.Length; }

		public int Count { get { return m_count; } }

		public byte[] ToArray()
		{
			byte[] ret = new byte[m_count];
			Array.Copy(m_data, ret, m_count);
			return ret;
		}

		internal Span<byte> Grow(int size)
		{
			if (m_count + size > m_data.Length)
				Array.Resize(ref m_data, Math.Max(m_data.Length * 2, m_count + size));
			Span<byte> ret = new Span<byte>(m_data, m_count, size);
			m_count += size;
			return ret;
		}
	}

	public class Message
	{
		ByteArray m_buffer;

		public Message() { m_buffer = new ByteArray(); }
		public Message(ByteArray data) { m_buffer = data; }

		public bool SimplePacketMode { get; set; }
		public int ReadOffset { get; set; }
		public ByteArray Data { get { return m_buffer; } }

		bool Take(int size, out ReadOnlySpan<byte> span)
		{
			if (ReadOffset + size > m_buffer.m_count)
			{
				span = default;
				return false;
			}
			span = new ReadOnlySpan<byte>(m_buffer.m_data, ReadOffset, size);
			ReadOffset += size;
			return true;
		}

		public void Write(bool v) { m_buffer.Grow(1)[0] = (byte)(v ? 1 : 0); }
		public void Write(byte v) { m_buffer.Grow(1)[0] = v; }
		public void Write(sbyte v) { m_buffer.Grow(1)[0] = (byte)v; }
		public void Write(short v) { BinaryPrimitives.WriteInt16LittleEndian(m_buffer.Grow(2), v); }
		public void Write(ushort v) { BinaryPrimitives.WriteUInt16LittleEndian(m_buffer.Grow(2), v); }
		public void Write(int v) { BinaryPrimitives.WriteInt32LittleEndian(m_buffer.Grow(4), v); }
		public void Write(uint v) { BinaryPrimitives.WriteUInt32LittleEndian(m_buffer.Grow(4), v); }
		public void Write(long v) { BinaryPrimitives.WriteInt64LittleEndian(m_buffer.Grow(8), v); }
		public void Write(ulong v) { BinaryPrimitives.WriteUInt64LittleEndian(m_buffer.Grow(8), v); }
		public void Write(float v) { BinaryPrimitives.WriteSingleLittleEndian(m_buffer.Grow(4), v); }
		public void Write(double v) { BinaryPrimitives.WriteDoubleLittleEndian(m_buffer.Grow(8), v); }
		public void Write(DateTime v) { Write(v.ToBinary()); }
		public void Write(HostID v) { Write((int)v); }
		public void Write(RmiID v) { Write((int)v); }
		public void Write(string v)
		{
			if (v == null) { Write(-1); return; }
			byte[] bytes = Encoding.UTF8.GetBytes(v);
			Write(bytes.Length);
			bytes.CopyTo(m_buffer.Grow(bytes.Length));
		}
		public void Write(ByteArray v)
		{
			Write(v.m_count);
			new ReadOnlySpan<byte>(v.m_data, 0, v.m_count).CopyTo(m_buffer.Grow(v.m_count));
		}

		public bool Read(out bool v) { bool ok = Take(1, out var s); v = ok && s[0] != 0; return ok; }
		public bool Read(out byte v) { bool ok = Take(1, out var s); v = ok ? s[0] : (byte)0; return ok; }
		public bool Read(out sbyte v) { bool ok = Take(1, out var s); v = ok ? (sbyte)s[0] : (sbyte)0; return ok; }
		public bool Read(out short v) { bool ok = Take(2, out var s); v = ok ? BinaryPrimitives.ReadInt16LittleEndian(s) : (short)0; return ok; }
		public bool Read(out ushort v) { bool ok = Take(2, out var s); v = ok ? BinaryPrimitives.ReadUInt16LittleEndian(s) : (ushort)0; return ok; }
		public bool Read(out int v) { bool ok = Take(4, out var s); v = ok ? BinaryPrimitives.ReadInt32LittleEndian(s) : 0; return ok; }
		public bool Read(out uint v) { bool ok = Take(4, out var s); v = ok ? BinaryPrimitives.ReadUInt32LittleEndian(s) : 0; return ok; }
		public bool Read(out long v) { bool ok = Take(8, out var s); v = ok ? BinaryPrimitives.ReadInt64LittleEndian(s) : 0; return ok; }
		public bool Read(out ulong v) { bool ok = Take(8, out var s); v = ok ? BinaryPrimitives.ReadUInt64LittleEndian(s) : 0; return ok; }
		public bool Read(out float v) { bool ok = Take(4, out var s); v = ok ? BinaryPrimitives.ReadSingleLittleEndian(s) : 0; return ok; }
		public bool Read(out double v) { bool ok = Take(8, out var s); v = ok ? BinaryPrimitives.ReadDoubleLittleEndian(s) : 0; return ok; }
		public bool Read(out DateTime v) { bool ok = Read(out long t); v = ok ? DateTime.FromBinary(t) : DateTime.MinValue; return ok; }
		public bool Read(out HostID v) { bool ok = Read(out int t); v = (HostID)t; return ok; }
		public bool Read(out RmiID v) { bool ok = Read(out int t); v = (RmiID)t; return ok; }
		public bool Read(out string v)
		{
			v = "";
			if (!Read(out int len)) return false;
			if (len < 0) { v = null; return true; }
			if (!Take(len, out var s)) return false;
			v = Encoding.UTF8.GetString(s);
			return true;
		}
		public bool Read(out ByteArray v)
		{
			v = new ByteArray();
			if (!Read(out int len) || !Take(len, out var s)) return false;
			s.CopyTo(v.Grow(len));
			return true;
		}
	}

	/// <summary>
	/// The generated RMI code writes and reads every argument through these. Lists and dictionaries
	/// are a count followed by their elements.
	/// </summary>
	public static class Marshaler
	{
		public static void Write(Message msg, bool v) { msg.Write(v); }
		public static void Write(Message msg, byte v) { msg.Write(v); }
		public static void Write(Message msg, sbyte v) { msg.Write(v); }
		public static void Write(Message msg, short v) { msg.Write(v); }
		public static void Write(Message msg, ushort v) { msg.Write(v); }
		public static void Write(Message msg, int v) { msg.Write(v); }
		public static void Write(Message msg, uint v) { msg.Write(v); }
		public static void Write(Message msg, long v) { msg.Write(v); }
		public static void Write(Message msg, ulong v) { msg.Write(v); }
		public static void Write(Message msg, float v) { msg.Write(v); }
		public static void Write(Message msg, double v) { msg.Write(v); }
		public static void Write(Message msg, string v) { msg.Write(v); }
		public static void Write(Message msg, DateTime v) { msg.Write(v); }
		public static void Write(Message msg, HostID v) { msg.Write(v); }
		public static void Write(Message msg, ByteArray v) { msg.Write(v); }
		public static void Write<T>(Message msg, T v) where T : struct, Enum { msg.Write(Convert.ToInt64(v)); }
		public static void Write<T>(Message msg, List<T> v)
		{
			msg.Write(v.Count);
			foreach (T e in v) WriteValue(msg, e);
		}
		public static void Write<K, V>(Message msg, Dictionary<K, V> v)
		{
			msg.Write(v.Count);
			foreach (KeyValuePair<K, V> e in v) { WriteValue(msg, e.Key); WriteValue(msg, e.Value); }
		}

		public static bool Read(Message msg, out bool v) { return msg.Read(out v); }
		public static bool Read(Message msg, out byte v) { return msg.Read(out v); }
		public static bool Read(Message msg, out sbyte v) { return msg.Read(out v); }
		public static bool Read(Message msg, out short v) { return msg.Read(out v); }
		public static bool Read(Message msg, out ushort v) { return msg.Read(out v); }
		public static bool Read(Message msg, out int v) { return msg.Read(out v); }
		public static bool Read(Message msg, out uint v) { return msg.Read(out v); }
		public static bool Read(Message msg, out long v) { return msg.Read(out v); }
		public static bool Read(Message msg, out ulong v) { return msg.Read(out v); }
		public static bool Read(Message msg, out float v) { return msg.Read(out v); }
		public static bool Read(Message msg, out double v) { return msg.Read(out v); }
		public static bool Read(Message msg, out string v) { return msg.Read(out v); }
		public static bool Read(Message msg, out DateTime v) { return msg.Read(out v); }
		public static bool Read(Message msg, out HostID v) { return msg.Read(out v); }
		public static bool Read(Message msg, out ByteArray v) { return msg.Read(out v); }
		public static bool Read<T>(Message msg, out T v) where T : struct, Enum
		{
			bool ok = msg.Read(out long t);
			v = (T)Enum.ToObject(typeof(T), t);
			return ok;
		}
		public static bool Read<T>(Message msg, out List<T> v)
		{
			v = new List<T>();
			if (!msg.Read(out int count)) return false;
			for (int i = 0; i < count; i++)
			{
				if (!ReadValue(msg, typeof(T), out object e)) return false;
				v.Add((T)e);
			}
			return true;
		}
		public static bool Read<K, V>(Message msg, out Dictionary<K, V> v)
		{
			v = new Dictionary<K, V>();
			if (!msg.Read(out int count)) return false;
			for (int i = 0; i < count; i++)
			{
				if (!ReadValue(msg, typeof(K), out object k) || !ReadValue(msg, typeof(V), out object e)) return false;
				v[(K)k] = (V)e;
			}
			return true;
		}

		// Elements of a List or Dictionary: the same layouts as the single-value overloads above.
		static void WriteValue(Message msg, object e)
		{
			switch (e)
			{
				case bool b: msg.Write(b); break;
				case byte b: msg.Write(b); break;
				case sbyte b: msg.Write(b); break;
				case short b: msg.Write(b); break;
				case ushort b: msg.Write(b); break;
				case int b: msg.Write(b); break;
				case uint b: msg.Write(b); break;
				case long b: msg.Write(b); break;
				case ulong b: msg.Write(b); break;
				case float b: msg.Write(b); break;
				case double b: msg.Write(b); break;
				case string b: msg.Write(b); break;
				case DateTime b: msg.Write(b); break;
				case HostID b: msg.Write(b); break;
				case ByteArray b: msg.Write(b); break;
				case Enum b: msg.Write(Convert.ToInt64(b)); break;
				case null: msg.Write((string)null); break;
				default: throw new NotSupportedException("Marshaler: " + e.GetType());
			}
		}

		static bool ReadValue(Message msg, Type t, out object e)
		{
			bool ok;
			if (t == typeof(bool)) { ok = msg.Read(out bool x); e = x; }
			else if (t == typeof(byte)) { ok = msg.Read(out byte x); e = x; }
			else if (t == typeof(sbyte)) { ok = msg.Read(out sbyte x); e = x; }
			else if (t == typeof(short)) { ok = msg.Read(out short x); e = x; }
			else if (t == typeof(ushort)) { ok = msg.Read(out ushort x); e = x; }
			else if (t == typeof(int)) { ok = msg.Read(out int x); e = x; }
			else if (t == typeof(uint)) { ok = msg.Read(out uint x); e = x; }
			else if (t == typeof(long)) { ok = msg.Read(out long x); e = x; }
			else if (t == typeof(ulong)) { ok = msg.Read(out ulong x); e = x; }
			else if (t == typeof(float)) { ok = msg.Read(out float x); e = x; }
			else if (t == typeof(double)) { ok = msg.Read(out double x); e = x; }
			else if (t == typeof(string)) { ok = msg.Read(out string x); e = x; }
			else if (t == typeof(DateTime)) { ok = msg.Read(out DateTime x); e = x; }
			else if (t == typeof(HostID)) { ok = msg.Read(out HostID x); e = x; }
			else if (t == typeof(ByteArray)) { ok = msg.Read(out ByteArray x); e = x; }
			else if (t.IsEnum) { ok = msg.Read(out long x); e = Enum.ToObject(t, x); }
			else throw new NotSupportedException("Marshaler: " + t);
			return ok;
		}
	}
}
