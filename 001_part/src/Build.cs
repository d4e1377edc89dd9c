/// <summary>
/// The build flavour switches. BUILDTYPE DEBUG draws the DebugScreen overlay and enables the corner
/// touch that toggles it. ANDROIDTYPE picks the store for the rate-app URL and deals.
/// </summary>
public class Build
{
	public enum BuildType
	{
		RELEASE,
		DEBUG,
		OneSigIpad
	};
	
	public enum AndroidType
	{
		None,
		Google,
		Amazon
	};
	
	public static BuildType BUILDTYPE = BuildType.RELEASE;
	public static AndroidType ANDROIDTYPE = AndroidType.None;
}
