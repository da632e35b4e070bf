using Example;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// Hunt &amp; peck's cooldown across two runs of the game on the same device.
/// </summary>
public class HuntPeckSaveTests
{
	const string Street = "SantaBarbara_Exterior_normal";
	const string Hunt = "Level/3 - Markers/hunt_seagull/Seagull(Clone)";

	/// <summary>
	/// The seagull tapped in one run pays; the app quits (the save is written), and the next run,
	/// a new process with the device's save file, finds it in its cooldown: the tap pays nothing.
	/// </summary>
	[Fact]
	public void AHuntsCooldownOutlastsARestart()
	{
		gtSingleton<HuntPeckManager>.Destroy();
		using (HuntPlayer first = new HuntPlayer())
		{
			first.Travel(Street);
			Assert.True(Phone.Tap(Hunt));
			Phone.RunUntilIdle();
			Assert.Contains("RewardObject", Phone.Screen());
			EnginePlayer.Quit();
		}
		gtSingleton<HuntPeckManager>.Destroy();
		using (HuntPlayer second = new HuntPlayer())
		{
			second.Travel(Street);
			Assert.True(Phone.Tap(Hunt));
			Phone.RunUntilIdle();
			Assert.DoesNotContain("RewardObject", Phone.Screen());
			gtSerializationManager.WipeSave();
		}
		gtSingleton<HuntPeckManager>.Destroy();
	}
}
