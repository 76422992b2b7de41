using System.Collections.Generic;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Db.MigrationDAL"/>.</summary>
	public interface IMigrationDAL
	{
		bool IsPollEsxEnabled(int profileId);
		IEnumerable<long> GetCredentials(int profileId);
	}
}
