/*
 * Declares VCenter reads by id, node, node IP address string and polling job Guid, plus insert,
 * update and delete. It also covers batch credential calls, and reads filtered by node ids, by
 * HostStatus or by orphan state.
 */
using System;
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.VCenterDAL"/>.</summary>
	public interface IVCenterDAL
	{
		VCenter GetVCenter(int id);
		VCenter GetVCenterByNode(int nodeId);
		VCenter GetVCenterByNodeIPAddress(string ipAddress);
		VCenter GetVCenterByJob(Guid pollingJobId);
		VCenter InsertVCenter(VCenter vCenter);
		void UpdateVCenter(VCenter vCenter);
		VCenter InsertUpdateVCenter(VCenter vCenter);
		void DeleteVCenter(int id);
		/// <summary>
		/// Takes many node ids and one long credential id; the removal below takes an array of
		/// credential ids.
		/// </summary>
		void AssignCredential(int[] nodeIds, long credentialID);
		void RemoveCredentialAssignment(long[] credentialIDs);
		IEnumerable<VCenter> GetVCentersByNodeIds(int[] nodeIds, bool managedOnly);
		void UpdateVCenters(IEnumerable<VCenter> vCenters);
		int GetVCentersCountByStatus(HostStatus hostStatus);
		IEnumerable<VCenter> GetOrphanedVCenters();
	}
}
