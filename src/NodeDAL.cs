using System.Data;
using System.Linq;
using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.VIM.Common.Models;


namespace ValteMex.VIM.Data
{
	/// <summary>Performs database retrieval and updates.</summary>
	public class NodeDAL : INodeDAL
	{
		/// <summary>Gets a node from DB.</summary>
		/// <param name="nodeId">The node id.</param>
		/// <returns>Node or NULL.</returns>
		public Node GetNode(int nodeId)
		{
			// Each member forwards to the core NodeDAL member of the same name. Behaviour on
			// unknown IDs or null input is whatever that member does.
			return ValteMex.Orion.Core.Common.NodeDAL.GetNode(nodeId);
		}

		/// <summary>Converts current record of reader into a <see cref="Node"/> instance.</summary>
		/// <param name="reader">The reader.</param>
		/// <param name="getObjects">Whether to create nested objects like Node.Computer and compound resources (SLCS/VDI).</param>
		/// <returns>An instance of <see cref="Node"/>.</returns>
		public Node CreateNode(IDataReader reader, params bool[] getObjects)
		{
			// getObjects is passed through unchanged. When the caller omits it, it is an empty
			// array.
			return ValteMex.Orion.Core.Common.NodeDAL.CreateNode(reader, getObjects);
		}

		/// <summary>Updates the database from the given Node instance.</summary>
		/// <param name="node">An instance of Node.</param>		
		/// <returns>Id of modified node or -1 in case of no updated record due to invalid NodeID.</returns>
		public int UpdateNode(Node node)
		{
			return ValteMex.Orion.Core.Common.NodeDAL.UpdateNode(node);
		}

		/// <summary>Update the Nodes.EntityType field in the database from a given node id and relevant entity name to update the node type.</summary>
		/// <param name="nodeId">The node id.</param>
		/// <param name="entityType">entityType</param>		
		public void UpdateEntityType(int nodeId, string entityType)
		{
			ValteMex.Orion.Core.Common.NodeDAL.UpdateEntityType(nodeId, entityType);
		}
	}
}
