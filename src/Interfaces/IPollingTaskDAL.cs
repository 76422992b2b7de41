/*
 * Declares reads, writes and deletes of PollingTask records, looked up by node plus task type, by
 * job Guid, or by node, host or VCenter id. The two GetMissing calls take a node id together with
 * a host or VCenter id.
 */
using System;
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.PollingTaskDAL"/>.</summary>
	public interface IPollingTaskDAL
	{
		PollingTask GetPollingTask(int nodeID, int pollingTaskTypeID);
		PollingTask GetPollingTaskByJob(Guid pollingJobID);
		IEnumerable<PollingTask> GetPollingTasksByNode(int nodeId);
		IEnumerable<PollingTask> GetPollingTasksByHost(int hostID);
		IEnumerable<PollingTask> GetPollingTasksByVCenter(int vcenterID);
		IEnumerable<PollingTask> GetMissingPollingTasksForHost(int nodeID, int hostID);
		IEnumerable<PollingTask> GetMissingPollingTasksForVCenter(int nodeID, int vcenterID);
		PollingTask InsertPollingTask(PollingTask pollingTask);
		void UpdatePollingTask(PollingTask pollingTask);
		/// <summary>
		/// Returns a PollingTask, while the plain update returns nothing.
		/// </summary>
		PollingTask InsertUpdatePollingTask(PollingTask pollingTask);
		void DeletePollingTask(int nodeID, int pollingTaskTypeID);
		void DeletePollingTaskByJob(Guid pollingJobID);
		void DeletePollingTaskList(IEnumerable<Guid> pollingJobIDs);
		void DeletePollingTasksByNode(int nodeID);
		void DeletePollingTasksByHost(int hostID);
		void DeletePollingTasksByVCenter(int vcenterID);
	}
}
