using UnityEngine;
using Xunit;

public class LaunchTests : World
{
	[Fact]
	public void LaunchWakesTheSceneAndLoadsTheSavedCoins()
	{
		PlayerPrefs.SetFloat("TotalCoins", 1234);
		Launch();
		Assert.Same(Find<Org>("Org"), Org.instance);
		Assert.Equal(1234f, Org.instance.TotalCoins);
	}
}
