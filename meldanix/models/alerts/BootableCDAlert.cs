using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.models.alerts
{
	/// <summary>
	/// The advice to make a bootable diagnostic CD, given where the product offers one
	/// (CREATE_BOOTABLE_MEDIA_LINK).
	/// </summary>
	public class BootableCDAlert : AlertBase
	{
		public BootableCDAlert()
			: base( "BootableCD", MeldanixLocalization.GetString( "recommendedTipDescription" ), AlertCategory.INFORMATIVE_ALERT )
		{
		}
	}
}
