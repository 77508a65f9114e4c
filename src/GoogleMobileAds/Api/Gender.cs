/*
 * Gender values with explicit integers, where Unknown is zero and so is the enum default.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}
}
