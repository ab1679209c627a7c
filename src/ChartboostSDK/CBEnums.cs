namespace ChartboostSDK
{
	/**
	 * A CBClickError indicates a problem occurred when resolving a click URI
	 */
	public enum CBClickError
	{	
		/**
		 * The URI could not be generated.
		 * 
		 * This normally indicates that the URI format is invalid.
		 */
		UriInvalid,	
		
		/**
		 * The URI format was not recognized.
		 */
		UriUnrecognized,
		
		/**
		 * An age gate was presented to the user for whom the clicked item is not allowed.
		 */
		AgeGateFailure,	
		
		/**
		 * An unknown error occured.
		 */
		Internal
	}
	
	/**
	 * A CBLevelType indicates the different level types in Chartboost.
	 * If Google Play services or Amazon Whispersync for Games are used, this must be appropriately set in code as well as the Chart must be setup for the leaderboard
	 */
	public enum CBLevelType
	{	
		/**
		 * The Highest Level Reached calculates the highest level reached in the game
		 */
		HIGHEST_LEVEL_REACHED = 1,
		
		/**
		 * Current Area is used when there are multiple areas that can be played and the user wants to see the performance in a specific area. 
		 * For example {@code Jungle (999)}, {@code Savannah (350)}. 
		 * In the above example if the user had played more levels in Savannah than in the Jungle then they would show the following scores in the leaderboard.
		 */
		CURRENT_AREA = 2,
		
		/**
		 * Character Level is used when characters can level up independent of each other. 
		 * In such cases the user might have multiple characters at the different levels and the user wants to show a combined level to showcase their progression.
		 */
		CHARACTER_LEVEL = 3,
		
		/**
		 * Custom level type where the highest level is relevant, easy to advance, and come frequently
		 */
		OTHER_SEQUENTIAL = 4,
		
		/**
		 * Custom level type where the highest level is relevant, but it's not easy to advance and doesn't come so frequently
		 */
		OTHER_NONSEQUENTIAL = 5,
	}
	
	/// <summary>
	/// Values are pinned explicitly so the numeric codes stay fixed if members are reordered or new
	/// ones are inserted.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Zero is the enum's default, so an unset field or a cast from 0 reads as Ignore.
		/// </summary>
		Ignore = 0,
		RespectButtons = 1,
		/// <summary>
		/// Casting an integer outside 0 to 2 still compiles but yields an unnamed value.
		/// </summary>
		Respect = 2,
	}

}
