// Stand-in for the monitoring platform's column accessor: column i's value and name for an item.
using System;

namespace ValteMex.Orion.Core.Common.Data
{
	public class SinglePropertyAccessor<T>
	{
		private readonly Func<int, T, object> valueAt;
		private readonly string[] columnNames;

		public SinglePropertyAccessor(Func<int, T, object> valueAt, string[] columnNames)
		{
			this.valueAt = valueAt;
			this.columnNames = columnNames;
		}

		public int FieldCount
		{
			get { return columnNames.Length; }
		}

		public string GetName(int i)
		{
			return columnNames[i];
		}

		public int GetOrdinal(string name)
		{
			return Array.FindIndex(columnNames, column => string.Equals(column, name, StringComparison.OrdinalIgnoreCase));
		}

		public object GetValue(int i, T item)
		{
			return valueAt(i, item);
		}
	}
}
