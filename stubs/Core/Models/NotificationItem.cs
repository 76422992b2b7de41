// Stand-in for the monitoring platform's notification item.
using System;

namespace ValteMex.Orion.Core.Common.Models
{
	public class NotificationItem
	{
		public NotificationItem(Guid id, string title, string description, DateTime createdUtc, bool ignored, Guid typeId, string url, DateTime? acknowledgedUtc, string acknowledgedBy)
		{
			Id = id;
			Title = title;
			Description = description;
			CreatedUtc = createdUtc;
			Ignored = ignored;
			TypeId = typeId;
			Url = url;
			AcknowledgedUtc = acknowledgedUtc;
			AcknowledgedBy = acknowledgedBy;
		}

		public Guid Id { get; private set; }

		public string Title { get; set; }

		public string Description { get; private set; }

		public DateTime CreatedUtc { get; private set; }

		public bool Ignored { get; private set; }

		public Guid TypeId { get; private set; }

		public string Url { get; set; }

		public DateTime? AcknowledgedUtc { get; private set; }

		public string AcknowledgedBy { get; private set; }
	}
}
