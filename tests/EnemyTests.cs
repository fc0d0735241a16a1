/*
 * Drives levels with "hit" and "wait" commands through Do and checks which objects Shown reports
 * and a car's Rigidbody speed.
 */
using UnityEngine;
using Xunit;

// The enemy cars' own classes: Enemies_Health, EraseEnemy and SpeedHandlerScript.
public class EnemyTests : Play
{
	[Fact]
	public void DestroyedEnemyCountsOnceHoweverOftenItIsDestroyed()
	{
		StartLevel(3);
		// The hit that empties the bar and the enabled EraseEnemy each destroy the car.
		Do("hit EnemyAICarNew 20", "wait 4");
		Assert.False(Shown("EnemyAICarNew"));
		Assert.False(Shown("LevelCompleteDialogue"));
		Assert.True(Shown("GamePlayControls"));
		// The level completes only once CioCarAI is caught too, so the twice-destroyed car counted
		// once.
		Do("hit CioCarAI", "wait 4");
		Assert.True(Shown("LevelCompleteDialogue"));
	}

	[Fact]
	public void EnabledEraseEnemyRemovesItsCarAndDisabledOneDoesNot()
	{
		StartLevel(1);
		Do("hit EnemyAICarNew", "wait 1");
		Assert.True(Shown("EnemyAICarNew"));
		Object.FindObjectOfType<EraseEnemy>().enabled = true;
		Do("wait 1");
		Assert.False(Shown("EnemyAICarNew"));
	}

	[Fact]
	public void G14_EnemySpeedIsCappedForTheLevel()
	{
		PlayerPrefs.SetInt("SelectCar", 1);
		foreach (int level in new int[] { 1, 10 })
		{
			Do("click MenuManager.LevelsButton " + level);
			Rigidbody car = Object.FindObjectOfType<SpeedHandlerScript>().GetComponent<Rigidbody>();
			// A speed of 50, the square root of 30² + 40², is set; 0.1 seconds later the magnitude
			// must equal MaxSpeed at index level - 1, to three decimals.
			car.velocity = new Vector3(30, 0, 40);
			Do("wait 0.1");
			Assert.Equal(GameConstants.MaxSpeed[level - 1], car.velocity.magnitude, 3);
			Do("click GameManager.Home");
		}
	}
}
