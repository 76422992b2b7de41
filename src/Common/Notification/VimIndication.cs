using System;
using System.Collections.Generic;
using ValteMex.Orion.Core.Common.Indications;

namespace ValteMex.VIM.Common.Notification
{
	/// <summary>
	/// An indication about one virtual entity, reported to the platform after a save that creates,
	/// changes or deletes it.
	/// </summary>
	/// <typeparam name="TModel">The entity's model; its type name is the kind of entity reported.</typeparam>
	public abstract class VimIndication<TModel> where TModel : class
	{
		private readonly IndicationType indicationType;
		private readonly TModel model;
		private readonly TModel originalModel;
		private readonly int id;

		protected VimIndication(IndicationType indicationType, TModel model, TModel originalModel, int id)
		{
			this.indicationType = indicationType;
			this.model = model;
			this.originalModel = originalModel;
			this.id = id;
		}

		public void ReportIndication()
		{
			ReportIndication(true);
		}

		/// <summary>
		/// Reports the type, the kind of entity and its ID. For a change, and unless
		/// <paramref name="withProperties"/> is false, the original values of the plain properties
		/// that differ in the new model go too, each as "Original.Name".
		/// </summary>
		public void ReportIndication(bool withProperties)
		{
			var properties = new Dictionary<string, object> { { "ID", id } };
			if (withProperties && model != null && originalModel != null)
			{
				foreach (var property in typeof(TModel).GetProperties())
				{
					if (!IsPlainValue(property.PropertyType))
					{
						continue;
					}
					object originalValue = property.GetValue(originalModel, null);
					if (!Equals(originalValue, property.GetValue(model, null)))
					{
						properties.Add("Original." + property.Name, originalValue);
					}
				}
			}
			IndicationReporter.ReportIndication(indicationType, typeof(TModel).Name, properties);
		}

		private static bool IsPlainValue(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(Guid);
		}
	}
}
