using System;
using System.Windows;
using System.Windows.Controls;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
	public static class ElementExtensions
	{
		/// <summary>
		/// Runs the handler once the WPF element (FrameworkElement or FrameworkContentElement) is
		/// loaded: at once when it already is, otherwise on its first Loaded event. Anything else
		/// is never loaded and the handler does not run.
		/// </summary>
		public static void AddLoadedEventHandler(this object element, Action handler)
		{
			var frameworkElement = element as FrameworkElement;
			var contentElement = element as FrameworkContentElement;
			if ((frameworkElement != null && frameworkElement.IsLoaded) || (contentElement != null && contentElement.IsLoaded))
			{
				handler();
				return;
			}
			RoutedEventHandler onLoaded = null;
			onLoaded = (sender, e) =>
			{
				if (frameworkElement != null)
				{
					frameworkElement.Loaded -= onLoaded;
				}
				else
				{
					contentElement.Loaded -= onLoaded;
				}
				handler();
			};
			if (frameworkElement != null)
			{
				frameworkElement.Loaded += onLoaded;
			}
			else if (contentElement != null)
			{
				contentElement.Loaded += onLoaded;
			}
		}

		/// <summary>
		/// The text the element shows: a text block's or text box's text, or a content control's
		/// content when that is text; the empty string otherwise.
		/// </summary>
		public static string GetDisplayText(this FrameworkElement element)
		{
			if (element is TextBlock)
			{
				return (element as TextBlock).Text;
			}
			if (element is TextBox)
			{
				return (element as TextBox).Text;
			}
			var content = element is ContentControl ? (element as ContentControl).Content : null;
			if (content is TextBlock)
			{
				return (content as TextBlock).Text;
			}
			return content as string ?? "";
		}
	}
}
