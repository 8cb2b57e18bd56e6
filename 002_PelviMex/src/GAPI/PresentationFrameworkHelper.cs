/*
 * Walks a WPF logical tree depth-first and runs a callback on every descendant, reaching each
 * child only after all of its own descendants.
 */
using System;

namespace PelviMex.GAPI
{
    using System.Windows;
    public class PresentationFrameworkHelper
    {
        /// <summary>
        /// The parent itself never gets the callback. Children that are not DependencyObjects, such
        /// as plain strings, still get it, but they match no branch, so recursion stops there.
        /// </summary>
        public static void ExecuteOnEachDescendant<T>(T parent, Action<Object> action)
        {
            if (parent is FrameworkContentElement)
            {
                foreach (Object obj in LogicalTreeHelper.GetChildren(parent as FrameworkContentElement))
                {
                    ExecuteOnEachDescendant(obj, action);
                    action.Invoke(obj);
                }
            }
            else if(parent is FrameworkElement)
            {
                foreach (Object obj in LogicalTreeHelper.GetChildren(parent as FrameworkElement))
                {
                    ExecuteOnEachDescendant(obj, action);
                    action.Invoke(obj);
                }
            }
            else if(parent is DependencyObject)
            {
                foreach (Object obj in LogicalTreeHelper.GetChildren(parent as DependencyObject))
                {
                    ExecuteOnEachDescendant(obj, action);
                    action.Invoke(obj);
                }
            }
             
        }
    }
}
