public class BikeSelection
{
	public static int[] bikebuyed = new int[] { 1, 0, 0, 0, 0 };   // the first bike is owned from the start
	public static int levelselected;
	public static int soundoff;
}
