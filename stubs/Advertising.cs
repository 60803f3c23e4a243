// Stand-in for the phone ad service (Microsoft.Advertising.Mobile.Xna), which is not rebuilt:
// CreateAd hands back an ad that shows nothing.
using Microsoft.Xna.Framework;

namespace Microsoft.Advertising.Mobile.Xna
{
    public class DrawableAd
    {
    }

    public class AdGameComponent
    {
        public static AdGameComponent Current = new AdGameComponent();

        public DrawableAd CreateAd(string adUnitId, Rectangle position, bool autoRefresh)
        {
            return new DrawableAd();
        }
    }
}
