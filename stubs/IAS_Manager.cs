// Stand-in for the cross-promotion plug-in's manager: it holds the app's bundle id.
public class IAS_Manager {
	public static IAS_Manager Instance = new IAS_Manager();
	// Set like an Inspector field.
	public string BundleID;
}
