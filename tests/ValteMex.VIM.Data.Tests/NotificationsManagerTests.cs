/*
 * Tests NotificationsManager as ServiceLocator gives it. Items are read and deleted through
 * CoreBusinessLayerProxy under fixed ids for new VMware nodes, new Hyper-V nodes and corrupted
 * credentials. Each test first deletes the items it checks, so leftovers from earlier runs do not
 * count. Every proxy gets a handler that rethrows, so a business-layer error fails the test.
 */
using System;
using System.Linq;
using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.VIM.Common;
using ValteMex.VIM.Strings;
using Xunit;

namespace ValteMex.VIM.Data.Tests
{
	/// <summary>Runs NotificationsManager as the module gets it, against the business-layer stand-in.</summary>
	public class NotificationsManagerTests
	{
		/// <summary>
		/// The tests find the manager's items only by these ids, so the manager must store under
		/// the same ones.
		/// </summary>
		private static readonly Guid VMwareNodesFoundItemId = new Guid("{E30A7C9F-537C-4A8B-B3BC-998A98593AD6}");
		private static readonly Guid HyperVNodesFoundItemId = new Guid("{451CF94C-AD75-415F-AAF2-3A5F770E00A4}");
		private static readonly Guid CorruptedCredentialsItemId = new Guid("{5C7390EF-E64B-45CE-A49A-8496476FFD82}");

		private readonly INotificationsManager manager = ServiceLocator.GetService<INotificationsManager>();

		[Fact]
		public void UpdateNewNodesFoundNotification_StoresTheCountedTextUnderThePlatformsItem()
		{
			Delete(VMwareNodesFoundItemId);
			Delete(HyperVNodesFoundItemId);

			// A count of 1 takes the singular text and 3 the plural. The second call replaces the
			// title of the same item.
			manager.UpdateNewNodesFoundNotification(1, VirtualizationPlatform.VMware);
			Assert.Equal(string.Format(Resources.Notification_VIMNewVMwareNodeFound, 1), Get(VMwareNodesFoundItemId).Title);

			manager.UpdateNewNodesFoundNotification(3, VirtualizationPlatform.VMware);
			Assert.Equal(string.Format(Resources.Notification_VIMNewVMwareNodesFound, 3), Get(VMwareNodesFoundItemId).Title);

			// Hyper-V counts go to their own item. The last assertion shows they leave the VMware
			// title at its count of 3.
			manager.UpdateNewNodesFoundNotification(1, VirtualizationPlatform.HyperV);
			Assert.Equal(string.Format(Resources.Notification_VIMNewHyperVNodeFound, 1), Get(HyperVNodesFoundItemId).Title);
			manager.UpdateNewNodesFoundNotification(2, VirtualizationPlatform.HyperV);
			Assert.Equal(string.Format(Resources.Notification_VIMNewHyperVNodesFound, 2), Get(HyperVNodesFoundItemId).Title);
			Assert.Equal(string.Format(Resources.Notification_VIMNewVMwareNodesFound, 3), Get(VMwareNodesFoundItemId).Title);
		}

		[Fact]
		public void UpdateNewNodesFoundNotification_StoresNothingForAnotherPlatform()
		{
			Delete(VMwareNodesFoundItemId);
			Delete(HyperVNodesFoundItemId);

			// VMwareVim is neither VMware nor HyperV, so neither item may appear.
			manager.UpdateNewNodesFoundNotification(3, VirtualizationPlatform.VMwareVim);

			Assert.Null(Get(VMwareNodesFoundItemId));
			Assert.Null(Get(HyperVNodesFoundItemId));
		}

		[Fact]
		public void UpdateCorruptedCredentialsNotification_ReplacesTitleAndUrlButKeepsTheTime()
		{
			Delete(CorruptedCredentialsItemId);
			manager.UpdateCorruptedCredentialsNotification();
			var stored = Get(CorruptedCredentialsItemId);
			Assert.Equal(Resources.Notification_VIMCorruptedCredentials, stored.Title);

			var created = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
			// The item is overwritten with the title "old title", the URL "/old" and a fixed
			// creation time. The second manager call must then restore the title and URL it first
			// wrote but keep that creation time.
			using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(ex => { throw ex; }))
			{
				proxy.UpdateNotificationItem(new NotificationItem(stored.Id, "old title", null, created, false, stored.TypeId, "/old", null, null));
			}
			manager.UpdateCorruptedCredentialsNotification();

			var updated = Get(CorruptedCredentialsItemId);
			Assert.Equal(Resources.Notification_VIMCorruptedCredentials, updated.Title);
			Assert.Equal(stored.Url, updated.Url);
			Assert.Equal(created, updated.CreatedUtc);
		}

		[Fact]
		public void CountedTexts_HoldNoDigitButTheirCount()
		{
			// Each of the eight texts is formatted with 7, and its digits must join to exactly
			// "7". A text such as "{0} hosts in 2 clusters" would give "72" and fail.
			var countedTexts = new[]
			{
				Resources.Notification_VIMNewVMwareNodeFound, Resources.Notification_VIMNewVMwareNodesFound,
				Resources.Notification_VIMNewHyperVNodeFound, Resources.Notification_VIMNewHyperVNodesFound,
				Resources.Notification_VIMMissingCredentialsForServer, Resources.Notification_VIMMissingCredentialsForServers,
				Resources.Notification_VIMBadCredentialsForServer, Resources.Notification_VIMBadCredentialsForServers
			};

			// The count is read back from the stored title, so it must be the only number in it.
			Assert.All(countedTexts, text => Assert.Equal("7", string.Concat(string.Format(text, 7).Where(char.IsDigit))));
		}

		private static NotificationItem Get(Guid itemId)
		{
			// The handler rethrows, so a failed lookup surfaces as an exception rather than a null
			// result.
			using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(ex => { throw ex; }))
			{
				return proxy.GetNotificationItemById(itemId);
			}
		}

		private static void Delete(Guid itemId)
		{
			using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(ex => { throw ex; }))
			{
				proxy.DeleteNotificationItemById(itemId);
			}
		}
	}
}
