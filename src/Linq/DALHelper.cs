/*
 * Shared plumbing for the LINQ to SQL layer. GetDataContext hands out a new
 * VirtualizationDataContext built on a lazily cached connection string, which SetConnectionString
 * can override. The Save overloads submit pending changes and log optimistic concurrency conflicts
 * by entity type and ID, then either rethrow or return false. The refresh-mode overload resolves
 * conflicts and retries once through the plain overload. ExecuteCommand runs raw SQL on a
 * short-lived context, and CheckSqlDateTime screens dates.
 */
namespace ValteMex.VIM.Data.Linq
{
	using System;
	using System.Text;
	using System.Linq;
	using System.Data.Linq;
	using ValteMex.VIM.Common;
	using ValteMex.Logging;
	using System.Data.SqlClient;
	using ValteMex.Orion.Common;
	using ValteMex.Orion.Core.Common.Models;
	using ParameterDirection = System.Data.ParameterDirection;

	public class DALHelper
	{
		private const string AppName = "ValteMex Integrated Virtual Infrastructure Monitoring";
		public const int SQL_PARAMETER_LIMIT = 2000;

		/// <summary>
		/// Replaces the cached string. Passing null makes the next GetDataContext rebuild it from
		/// the Orion configuration.
		/// </summary>
		public static void SetConnectionString(string cs)
		{
			connectionString = cs;
		}
		
		private static readonly Log log = new Log();
		private static readonly LinqLogger linqLogger = new LinqLogger();
		private static String connectionString = null;

		public static VirtualizationDataContext GetDataContext()
		{
			if (connectionString == null)
			{
				// Setting ApplicationName tags the SQL connections with AppName, so they can be
				// told apart on the server.
				var cb = new SqlConnectionStringBuilder(OrionConfiguration.ConnectionString) { ApplicationName = AppName };
				connectionString = cb.ToString();
			}
			// Each call returns a new context that the caller must dispose. All contexts share
			// linqLogger for SQL logging.
			return new VirtualizationDataContext(connectionString) { Log = linqLogger };
		}

		internal static bool Save(VirtualizationDataContext dbContext, bool rethrowException)
		{
			try
			{
				// The default SubmitChanges stops at the first conflict, so the log lists only the
				// conflicts found up to that point.
				dbContext.SubmitChanges();
				return true;
			}
			catch (ChangeConflictException e)
			{
				var sb = new StringBuilder();
				try
				{
					foreach (var conflict in dbContext.ChangeConflicts)
					{
						var entity = conflict.Object as IGetIdentifier<int>;

						if (sb.Length > 0)
						{
							sb.Append(",");
						}
						if (entity != null)
						{
							sb.AppendFormat("[Type={0},ID={1}]", entity.GetType(), entity.ID);
						}
						else
						{
							sb.AppendFormat("[Type={0}]", conflict.Object.GetType());
						}
					}
				}
				finally
				{
					// Logged in finally so the error is still written if listing the conflicts
					// throws.
					log.ErrorFormat("Optimistic concurrency error. Conflicts: {0}, Exception: {1}", sb.ToString(), e);
				}
				if (rethrowException)
				{
					throw;
				}
				else
				{
					return false;
				}
			}
			catch (Exception e)
			{
				log.Error("Error occurs on db context save", e);
				if (rethrowException)
				{
					throw;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// ContinueOnConflict gathers every conflict before throwing. Each is then resolved with
		/// refreshMode and the changes are submitted once more through the plain Save.
		/// </summary>
		internal static bool Save(VirtualizationDataContext dbContext, bool rethrowException, RefreshMode refreshMode)
		{
			try
			{
				dbContext.SubmitChanges(ConflictMode.ContinueOnConflict);
				return true;
			}
			catch (ChangeConflictException)
			{
				var sb = new StringBuilder();
				try
				{
					foreach (var conflict in dbContext.ChangeConflicts)
					{
						var entity = conflict.Object as IGetIdentifier<int>;

						if (sb.Length > 0)
						{
							sb.Append(",");
						}
						if (entity != null)
						{
							sb.AppendFormat("[Type={0},ID={1}]", entity.GetType(), entity.ID);
						}
						else
						{
							sb.AppendFormat("[Type={0}]", conflict.Object.GetType());
						}

						// Every conflict is resolved before the retry. Without this, the retry
						// would hit the same conflicts again.
						conflict.Resolve(refreshMode);
					}
				}
				finally
				{
					log.DebugFormat("Optimistic concurrency violation found. Conflicts: {0}.", sb.ToString());
				}

				// The retry uses the plain overload, which neither resolves nor retries. A second
				// conflict therefore ends in an error log and then a rethrow or false.
				return Save(dbContext, rethrowException);
			}
			catch (Exception e)
			{
				log.Error("Error occurs on db context save", e);
				if (rethrowException)
				{
					throw;
				}
				else
				{
					return false;
				}
			}
		}

		internal static bool Save(VirtualizationDataContext dbContext)
		{
			return Save(dbContext, true);
		}

		internal static int ExecuteCommand(string command, params object[] parameters)
		{
			try
			{
				using (var dbContext = GetDataContext())
				{
					return dbContext.ExecuteCommand(command, parameters);
				}
			}
			catch (Exception e)
			{
				log.Error("Error occurs on command execute", e);
				// 0 comes back both on failure and when no row was affected, so callers cannot
				// tell the two apart.
				return 0;
			}
		}

		internal static DateTime? CheckSqlDateTime(DateTime? dt)
		{
			if (!dt.HasValue)
				return null;

			// SQL Server datetime starts at year 1753, so earlier values become null. For example,
			// DateTime.MinValue (year 1) returns null.
			if ((dt.Value.Year < 1753) || (dt.Value.Year > 9999))
			{
				return null;
			}
			return (dt);
		}
	}

}
