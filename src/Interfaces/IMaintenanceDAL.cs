using System.Collections.Generic;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Db.MaintenanceDAL"/>.</summary>
	public interface IMaintenanceDAL
	{
		void RemoveMultipleNodeMapping(IEnumerable<int> nodeIds);
		void MapVirtualMachineNodes();
	}
}
