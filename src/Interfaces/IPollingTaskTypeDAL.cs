/*
 * Declares get, insert, update, insert-or-update and delete of a PollingTaskType by its int id.
 * The insert forms return a PollingTaskType; update and delete return nothing.
 */
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.PollingTaskTypeDAL"/>.</summary>
	public interface IPollingTaskTypeDAL
	{
		PollingTaskType GetPollingTaskType(int pollingTaskTypeID);
		PollingTaskType InsertPollingTaskType(PollingTaskType pollingTaskType);
		void UpdatePollingTaskType(PollingTaskType pollingTaskType);
		PollingTaskType InsertUpdatePollingTaskType(PollingTaskType pollingTaskType);
		void DeletePollingTaskType(int pollingTaskTypeID);
	}
}
