// Stand-in for the monitoring platform's collection base: fills itself from a SQL query through a row factory.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ValteMex.Orion.Common;

namespace ValteMex.Orion.Core.Common.Models
{
	public class Collection<TKey, T> : System.Collections.ObjectModel.Collection<T>
	{
		/// <summary>Runs the query and adds the factory's item for each row.</summary>
		public static TCollection FillCollection<TCollection, TParam>(Func<IDataReader, TParam[], T> factory, string sql, SqlParameter[] parameters, TParam[] factoryArgs)
			where TCollection : Collection<TKey, T>, new()
		{
			var collection = new TCollection();
			using (var command = SqlHelper.GetTextCommand(sql))
			{
				command.Parameters.AddRange(parameters);
				using (var reader = SqlHelper.ExecuteReader(command))
				{
					while (reader.Read())
					{
						collection.Add(factory(reader, factoryArgs));
					}
				}
			}
			return collection;
		}

		/// <summary>The first item the query gives, or the default when it gives none.</summary>
		public static T GetCollectionItem<TCollection, TParam>(Func<IDataReader, TParam[], T> factory, string sql, SqlParameter[] parameters, TParam[] factoryArgs)
			where TCollection : Collection<TKey, T>, new()
		{
			return FillCollection<TCollection, TParam>(factory, sql, parameters, factoryArgs).FirstOrDefault();
		}
	}
}
