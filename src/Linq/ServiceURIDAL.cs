/*
 * Reads every row of VIM_ServiceURIs and copies each into a ServiceURI model. The two
 * MapProperties overloads copy fields in opposite directions; their first argument is the target.
 */
namespace ValteMex.VIM.Data.Linq
{
	#region Namespaces
	using System.Collections.Generic;
	using System.Linq;
	using ValteMex.VIM.Common.Models;
	#endregion

	public class ServiceURIDAL : IServiceURIDAL
	{
		private static void MapProperties(VIM_ServiceURI dbObject, ServiceURI serviceURI)
		{
			 dbObject.ServiceURIID = serviceURI.Id;
			 dbObject.ServiceURI = serviceURI.URI;
		}

		private static void MapProperties(ServiceURI serviceURI, VIM_ServiceURI dbObject)
		{
			 serviceURI.Id = dbObject.ServiceURIID;
			 serviceURI.URI = dbObject.ServiceURI;
		}

		private ServiceURI CreateModel(VIM_ServiceURI dbObject)
		{
			var ret = new ServiceURI();
			MapProperties(ret, dbObject);
			return ret;
		}

		#region public methods
		public IEnumerable<ServiceURI> GetVMServiceURIs()
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				// ToList runs the query while the context is still open. A deferred query would
				// only run after disposal and fail.
				return (from item in dataContext.VIM_ServiceURIs select CreateModel(item)).ToList();
			}
		}

		#endregion
	}
}
