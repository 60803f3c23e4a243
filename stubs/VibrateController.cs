// Stand-in for the phone vibration device (Microsoft.Devices), which a desktop does not have:
// Start is accepted and nothing vibrates.
using System;

namespace Microsoft.Devices
{
    public class VibrateController
    {
        public static VibrateController Default = new VibrateController();

        public void Start(TimeSpan duration)
        {
        }
    }
}
