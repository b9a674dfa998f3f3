// A plain stand-in for the ads plugin's AdRequest, not the plugin: nothing reads its members.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
