using SDK.Api;

/// <summary>
/// The SDK objects the scenes share. sdkControl is created, and so the SDK started, on first use.
/// </summary>
public class ConstantSdk {
	static SDKControl control;

	public static SDKControl sdkControl {
		get {
			if (control == null)
				control = new SDKControl ();
			return control;
		}
	}

	public static RewaredAdControl rewardAds;
}
