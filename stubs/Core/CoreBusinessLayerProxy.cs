// Stand-in for the monitoring platform's business layer: its notification-item calls work on one in-memory store per process.
using System;
using System.Collections.Concurrent;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.Orion.Core.Common
{
	public sealed class CoreBusinessLayerProxy : IDisposable
	{
		private static readonly ConcurrentDictionary<Guid, NotificationItem> NotificationItems = new ConcurrentDictionary<Guid, NotificationItem>();

		private readonly Action<Exception> errorHandler;

		private CoreBusinessLayerProxy(Action<Exception> errorHandler)
		{
			this.errorHandler = errorHandler;
		}

		public static CoreBusinessLayerProxy CreateCoreBusinessLayerProxy(Action<Exception> errorHandler)
		{
			return new CoreBusinessLayerProxy(errorHandler);
		}

		/// <summary>An item whose id is already stored is refused and handed to the error handler.</summary>
		public void InsertNotificationItem(NotificationItem item)
		{
			if (!NotificationItems.TryAdd(item.Id, Copy(item)))
			{
				errorHandler(new InvalidOperationException("Notification item " + item.Id + " already exists."));
			}
		}

		/// <summary>An item that is not stored is refused and handed to the error handler.</summary>
		public void UpdateNotificationItem(NotificationItem item)
		{
			NotificationItem stored;
			if (!NotificationItems.TryGetValue(item.Id, out stored) || !NotificationItems.TryUpdate(item.Id, Copy(item), stored))
			{
				errorHandler(new InvalidOperationException("Notification item " + item.Id + " does not exist."));
			}
		}

		public void DeleteNotificationItemById(Guid itemId)
		{
			NotificationItem removed;
			NotificationItems.TryRemove(itemId, out removed);
		}

		/// <summary>A copy of the stored item, as a call across the wire gives; null when absent.</summary>
		public NotificationItem GetNotificationItemById(Guid itemId)
		{
			NotificationItem stored;
			return NotificationItems.TryGetValue(itemId, out stored) ? Copy(stored) : null;
		}

		public void Dispose()
		{
		}

		private static NotificationItem Copy(NotificationItem item)
		{
			return new NotificationItem(item.Id, item.Title, item.Description, item.CreatedUtc, item.Ignored, item.TypeId, item.Url, item.AcknowledgedUtc, item.AcknowledgedBy);
		}
	}
}
