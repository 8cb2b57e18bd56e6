namespace PelviMex.AddOn
{
	/// <summary>
	/// An add-on that is one action item: the loader makes its single instance, then calls
	/// OnAfterLoaded once the goals named by that method's Dependencies attribute are reached. The
	/// pages show its Label and Status and order items by Priority.
	/// </summary>
	public abstract class SingletonActionItemBase
	{
		protected SingletonActionItemBase()
		{
			Status = ActionItemStatus.NotRunning;
		}

		public double Priority { get; set; }

		public string Label { get; set; }

		public ActionItemStatus Status { get; set; }

		public bool OmitFromLayout { get; set; }

		public virtual void OnAfterLoaded()
		{
		}

		/// <summary>
		/// Items without a body of their own add nothing.
		/// </summary>
		public virtual void AddBodyToContainer(IViewContainer viewContainer)
		{
		}
	}
}
