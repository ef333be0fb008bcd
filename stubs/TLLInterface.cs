/*
 * Stand-in for the maker's licensing library, which can't be had here. It stands for the licence
 * server and always refuses: whatever key it is given, the licence is a demo with no features.
 */
using System.Collections.Generic;

namespace TreeksLicensingLibrary2.EasyIntegration
{
    public sealed class TLLInterface
    {
        public TLLInterface(byte[] publicKeyData, string licenseKey, bool online)
        {
            MyLicense = new License();
        }

        public License MyLicense { get; private set; }

        public sealed class License
        {
            public bool IsDemo { get { return true; } }
            public List<string> AllowedFeatures { get { return new List<string>(); } }
        }
    }
}
