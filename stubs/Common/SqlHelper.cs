// Stand-in for the monitoring platform's SQL helper: plain SqlClient work on the platform database.
using System.Data;
using System.Data.SqlClient;

namespace ValteMex.Orion.Common
{
	public static class SqlHelper
	{
		public static SqlCommand GetTextCommand(string sql)
		{
			return new SqlCommand(sql) { CommandType = CommandType.Text };
		}

		/// <summary>The connection is opened here and closes with the reader.</summary>
		public static IDataReader ExecuteReader(SqlCommand command)
		{
			var connection = OpenConnection();
			try
			{
				command.Connection = connection;
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Dispose();
				throw;
			}
		}

		public static int ExecuteNonQuery(SqlCommand command)
		{
			using (var connection = OpenConnection())
			{
				command.Connection = connection;
				return command.ExecuteNonQuery();
			}
		}

		public static int ExecuteNonQuery(SqlCommand command, SqlConnection connection, SqlTransaction transaction)
		{
			command.Connection = connection;
			command.Transaction = transaction;
			return command.ExecuteNonQuery();
		}

		public static object ExecuteScalar(SqlCommand command)
		{
			using (var connection = OpenConnection())
			{
				command.Connection = connection;
				return command.ExecuteScalar();
			}
		}

		public static DataTable ExecuteDataTable(SqlCommand command)
		{
			using (var connection = OpenConnection())
			using (var adapter = new SqlDataAdapter(command))
			{
				command.Connection = connection;
				var table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		public static void ExecuteBulkCopy(string table, IDataReader reader, SqlBulkCopyOptions options)
		{
			using (var connection = OpenConnection())
			using (var bulkCopy = new SqlBulkCopy(connection, options, null) { DestinationTableName = table })
			{
				bulkCopy.WriteToServer(reader);
			}
		}

		private static SqlConnection OpenConnection()
		{
			var connection = new SqlConnection(OrionConfiguration.ConnectionString);
			connection.Open();
			return connection;
		}
	}
}
