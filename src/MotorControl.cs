public class MotorControl
{
	public static int totalscore = 0;   // the race's score
}
