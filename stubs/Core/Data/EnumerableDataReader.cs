// Stand-in for the monitoring platform's reader over a sequence of items, as SqlBulkCopy reads it.
using System;
using System.Collections.Generic;
using System.Data;

namespace ValteMex.Orion.Core.Common.Data
{
	public sealed class EnumerableDataReader<T> : IDataReader
	{
		private readonly SinglePropertyAccessor<T> accessor;
		private readonly IEnumerator<T> items;
		private bool closed;

		public EnumerableDataReader(SinglePropertyAccessor<T> accessor, IEnumerable<T> items)
		{
			this.accessor = accessor;
			this.items = items.GetEnumerator();
		}

		public int FieldCount { get { return accessor.FieldCount; } }
		public int Depth { get { return 0; } }
		public bool IsClosed { get { return closed; } }
		public int RecordsAffected { get { return -1; } }
		public object this[int i] { get { return GetValue(i); } }
		public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public bool Read() { return items.MoveNext(); }
		public bool NextResult() { return false; }
		public void Close() { closed = true; }
		public void Dispose() { Close(); items.Dispose(); }
		public DataTable GetSchemaTable() { throw new NotSupportedException(); }
		public IDataReader GetData(int i) { throw new NotSupportedException(); }

		public string GetName(int i) { return accessor.GetName(i); }
		public int GetOrdinal(string name) { return accessor.GetOrdinal(name); }
		public object GetValue(int i) { return accessor.GetValue(i, items.Current) ?? DBNull.Value; }
		public bool IsDBNull(int i) { return GetValue(i) == DBNull.Value; }
		public Type GetFieldType(int i) { return GetValue(i).GetType(); }
		public string GetDataTypeName(int i) { return GetFieldType(i).Name; }

		public int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++)
			{
				values[i] = GetValue(i);
			}
			return count;
		}

		public bool GetBoolean(int i) { return (bool)GetValue(i); }
		public byte GetByte(int i) { return (byte)GetValue(i); }
		public char GetChar(int i) { return (char)GetValue(i); }
		public DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
		public decimal GetDecimal(int i) { return (decimal)GetValue(i); }
		public double GetDouble(int i) { return (double)GetValue(i); }
		public float GetFloat(int i) { return (float)GetValue(i); }
		public Guid GetGuid(int i) { return (Guid)GetValue(i); }
		public short GetInt16(int i) { return (short)GetValue(i); }
		public int GetInt32(int i) { return (int)GetValue(i); }
		public long GetInt64(int i) { return (long)GetValue(i); }
		public string GetString(int i) { return (string)GetValue(i); }
		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
		public long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length) { throw new NotSupportedException(); }
	}
}
