using System;
using System.Data.SqlClient;
using ValteMex.Orion.Common;

namespace ValteMex.VIM.Common.Helpers
{
	public static class DBHelper
	{
		/// <summary>
		/// Runs the action on a new connection to the platform database inside one transaction,
		/// which is committed when the action returns and rolled back when it throws.
		/// </summary>
		public static void ExecuteWithinTransaction(Action<SqlConnection, SqlTransaction> action)
		{
			using (var connection = new SqlConnection(OrionConfiguration.ConnectionString))
			{
				connection.Open();
				using (var transaction = connection.BeginTransaction())
				{
					try
					{
						action(connection, transaction);
						transaction.Commit();
					}
					catch
					{
						transaction.Rollback();
						throw;
					}
				}
			}
		}
	}
}
