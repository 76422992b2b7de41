/*
 * Keeps the node links of virtual machines and hosts consistent in the database.
 * RemoveMultipleNodeMapping builds one SQL batch that leaves each given node attached to at most
 * one host or one machine. MapVirtualMachineNodes loads the machines that already have a node into
 * a dictionary keyed by machine ID. It then lets IP matches and then MAC matches against
 * unassigned machines compete for nodes in memory, and writes back only the entries flagged as
 * changed. Both matching passes share that dictionary, so the MAC pass sees and must beat the
 * choices of the IP pass.
 */
namespace ValteMex.VIM.Data.Db
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Text;
	using ValteMex.Logging;
	using ValteMex.Orion.Common;
	using ValteMex.VIM.Common.Helpers;
	using ValteMex.VIM.Common.Models;

	#endregion

	public class MaintenanceDAL : IMaintenanceDAL
	{
		#region constants

		/// <summary>
		/// Seeds the mapping. The column order here is ID, state, node, which differs from the two
		/// match queries where the state is column 3.
		/// </summary>
		private const string AssignedNodesQuery = @"SELECT VirtualMachineID, PowerState, NodeID FROM dbo.VIM_VirtualMachines WHERE NodeID IS NOT NULL";

		/// <summary>
		/// Candidates are machines without a node whose IP equals a node's IP. Nodes already tied
		/// to a host are left out. Column 2 is the matched address; its column name is read for the
		/// log line.
		/// </summary>
		private const string VmToNodeMapByIpQuery = @"SELECT vm.VirtualMachineID, ncandidate.NodeID, ncandidate.IP_Address, vm.PowerState FROM VIM_VirtualMachines vm
   INNER JOIN VIM_VirtualMachineIPAddresses vma ON vm.VirtualMachineID = vma.VirtualMachineID
   INNER JOIN Nodes ncandidate WITH (NOLOCK) ON vma.IPAddress = ncandidate.IP_Address
   WHERE vm.NodeID IS NULL AND ncandidate.NodeID NOT IN (SELECT NodeID FROM dbo.VIM_Hosts WHERE NodeID IS NOT NULL)";

		private const string VmToNodeMapByMacQuery = @"SELECT vm.VirtualMachineID, ncandidate.NodeID, ncandidate.MAC, vm.PowerState FROM VIM_VirtualMachines vm
   INNER JOIN VIM_VirtualMachineMACAddresses vma ON vm.VirtualMachineID = vma.VirtualMachineID
   INNER JOIN NodeMACAddresses ncandidate ON vma.MAC = ncandidate.MAC
   WHERE vm.NodeID IS NULL AND ncandidate.NodeID NOT IN (SELECT NodeID FROM dbo.VIM_Hosts WHERE NodeID IS NOT NULL)";

		#endregion

		private static readonly Log log = new Log();

		#region API

		public void RemoveMultipleNodeMapping(IEnumerable<int> nodeIds)
		{
			var queryBuilder = new StringBuilder();
			// Declared once at the top of the batch and reused by every per-node block appended
			// below.
			queryBuilder.AppendLine(@"DECLARE @ID int;");
			queryBuilder.AppendLine(@"DECLARE @NodeID int;");

			foreach (int nodeId in nodeIds)
			{
				// SET @ID = 0 is needed because SELECT TOP 1 @ID = ... leaves the variable
				// unchanged when no row matches, so a previous node's ID would otherwise carry
				// over. Hosts take priority: when a host holds the node, the host with the highest
				// PollingMethod (lowest HostID on ties) keeps it, and every machine loses it. For
				// example, hosts 3 and 5 with PollingMethod 2 and 1 on node 7 leave only host 3
				// linked. With no host, the lowest machine ID keeps the node.
				queryBuilder.AppendFormat(@"
SET @ID = 0;
SET @NodeID = {0};
IF EXISTS (SELECT NodeID FROM dbo.VIM_Hosts WHERE NodeID = @NodeID)	BEGIN
	SELECT TOP 1 @ID = HostID FROM dbo.VIM_Hosts WHERE NodeID = @NodeID ORDER BY PollingMethod DESC, HostID
	IF (ISNULL(@ID, 0) > 0) BEGIN
		UPDATE dbo.VIM_Hosts SET NodeID = NULL WHERE NodeID = @NodeID AND HostID <> @ID
		UPDATE dbo.VIM_VirtualMachines SET NodeID = NULL WHERE NodeID = @NodeID
	END
END
ELSE BEGIN
	SELECT TOP 1 @ID = VirtualMachineID FROM dbo.VirtualMachines WHERE NodeID = @NodeID ORDER BY VirtualMachineID
	IF (ISNULL(@ID, 0) > 0) BEGIN
		UPDATE dbo.VIM_VirtualMachines SET NodeID = NULL WHERE NodeID = @NodeID AND VirtualMachineID <> @ID
	END
END", nodeId);

				queryBuilder.AppendLine();
			}

			// An empty nodeIds still sends a batch, one that only declares the variables.
			var command = SqlHelper.GetTextCommand(queryBuilder.ToString());
			SqlHelper.ExecuteNonQuery(command);
		}

		public void MapVirtualMachineNodes()
		{
			// One command serves all four statements: its text is swapped between steps, and
			// parameters are added only before the final update, since the select queries take
			// none.
			using (SqlCommand command = SqlHelper.GetTextCommand(string.Empty))
			{
				command.CommandText = AssignedNodesQuery;
				var mapping = LoadCurrentMapping(command);

				command.CommandText = VmToNodeMapByIpQuery;
				UpdateMapping(mapping, command);

				command.CommandText = VmToNodeMapByMacQuery;
				UpdateMapping(mapping, command);

				command.CommandText = "UPDATE VIM_VirtualMachines SET NodeID = @NodeID WHERE VirtualMachineID = @VirtualMachineID";

				SqlParameter virtualMachineIdParameter = command.Parameters.AddWithValue("@VirtualMachineID", 0);
				SqlParameter nodeIdParameter = command.Parameters.AddWithValue("@NodeID", 0);

				// Entries loaded with Changed false and never re-matched are skipped, so untouched
				// rows are not rewritten.
				foreach (var pair in mapping.Where(pair => pair.Value.Changed))
				{
					virtualMachineIdParameter.Value = pair.Key;
					// NodeId 0 marks a machine that lost its node to a better candidate and is
					// stored as NULL.
					nodeIdParameter.Value = pair.Value.NodeId == 0 ? DBNull.Value : (object) pair.Value.NodeId;
					SqlHelper.ExecuteNonQuery(command);
				}
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Builds the starting state: every machine that has a node, each with Changed false. A
		/// repeated machine ID in the result would make Add throw.
		/// </summary>
		private static Dictionary<int, VmNodeMapItem> LoadCurrentMapping(SqlCommand command)
		{
			var mapping = new Dictionary<int, VmNodeMapItem>();
			using (var reader = SqlHelper.ExecuteReader(command))
			{
				while (reader.Read())
				{
					var item = new VmNodeMapItem
					            {
					            	Changed = false,
					            	NodeId = reader.GetInt32(2),
					            	VirtualMachineState = new VirtualMachineState(reader.GetString(1)).StateType
					            };
					mapping.Add(reader.GetInt32(0), item);
				}
			}
			return mapping;
		}

		private static void UpdateMapping(Dictionary<int, VmNodeMapItem> mapping, SqlCommand command)
		{
			using (var reader = SqlHelper.ExecuteReader(command))
			{
				while (reader.Read())
				{
					var virtualMachineID = reader.GetInt32(0);

					var item = new VmNodeMapItem
					            {
					            	Changed = true,
					            	NodeId = reader.GetInt32(1),
									VirtualMachineState = new VirtualMachineState(reader.GetString(3)).StateType
					            };

					if (mapping.ContainsKey(virtualMachineID))
					{
						var currentItem = mapping[virtualMachineID];
						// An already mapped machine, whether from the database or from an earlier
						// pass, is moved only to a different node and only when the new item
						// IsBetterThan the current one.
						if (currentItem.NodeId == item.NodeId || !item.IsBetterThan(currentItem))
						{
							continue;
						}
					}
					
					// Finds the other holders of the same node. The candidate takes the node only
					// if none of them is better, and then all of them are reset to node 0 and
					// marked changed. For example, VM 10 holds node 4 and a row maps VM 12 to node
					// 4. If VM 10's item is not better, VM 10 becomes 0 (later written as NULL)
					// and VM 12 gets node 4.
					var machinesWithThisNode = mapping.Where(pair => pair.Value.NodeId == item.NodeId).ToList();
					if (!machinesWithThisNode.Any(pair => pair.Value.IsBetterThan(item)))
					{
						foreach (var pair in machinesWithThisNode)
						{
							pair.Value.NodeId = 0;
							pair.Value.Changed = true;
						}

						var matchedAddress = string.Format("{0} {1}", reader.GetName(2), reader.GetString(2));
						log.InfoFormat("Mapping VM {0} to node {1} based on {2}", virtualMachineID, item.NodeId, matchedAddress);

						// Replaces any earlier entry for this machine, including one set by the IP
						// pass.
						mapping[virtualMachineID] = item;
					}
				}
			}
		}
		#endregion
	}
}
