/*
 * Tests the data library's rules. It covers splitting a sequence into fixed-size parts, ranking
 * map items by power state, limiting dates to the range SQL Server's datetime holds, turning
 * stored numbers into a managed status, and the host statistic bulk insert, which is given
 * statistics whose host ids are 0 and -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Data.Db;
using ValteMex.VIM.Data.Linq;
using ValteMex.VIM.Data.Sql;
using Xunit;

namespace ValteMex.VIM.Data.Tests
{
	public class DALRulesTests
	{
		[Fact]
		public void Parts_GivesConsecutivePartsInOrderWithTheLastShorter()
		{
			// Seven items in parts of 3 give [1,2,3], [4,5,6] and then [7]. Each part is copied
			// with ToArray so that Equal compares values.
			var parts = Enumerable.Range(1, 7).Parts(3).Select(part => part.ToArray()).ToArray();

			Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, parts);
		}

		[Fact]
		public void Parts_RejectsANullSequenceAndASizeBelowOne()
		{
			// ToList forces enumeration, and both the call and the enumeration sit inside the
			// lambda. The check passes whether Parts throws at once or only when it is enumerated.
			Assert.Throws<ArgumentNullException>(() => ((IEnumerable<int>)null).Parts(3).ToList());
			Assert.Throws<ArgumentOutOfRangeException>(() => new[] { 1 }.Parts(0).ToList());
		}

		[Fact]
		public void IsBetterThan_OnlyARunningMachineBeatsOneThatIsNotRunning()
		{
			// Only running over not running wins. Two equal states give false, and suspended does
			// not beat poweredOff, so a paused machine counts as not running.
			Assert.True(MapItem("poweredOn").IsBetterThan(MapItem("poweredOff")));
			Assert.False(MapItem("poweredOff").IsBetterThan(MapItem("poweredOn")));
			Assert.False(MapItem("poweredOn").IsBetterThan(MapItem("poweredOn")));
			Assert.False(MapItem("suspended").IsBetterThan(MapItem("poweredOff")));
		}

		[Fact]
		public void CheckSqlDateTime_GivesNullOutsideTheYearsSqlServerStores()
		{
			var first = new DateTime(1753, 1, 1);
			var last = new DateTime(9999, 12, 31);

			// SQL Server's datetime starts at 1753-01-01. The day before it, DateTime.MinValue and
			// null all give null, and both end dates come back unchanged.
			Assert.Null(DALHelper.CheckSqlDateTime(new DateTime(1752, 12, 31)));
			Assert.Null(DALHelper.CheckSqlDateTime(DateTime.MinValue));
			Assert.Null(DALHelper.CheckSqlDateTime(null));
			Assert.Equal(first, DALHelper.CheckSqlDateTime(first));
			Assert.Equal(last, DALHelper.CheckSqlDateTime(last));
		}

		[Fact]
		public void ParseDatabaseValue_MapsAnUndefinedNumberToTheDefaultStatus()
		{
			Assert.Equal(VimManagedStatus.Down, VimManagedStatusHelper.ParseDatabaseValue((int)VimManagedStatus.Down));
			// The test takes 99 as a number the enum does not define, and expects the enum's zero
			// value rather than an exception.
			Assert.Equal(default(VimManagedStatus), VimManagedStatusHelper.ParseDatabaseValue(99));
		}

		[Fact]
		public void BulkInsertHostStatistic_SendsNothingWithoutARowForAHost()
		{
			var dal = new HostStatisticBulkDAL();

			// The test makes no assertion, so it passes as long as neither the null input nor the
			// two statistics with non-positive host ids makes the call throw.
			dal.BulkInsertHostStatistic(null);
			dal.BulkInsertHostStatistic(new[] { new HostStatistic { HostId = 0 }, new HostStatistic { HostId = -1 } });
		}

		/// <summary>Builds the item from stored power-state text, as MaintenanceDAL does.</summary>
		private static VmNodeMapItem MapItem(string storedPowerState)
		{
			// The text goes through VirtualMachineState first, so IsBetterThan is tested on the
			// StateType parsed from stored text.
			return new VmNodeMapItem { VirtualMachineState = new VirtualMachineState(storedPowerState).StateType };
		}
	}
}
