using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.alerts
{
	/// <summary>
	/// What every alert of the cache shares: its key (the same problem has the same key from one
	/// refresh to the next, so it stays viewed), its title and importance. Alerts that do not come
	/// from the engine have no asapi.Alert and no tips.
	/// </summary>
	public abstract class AlertBase : IAlert
	{
		private readonly string key_;
		private readonly string title_;
		private readonly AlertCategory category_;

		protected AlertBase( string key, string title, AlertCategory category )
		{
			key_ = key;
			title_ = title;
			category_ = category;
		}

		public string Key
		{
			get { return key_; }
		}

		public string Title
		{
			get { return title_; }
		}

		public bool Show
		{
			get { return true; }
		}

		public bool Viewed { get; set; }

		public AlertCategory AlertCategory
		{
			get { return category_; }
		}

		public virtual asapi.Alert Alert
		{
			get { return null; }
		}

		public virtual List<Tip> Tips
		{
			get { return new List<Tip>(); }
		}
	}
}
