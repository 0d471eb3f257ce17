// Stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt: Global.cs names its
// three namespaces and calls nothing in them, so each holds only a placeholder.
namespace GoogleMobileAds { internal class Placeholder { } }
namespace GoogleMobileAds.Api { internal class Placeholder { } }
namespace GoogleMobileAds.Common { internal class Placeholder { } }
