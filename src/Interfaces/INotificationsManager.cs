/*
 * Declares the notification refreshes; the example calls the new-nodes refresh with a count of 3
 * for VMware.
 */
using ValteMex.VIM.Common;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Notifications.NotificationsManager"/>.</summary>
	public interface INotificationsManager
	{
		void UpdateCredentialsNotifications();
		void UpdateNewNodesFoundNotification(int nodeCount, VirtualizationPlatform platform);
		void UpdateCorruptedCredentialsNotification();
	}
}
