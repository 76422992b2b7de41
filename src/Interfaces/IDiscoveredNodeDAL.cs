/*
 * Declares operations on discovered nodes, grouped by probe job ID.
 */
using System;
using System.Collections.Generic;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.DiscoveredNodeDAL"/>.</summary>
	public interface IDiscoveredNodeDAL
	{
		void DeleteDiscoveredNodes();
		void DeleteDiscoveredNodes(Guid probeJobId);
		Nodes SelectFromDiscoveredNodes(Guid probeJobId);
		void InsertToDiscoveredNodes(IEnumerable<int> nodeIds, Guid probeJobId);
		/// <summary>
		/// An int array binds to this overload rather than the IEnumerable one, because C# prefers
		/// the more specific parameter type.
		/// </summary>
		void InsertToDiscoveredNodes(int[] nodeIds, Guid probeJobId);
	}
}
