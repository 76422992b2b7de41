/*
 * Maintains VIM notification items in the core notification store through short-lived
 * business-layer proxies. Each notification kind has a fixed item ID and type ID. An update first
 * fetches the item by its item ID, then inserts, updates or deletes it. The proxy helpers log and
 * rethrow, so the callers that catch, log and return false or carry on are the ones that decide
 * the outcome. Message text is formatted under the primary locale. Credential notifications count
 * hosts plus vCenters in a status and disappear at zero, while new-node and corrupted-credential
 * notifications are only ever inserted or updated.
 */
using System;
using System.Text.RegularExpressions;

using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.i18n;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.Logging;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Strings;

namespace ValteMex.VIM.Data.Notifications
{
	/// <summary>A notifications manager class provides methods to update VIM notifications.</summary>
	public class NotificationsManager : INotificationsManager
	{
		/// <summary>
		/// This one static logger is shared by every method, including the proxy exception
		/// callback.
		/// </summary>
		private static readonly Log log = new Log();

		// constant variables section
		private static readonly Guid vimMissingCredentialsNotificationItemTypeId = new Guid("{908B270B-D1D6-4697-B7CC-E11633FA62C0}");
		private static readonly Guid vimBadCredentialsNotificationItemTypeId = new Guid("{CF7B3297-5700-4A55-B903-75BCBC5911A5}");
		private static readonly Guid vimNewVMwareNodesFoundNotificationItemTypeId = new Guid("{4658D293-A60D-4A83-9150-4C8630E83C24}");
		private static readonly Guid vimNewHyperVNodesFoundNotificationItemTypeId = new Guid("{D5DBE8C3-E8DF-42C9-BE76-7493FF1E9F54}");
		private static readonly Guid vimCorruptedCredentialsNotificationItemTypeId = new Guid("{2575D701-D2AA-4DB1-9FF5-F069A6157A46}");

		/// <summary>
		/// Each kind maps to one stored item, which later calls find again by this ID. Repeated
		/// updates therefore change that item instead of adding more.
		/// </summary>
		private static readonly Guid vimMissingCredentialsNotificationItemId = new Guid("{84F67716-C6D2-453F-886A-40611CD0C796}");
		private static readonly Guid vimBadCredentialsNotificationItemId = new Guid("{B0126F24-0D29-4349-9D48-8947445FAD01}");
		private static readonly Guid vimNewVMwareNodesFoundNotificationItemId = new Guid("{E30A7C9F-537C-4A8B-B3BC-998A98593AD6}");
		private static readonly Guid vimNewHyperVNodesFoundNotificationItemId = new Guid("{451CF94C-AD75-415F-AAF2-3A5F770E00A4}");
		private static readonly Guid vimCorruptedCredentialsNotificationItemId = new Guid("{5C7390EF-E64B-45CE-A49A-8496476FFD82}");

		//main methods section
		/// <summary>Updates VIM credentials notifications.</summary>
		public void UpdateCredentialsNotifications()
		{
			// The two updates run one after another. Each catches and logs its own failures, so a
			// failure in the first does not stop the second.
			UpdateMissingCredentialsNotification();
			UpdateBadCredentialsNotification();
		}

		/// <summary>Updates VIM notification for new found nodes for the specified monitoring platform.</summary>
		/// <param name="nodeCount">The number of vms being added to the notification.</param>
		/// <param name="platform">The monitoring platform (VMware, HyperV).</param>
		public void UpdateNewNodesFoundNotification(int nodeCount, VirtualizationPlatform platform)
		{
            try
            {

                Guid notificationItemId;
                Guid notificationItemTypeId;
                string link;
                string notification = null;

                // The singular resource is chosen only when nodeCount is exactly 1; any other
                // value, including 0, uses the plural text.
                if (platform == VirtualizationPlatform.VMware)
                {
                    notificationItemId = vimNewVMwareNodesFoundNotificationItemId;
                    notificationItemTypeId = vimNewVMwareNodesFoundNotificationItemTypeId;
                    link = "/Orion/Vim/Admin/VMwareServers.aspx";
                    notification = PerformUnderPrimaryLocale(
                        () => string.Format(nodeCount == 1 ? Resources.Notification_VIMNewVMwareNodeFound : Resources.Notification_VIMNewVMwareNodesFound, nodeCount));
                }
                else if (platform == VirtualizationPlatform.HyperV)
                {
                    notificationItemId = vimNewHyperVNodesFoundNotificationItemId;
                    notificationItemTypeId = vimNewHyperVNodesFoundNotificationItemTypeId;
                    link = "/Orion/Vim/Admin/HyperVServers.aspx";
                    notification = PerformUnderPrimaryLocale(
                        () => string.Format(nodeCount == 1 ? Resources.Notification_VIMNewHyperVNodeFound : Resources.Notification_VIMNewHyperVNodesFound, nodeCount));
                }
                else
                {
                    // Any other platform leaves every notification untouched.
                    log.Warn("Unknown platform.");
                    return;
                }

                var notificationItem = GetNotificationItemById(notificationItemId);
                // Only the existence check is kept. The existing item is replaced by a freshly
                // built one, so an update also resets its timestamp to the current UTC time.
                var createNew = notificationItem == null;
                notificationItem = CreateNotificationItem(notificationItemId, notificationItemTypeId, notification, link);

                if (createNew)
                {
                    InsertNotificationItem(notificationItem);
                }
                else
                {
                    UpdateNotificationItem(notificationItem);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers cannot tell whether the
                // notification changed.
                log.Error(string.Format("Exception occurs - update notification [Platform={0}]", platform), ex);
            }
		}

		//internal methods section
		private static void UpdateMissingCredentialsNotification()
		{
			// This is the combined host and vCenter count for the status, for example 2 hosts plus
			// 1 vCenter gives 3 and the plural message.
			int nodeCount = GetCountByStatus(HostStatus.MissingCredentials);
			Guid itemId = vimMissingCredentialsNotificationItemId;
			Guid typeId = vimMissingCredentialsNotificationItemTypeId;
			string notificationMessage = PerformUnderPrimaryLocale(() =>
				string.Format(nodeCount == 1 ? Resources.Notification_VIMMissingCredentialsForServer : Resources.Notification_VIMMissingCredentialsForServers, nodeCount));
			string URL = "/Orion/Vim/Admin/VMwareServers.aspx";
			UpdateNotificationInDependanceOnNumberInText(itemId, typeId, notificationMessage, URL, nodeCount);
		}

		private static void UpdateBadCredentialsNotification()
		{
			int nodeCount = GetCountByStatus(HostStatus.BadCredentials);
			Guid itemId = vimBadCredentialsNotificationItemId;
			Guid typeId = vimBadCredentialsNotificationItemTypeId;
			string notificationMessage = PerformUnderPrimaryLocale(() =>
				string.Format(nodeCount == 1 ? Resources.Notification_VIMBadCredentialsForServer : Resources.Notification_VIMBadCredentialsForServers, nodeCount));
			const string URL = "/Orion/Vim/Admin/VMwareServers.aspx";
			UpdateNotificationInDependanceOnNumberInText(itemId, typeId, notificationMessage, URL, nodeCount);
		}

		/// <summary>
		/// Updates corrupted credentials notification
		/// </summary>
		public void UpdateCorruptedCredentialsNotification()
		{
			Guid itemId = vimCorruptedCredentialsNotificationItemId;
			Guid typeId = vimCorruptedCredentialsNotificationItemTypeId;
			// The message carries no count, so the simple path is used, and it never deletes the
			// item.
			string notificationMessage = PerformUnderPrimaryLocale(() => Resources.Notification_VIMCorruptedCredentials);

			const string URL = "/Orion/Vim/Admin/VMwareCredentials.aspx";
			UpdateNotificationSimple(itemId, typeId, notificationMessage, URL);
		}

        /// <summary>
        /// Returns true after an insert or update and false if any proxy call threw, in which case
        /// the failure has already been logged.
        /// </summary>
        private static bool UpdateNotificationSimple(Guid itemId, Guid typeId, string notificationMessage, string url)
        {
            try
            {
                var item = GetNotificationItemById(itemId);
                if (item == null)
                {
                    item = CreateNotificationItem(itemId, typeId, notificationMessage, url);
                    InsertNotificationItem(item);
                }
                else
                {
                    // The existing item keeps its timestamp and its remaining fields, and only the
                    // title and URL change.
                    item.Title = notificationMessage;
                    item.Url = url;
                    UpdateNotificationItem(item);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Exception occurs - update notification [typeId={0}, itemId={1}]", typeId, itemId), ex);
                return false;
            }
        }

		private static bool UpdateNotificationInDependanceOnNumberInText(Guid itemId, Guid typeId, string notificationMessage, string url, int count)
		{
			
			try
			{
				var item = GetNotificationItemById(itemId);

				// A count of zero or less removes the item if it exists. Otherwise a missing item
				// is inserted, and an existing item is compared with the number found in its
				// stored title.
				if (count <= 0)
				{
					if (item != null)
						DeleteNotificationItem(item.Id);
				}
				else if (item == null)
				{
					item = CreateNotificationItem(itemId, typeId, notificationMessage, url);
					InsertNotificationItem(item);
				}
				else
				{
					int storedCount;

					// If the stored title does not hold exactly one number, the item is left as it
					// is and the method still returns true.
					if (ParseNumberFromText(item.Title, out storedCount))
					{
						// With a stored "5 servers", a count of 3 only retitles the item and keeps
						// its date. A count of 7 rebuilds the item with the current UTC time.
						if (count <= storedCount)
						{
							item.Title = notificationMessage;
						}
						else
						{
							item = CreateNotificationItem(itemId, typeId, notificationMessage, url);
						}
						
						UpdateNotificationItem(item);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				log.Error(string.Format("Exception occurs - update notification [typeId={0}, itemId={1}]", typeId, itemId), ex);
				return false;
			}
		}

		private static NotificationItem CreateNotificationItem(Guid id, Guid typeId, string title, string url)
		{
			// Every item built here gets the current UTC time, so callers that rebuild an existing
			// item also refresh its timestamp.
			return new NotificationItem(id, title, null, DateTime.UtcNow, false, typeId, url, null, null);
		}

		private static void InsertNotificationItem(NotificationItem item)
		{
			try
			{
				// A new proxy is created for each call and disposed afterwards. Errors reported by
				// the proxy go to BusinessLayerExceptionHandler, while exceptions reaching this
				// catch are logged and rethrown.
				using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(BusinessLayerExceptionHandler))
				{
					proxy.InsertNotificationItem(item);
				}
			}
			catch (Exception ex)
			{
				log.Error("Exception occurs - insert of notification item", ex);
				throw;
			}
		}

		private static void UpdateNotificationItem(NotificationItem item)
		{
			try
			{
				using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(BusinessLayerExceptionHandler))
				{
					proxy.UpdateNotificationItem(item);
				}
			}
			catch (Exception ex)
			{
				log.Error("Exception occurs - update of notification item", ex);
				throw;
			}
		}

		private static void DeleteNotificationItem(Guid itemId)
		{
			try
			{
				using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(BusinessLayerExceptionHandler))
				{
					proxy.DeleteNotificationItemById(itemId);
				}
			}
			catch (Exception ex)
			{
				log.Error("Exception occurs - delete of notification item", ex);
				throw;
			}
		}

		private static NotificationItem GetNotificationItemById(Guid itemId)
		{
			try
			{
				using (var proxy = CoreBusinessLayerProxy.CreateCoreBusinessLayerProxy(BusinessLayerExceptionHandler))
				{
					// Callers treat a null result as meaning that no item has this ID.
					return proxy.GetNotificationItemById(itemId);
				}
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Can't obtain latest notification item: [itemId:{0}]: {1}", itemId, ex);
				throw;
			}
		}

		/// <summary>
		/// Succeeds only when the text contains exactly one run of digits that fits in an int. "3
		/// servers" yields 3, while "2 of 10", "no servers" and "99999999999" all return false with
		/// num left at 0.
		/// </summary>
		private static bool ParseNumberFromText(string text, out int num)
		{
			num = 0;

			string pattern = @"\d+";
			var matches = Regex.Matches(text, pattern);
			if (matches != null && matches.Count == 1)
			{
				return int.TryParse(matches[0].Value, out num);
			}
			return false;
		}

        private static void BusinessLayerExceptionHandler(Exception ex)
        {
            log.Error(ex);
        }

        private static string PerformUnderPrimaryLocale(Func<string> method)
        {
            // Only the resource lookup and formatting inside the delegate run in the
            // primary-locale scope, which is disposed as soon as the string is returned.
            using (LocaleThreadState.EnsurePrimaryLocale())
            {
                return method();
            }
        }

        private static int GetCountByStatus(HostStatus hostStatus)
        {
            return ServiceLocator.GetService<IHostDAL>().GetHostsCountByStatus(hostStatus) +
                ServiceLocator.GetService<IVCenterDAL>().GetVCentersCountByStatus(hostStatus);
        }
	}
}
