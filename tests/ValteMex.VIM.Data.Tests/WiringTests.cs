/*
 * Checks the data library's wiring. ServiceLocator must give an object that implements each
 * interface in the ValteMex.VIM.Data namespace. The LINQ to SQL attribute mapping of
 * VirtualizationDataContext must load one table for each Table<> property, and its associations
 * must match on both sides.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Data.Linq;
using Xunit;

namespace ValteMex.VIM.Data.Tests
{
	public class WiringTests
	{
		[Fact]
		public void ServiceLocator_GivesTheLibrarysClassForEveryInterface()
		{
			// Only interfaces in exactly this namespace are counted; sub-namespaces are left out.
			var interfaces = typeof(INodeDAL).Assembly.GetTypes()
				.Where(type => type.IsInterface && type.Namespace == "ValteMex.VIM.Data")
				.ToList();
			var getService = typeof(ServiceLocator).GetMethod("GetService");

			// The count is pinned. Adding or removing an interface fails here until 21 is changed.
			Assert.Equal(21, interfaces.Count);
			foreach (var type in interfaces)
			{
				Assert.IsAssignableFrom(type, getService.MakeGenericMethod(type).Invoke(null, null));
			}
		}

		[Fact]
		public void Mapping_LoadsEveryTableAndResolvesEachAssociationOnBothSides()
		{
			var model = new AttributeMappingSource().GetModel(typeof(VirtualizationDataContext));
			int tableCount = typeof(VirtualizationDataContext).GetProperties()
				.Count(property => property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Table<>));

			var tables = model.GetTables().ToList();
			var associations = tables.SelectMany(table => table.RowType.Associations).ToList();

			Assert.Equal(tableCount, tables.Count);
			// Associations are gathered from every table's row type, so a relation declared on
			// both sides is counted once for each side.
			Assert.Equal(4, associations.Count);
			foreach (var association in associations)
			{
				Assert.NotEmpty(association.ThisKey);
				// After KeyType strips Nullable, the keys on the two sides must pair up in count,
				// order and type.
				Assert.Equal(association.ThisKey.Select(KeyType), association.OtherKey.Select(KeyType));
				Assert.NotNull(association.OtherMember);
				// The other side's association must point back to this member, so the two sides
				// name each other.
				Assert.Same(association.ThisMember, association.OtherMember.Association.OtherMember);
			}
		}

		/// <summary>A nullable key on one side matches the plain key on the other.</summary>
		private static System.Type KeyType(MetaDataMember key)
		{
			return System.Nullable.GetUnderlyingType(key.Type) ?? key.Type;
		}
	}
}
