/*
 * Declares reads, single and batch saves, and deletes of VimDiscoveryPluginNode records. Reads and
 * deletes are keyed by a profile id together with a VirtualizationPlatform.
 */
using System.Collections.Generic;
using ValteMex.VIM.Common;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Db.VimDiscoveryDAL"/>.</summary>
	public interface IVimDiscoveryDAL
	{
		IEnumerable<VimDiscoveryPluginNode> GetVimDiscoveryPluginNodes(int profileId, VirtualizationPlatform platform);
		void SaveVimDiscoveryPluginNode(VimDiscoveryPluginNode node);
		void SaveVimDiscoveryPluginNodes(IEnumerable<VimDiscoveryPluginNode> vimDiscoveryPluginNodes);
		void DeleteVimDiscoveryPluginNodes(int profileId, VirtualizationPlatform platform);
	}
}
