// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): licensing.
// It holds no key and knows no product: every licence is refused, always.
using System;

namespace Haestad.LicensingFacade
{
    public enum LicensePlatformType { Desktop }

    public enum ProductId { WaterCAD = 1, DarwinCalibrator = 2, DarwinScheduler = 3 }

    public class ProductRelease
    {
        public ProductRelease(ProductId product, string version)
        {
            Product = product;
            Version = version;
        }

        public ProductId Product { get; private set; }
        public string Version { get; private set; }
    }

    /// <summary>Thrown wherever the SDK needs a licence: the stand-in never grants one.</summary>
    public class LicenseException : Exception
    {
        public LicenseException(string what)
            : base("Not licensed: " + what + ". This SDK stand-in refuses every licence.")
        {
        }
    }

    public class License
    {
        private License(ProductRelease release)
        {
            Release = release;
        }

        public ProductRelease Release { get; private set; }

        public static License Default(ProductRelease release)
        {
            return new License(release);
        }

        /// <summary>Always refuses.</summary>
        public void StartDesktop(bool showDialogs)
        {
            throw Refusal(this);
        }

        internal static LicenseException Refusal(License license)
        {
            return new LicenseException(license == null ? "no licence given"
                : "product " + (int)license.Release.Product + " release " + license.Release.Version);
        }
    }
}
