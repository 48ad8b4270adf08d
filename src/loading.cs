/// <summary>
/// Holds a static soundoff flag that the tests reset and expect settings to toggle.
/// </summary>
public class loading
{
	public static int soundoff;
}
