// Stand-in for the monitoring platform's job engine DAL: reads its Engines table.
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.Orion.Core.Common
{
	public static class JobEngineDAL
	{
		private const string EnginesQuery = "SELECT EngineID, ServerName, IP FROM Engines";

		public static List<JobEngineInfo> EnumerateJobEngine()
		{
			return ReadEngines(SqlHelper.GetTextCommand(EnginesQuery));
		}

		/// <summary>The engine with this id, or null when Engines holds no such row.</summary>
		public static JobEngineInfo GetEngine(int engineId)
		{
			var command = SqlHelper.GetTextCommand(EnginesQuery + " WHERE EngineID = @EngineID");
			command.Parameters.AddWithValue("@EngineID", engineId);
			return ReadEngines(command).FirstOrDefault();
		}

		/// <summary>The stand-in's Engines rows hold no polling settings beyond the engine itself.</summary>
		public static JobEngineInfo GetEngineWithPollingSettings(int engineId)
		{
			return GetEngine(engineId);
		}

		/// <summary>The EngineID of the node that a net object such as "N:12" names, or 0 when there is none.</summary>
		public static int GetEngineIdForNetObject(string netObject)
		{
			using (var command = SqlHelper.GetTextCommand("SELECT EngineID FROM Nodes WHERE NodeID = @NodeID"))
			{
				command.Parameters.AddWithValue("@NodeID", int.Parse(netObject.Substring(netObject.IndexOf(':') + 1)));
				object engineId = SqlHelper.ExecuteScalar(command);
				return engineId == null || engineId == DBNull.Value ? 0 : Convert.ToInt32(engineId);
			}
		}

		private static List<JobEngineInfo> ReadEngines(System.Data.SqlClient.SqlCommand command)
		{
			var engines = new List<JobEngineInfo>();
			using (command)
			using (var reader = SqlHelper.ExecuteReader(command))
			{
				while (reader.Read())
				{
					engines.Add(new JobEngineInfo
					{
						EngineId = reader.GetInt32(0),
						ServerName = reader.IsDBNull(1) ? null : reader.GetString(1),
						IPAddress = reader.IsDBNull(2) ? null : reader.GetString(2)
					});
				}
			}
			return engines;
		}
	}
}
