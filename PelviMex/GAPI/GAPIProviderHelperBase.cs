/*
 * Holds the minimum clipped element size, in pixels, below which bounds are discarded.
 */
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
	public abstract class GAPIProviderHelperBase
	{
		#region Constants

		public const uint MinElementPixels = 5;
		#endregion Constants 
	}
}
