/// <summary>
/// Holds a static soundoff flag that the tests expect settings to toggle between 0 and 1.
/// </summary>
public class Mycamera
{
	public static int soundoff;
}
