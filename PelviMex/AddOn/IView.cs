namespace PelviMex.AddOn
{
	/// <summary>
	/// Something a view container can lay out and fill with its body.
	/// </summary>
	public interface IView
	{
		bool OmitFromLayout { get; }
		void AddBodyToContainer(IViewContainer viewContainer);
	}
}
