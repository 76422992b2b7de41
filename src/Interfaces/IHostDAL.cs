/*
 * Declares host reads, writes and deletes. The example inserts a host, finds it by vCenter ID and
 * managed object ID, and then deletes it by ID.
 */
using System;
using System.Collections.Generic;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.HostDAL"/>.</summary>
	public interface IHostDAL
	{
		Host GetHost(int hostId);
		Host GetHostByNode(int nodeId);
		Host GetHostByIpAddress(string ipAddress);
		Host GetHostByMOID(int vCenterId, string moid);
		Dictionary<string, Host> GetHostsByMOIDs(int vCenterId, IEnumerable<string> moids);
		IEnumerable<Host> GetAllHostsByVCenter(int vCenterId);
		IEnumerable<Host> GetAllManagedHostsByVCenter(int vCenterId);
		IEnumerable<Host> GetHostsByCluster(int clusterId);
		IEnumerable<Host> GetHostsByDatacenters(IEnumerable<int> datacenterIds);
		Host GetHostByJob(Guid pollingJobId);
		Host InsertHost(Host host);
		void UpdateHost(Host host);
		Host InsertUpdateHost(Host host);
		IEnumerable<Host> InsertUpdateHosts(IEnumerable<Host> hosts);
		IEnumerable<Host> InsertUpdateHosts(IEnumerable<Host> hosts, VirtualizationPlatform platform);
		/// <summary>
		/// The status is passed as the enum, whose stored form is a number.
		/// </summary>
		int GetHostsCountByStatus(HostStatus hostStatus);
		void DeleteHost(int id);
		/// <summary>
		/// A literal 0 as the second argument binds to the platform overload below, because the
		/// constant 0 converts to any enum but not to bool.
		/// </summary>
		void DeleteHost(int id, bool convertNode);
		void DeleteHost(int id, VirtualizationPlatform platform);
		void DeleteHostList(IEnumerable<int> ids);
		void DeleteHostList(IEnumerable<int> ids, VirtualizationPlatform platform);
		void AssignCredential(int[] nodeIds, long credentialID);
		void RemoveCredentialAssignment(long[] credentialIDs);
		IEnumerable<Host> GetHostsByNodeIds(int[] nodeIds, bool managedOnly);
		void UpdateHosts(IEnumerable<Host> hosts);
		IEnumerable<Host> GetOrphanedHosts();
		IEnumerable<Host> GetUnboundHosts();
	}
}
