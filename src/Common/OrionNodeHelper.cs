using ValteMex.VIM.Data;

namespace ValteMex.VIM.Common
{
	public static class OrionNodeHelper
	{
		/// <summary>The platform's entity type of a plain node.</summary>
		private const string NodeEntityType = "Orion.Nodes";

		/// <summary>
		/// Called when a host lets go of its node: sets the node's entity type back to the
		/// platform's plain node type.
		/// </summary>
		public static void ConvertOrionNodeBackToNormalNode(int nodeId, VirtualizationPlatform platform)
		{
			ServiceLocator.GetService<INodeDAL>().UpdateEntityType(nodeId, NodeEntityType);
		}
	}
}
