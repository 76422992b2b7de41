/*
 * Reads Orion node data. It builds lookups from IP address or MAC address to node ID, and fetches
 * full node objects for a list of IDs one at a time through the INodeDAL service.
 */
namespace ValteMex.VIM.Data.Db
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using ValteMex.Logging;
	using ValteMex.Orion.Common;
	using ValteMex.Orion.Core.Common.Models;
	using ValteMex.VIM.Common;

	#endregion

	public class OrionCoreDAL : IOrionCoreDAL
	{
		private static readonly Log log = new Log();

		#region public methods

		public Dictionary<string, int> GetOrionNodeIPAddresses()
		{
			var nodeAddressMap = new Dictionary<string, int>();
			string sql = @"SELECT NodeID, IP_Address FROM dbo.Nodes";

			var command = SqlHelper.GetTextCommand(sql);
			using (var reader = SqlHelper.ExecuteReader(command))
			{
				while (reader.Read())
				{
					var address = reader.GetString(1);
					var nodeId = reader.GetInt32(0);
					// When addresses repeat, the first row read wins. The query has no ORDER BY,
					// so which node that is depends on the database.
					if (!nodeAddressMap.ContainsKey(address))
					{
						 nodeAddressMap.Add(address, nodeId);
					}
				}
			}
			return nodeAddressMap;
		}

		public Dictionary<string, int> GetOrionNodeMacAddresses()
		{
			var nodeMacAddressMap = new Dictionary<string, int>();
			// Nodes whose MachineType contains 'Cisco Nexus 1000V' are left out of the MAC map.
			string sql = @"SELECT [MA].[NodeID], [MA].[MAC]
FROM [dbo].[NodeMACAddresses] [MA]
INNER JOIN [dbo].[Nodes] [N] ON [N].[NodeID] = [MA].[NodeID]
WHERE [N].[MachineType] NOT LIKE '%Cisco Nexus 1000V%'";

			var command = SqlHelper.GetTextCommand(sql);
			using (var reader = SqlHelper.ExecuteReader(command))
			{
				while (reader.Read())
				{
					// Keys are upper-cased, so MACs differing only in letter case fold into one
					// entry. Lookups must use upper-case keys to match.
					var address = reader.GetString(1).ToUpper();
					var nodeId = reader.GetInt32(0);
					if (!nodeMacAddressMap.ContainsKey(address))
					{
						nodeMacAddressMap.Add(address, nodeId);
					}
				}
			}
			return nodeMacAddressMap;
		}

		public IEnumerable<Node> GetNodes(int[] nodeIds)
		{
			if (nodeIds == null) throw new ArgumentNullException("nodeIds");
			IList<Node> result = new List<Node>();

			foreach (int item in nodeIds)
			{
				// Makes one GetNode call per ID. IDs with no node are dropped, input order is
				// kept, and repeated IDs give repeated nodes.
				Node node = ServiceLocator.GetService<INodeDAL>().GetNode(item);
				if (node != null)
				{
					result.Add(node);
				}
			}

			return result;
		}

		#endregion
	}
}
