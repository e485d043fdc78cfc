/// <summary>
/// The stage's result.
/// </summary>
public class Game {

	public static bool is_clear;
	public static bool is_failed;
}
