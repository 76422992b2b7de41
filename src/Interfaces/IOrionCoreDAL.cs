/*
 * Declares three reads: two string-keyed int dictionaries, and the Node models for an array of
 * node ids.
 */
using System.Collections.Generic;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Db.OrionCoreDAL"/>.</summary>
	public interface IOrionCoreDAL
	{
		Dictionary<string, int> GetOrionNodeIPAddresses();
		Dictionary<string, int> GetOrionNodeMacAddresses();
		IEnumerable<Node> GetNodes(int[] nodeIds);
	}
}
