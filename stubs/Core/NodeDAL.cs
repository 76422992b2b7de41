// Stand-in for the monitoring platform's node DAL: reads and writes its Nodes table.
using System;
using System.Data;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.Orion.Core.Common
{
	public static class NodeDAL
	{
		/// <summary>The node with this id, or null when Nodes holds no such row.</summary>
		public static Node GetNode(int nodeId)
		{
			using (var command = SqlHelper.GetTextCommand("SELECT NodeID, IP_Address, EngineID FROM Nodes WHERE NodeID = @NodeID"))
			{
				command.Parameters.AddWithValue("@NodeID", nodeId);
				using (var reader = SqlHelper.ExecuteReader(command))
				{
					return reader.Read() ? CreateNode(reader) : null;
				}
			}
		}

		/// <summary>Builds a node from the current row: NodeID, and IP_Address and EngineID where the row holds them. NULL columns keep the defaults.</summary>
		public static Node CreateNode(IDataReader reader, params bool[] getObjects)
		{
			var node = new Node();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				if (reader.IsDBNull(i))
				{
					continue;
				}
				switch (reader.GetName(i).ToUpperInvariant())
				{
					case "NODEID":
						node.Id = Convert.ToInt32(reader.GetValue(i));
						break;
					case "IP_ADDRESS":
						node.IpAddress = reader.GetString(i);
						break;
					case "ENGINEID":
						node.EngineId = Convert.ToInt32(reader.GetValue(i));
						break;
				}
			}
			return node;
		}

		/// <summary>Writes the node's columns; gives its id, or -1 when no row has it.</summary>
		public static int UpdateNode(Node node)
		{
			using (var command = SqlHelper.GetTextCommand("UPDATE Nodes SET IP_Address = @IP_Address, EngineID = @EngineID WHERE NodeID = @NodeID"))
			{
				command.Parameters.AddWithValue("@IP_Address", (object)node.IpAddress ?? DBNull.Value);
				command.Parameters.AddWithValue("@EngineID", node.EngineId);
				command.Parameters.AddWithValue("@NodeID", node.Id);
				return SqlHelper.ExecuteNonQuery(command) > 0 ? node.Id : -1;
			}
		}

		public static void UpdateEntityType(int nodeId, string entityType)
		{
			using (var command = SqlHelper.GetTextCommand("UPDATE Nodes SET EntityType = @EntityType WHERE NodeID = @NodeID"))
			{
				command.Parameters.AddWithValue("@EntityType", entityType);
				command.Parameters.AddWithValue("@NodeID", nodeId);
				SqlHelper.ExecuteNonQuery(command);
			}
		}
	}
}
