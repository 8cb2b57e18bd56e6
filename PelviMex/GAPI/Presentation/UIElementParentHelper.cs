/*
 * Walks the WPF logical tree below an element depth-first, running the action on each descendant
 * after that descendant's own children (post-order), never on the starting element. Children that
 * are not DependencyObjects, such as plain strings, still receive the action but are not descended
 * into.
 */
using System;
using System.Windows;

namespace PelviMex.GAPI.Presentation
{
	public class UIElementParentHelper
	{
		public static void ExecuteOnEachDescendant<T>(T parent, Action<object> action)
		{
			// The three branches differ only in which LogicalTreeHelper.GetChildren overload they
			// call.
			if (parent is FrameworkContentElement)
			{
				foreach (object child in LogicalTreeHelper.GetChildren(parent as FrameworkContentElement))
				{
					ExecuteOnEachDescendant(child, action);
					action(child);
				}
			}
			else if (parent is FrameworkElement)
			{
				foreach (object child in LogicalTreeHelper.GetChildren(parent as FrameworkElement))
				{
					ExecuteOnEachDescendant(child, action);
					action(child);
				}
			}
			else if (parent is DependencyObject)
			{
				foreach (object child in LogicalTreeHelper.GetChildren(parent as DependencyObject))
				{
					ExecuteOnEachDescendant(child, action);
					action(child);
				}
			}
		}
	}
}
