/*
 * Holds shared static game settings: the current level and player numbers, plus four parallel
 * ten-entry tables of time limit, maximum speed, enemy count and objective text.
 */
using UnityEngine;

public class GameConstants {
	public static int currentLevelNumber=1;
	public static int currentPlayerNumber=1;
	/// <summary>
	/// The same index describes one entry across all four arrays, and indexes run from 0 to 9; for
	/// example, index 3 gives 400, 15, 2 and the fourth objective.
	/// </summary>
	public static float [] timeLevelVise={180,200,400,400,400,400,500,500,500,600};
	public static float [] MaxSpeed={12,13,14,15,16,17,18,20,22,25};
	public static int [] NumberOfEnemies={1,1,2,2,2,2,3,3,3,4};
	public static string [] ObjectiveStrings={
		"Chase the gangster and hit him.",
		"Rush the car and destroy enemy car. ",
		"Hit the mobs car to save the town.",
		"Chase 2 enemy cars to save people. ",
		"Thieves are scattered in city find and destroy their cars. ",
		"Two cars are moving toward P.M house stop them by hitting.",
		"Filibuster cars are running away. Chase and hit them all. ",
		"You are running out of time. Kill the mobs in time. ",
		"Hit the cars destroying innocent people in city. ",
		"Stop the terrorist going to shot in different areas of city. "};
	
}
