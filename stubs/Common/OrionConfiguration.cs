// Stand-in for the monitoring platform's configuration: the platform database's connection string.
using System;

namespace ValteMex.Orion.Common
{
	public static class OrionConfiguration
	{
		/// <summary>Setting that names the platform database; without it, the database on this machine is used.</summary>
		public const string ConnectionStringVariable = "ORION_CONNECTION_STRING";

		private const string LocalConnectionString = "Data Source=localhost;Initial Catalog=ValteMexOrion;Integrated Security=True";

		public static string ConnectionString
		{
			get { return Environment.GetEnvironmentVariable(ConnectionStringVariable) ?? LocalConnectionString; }
		}
	}
}
