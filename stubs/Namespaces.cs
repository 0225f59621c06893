// Stand-ins for the Facebook and App42 SDKs, which the scripts name in `using` lines only.
namespace Facebook { }
namespace com.shephertz.app42.paas.sdk.csharp { }
namespace com.shephertz.app42.paas.sdk.csharp.gamescore { }
