/// <summary>
/// Leaderboard id constants.
/// </summary>
public static class leader
{
   /// <summary>
   /// A const, so its value is compiled into every caller.
   /// </summary>
   public const string leaderboard_flying_robot_hero_gangster__grand_city_runner = "YOUR_LEADERBOARD_ID";
}
