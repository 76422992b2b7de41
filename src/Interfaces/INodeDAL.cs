/*
 * Declares node operations; OrionNodeHelper uses UpdateEntityType to set a node back to
 * Orion.Nodes.
 */
using System.Data;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="NodeDAL"/>.</summary>
	public interface INodeDAL
	{
		Node GetNode(int nodeId);
		Node CreateNode(IDataReader reader, params bool[] getObjects);
		int UpdateNode(Node node);
		void UpdateEntityType(int nodeId, string entityType);
	}
}
