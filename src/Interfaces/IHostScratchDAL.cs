using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.HostScratchDAL"/>.</summary>
	public interface IHostScratchDAL
	{
		VMHostScratch GetHostScratch(int hostId);
		int InsertUpdateHostScratch(VMHostScratch vmHostScratch);
	}
}
