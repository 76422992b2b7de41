using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.ServiceURIDAL"/>.</summary>
	public interface IServiceURIDAL
	{
		IEnumerable<ServiceURI> GetVMServiceURIs();
	}
}
