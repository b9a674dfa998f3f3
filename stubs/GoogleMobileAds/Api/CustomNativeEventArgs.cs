// A plain stand-in for the ads plugin's CustomNativeEventArgs, not the plugin: nothing reads its members.
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
