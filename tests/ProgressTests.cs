// Achievements, missions and the end of a run, driven through Org, Achiv, MisjeTabl, MisjePasek and End.
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests : World
{
	/// <summary>
	/// Looked up by name on every access, so after EngineLoop.Reset and a new Launch it refers to
	/// the newly found object.
	/// </summary>
	static Achiv Achiv { get { return Find<Achiv>("Achivmenty"); } }

	/// <summary>Ends a run as Org.KWyjscie does and lets the end screen count it out.</summary>
	static End EndRun(float floor, float coins, float destruction)
	{
		// Floor, coins and destruction are set before KWyjscie, which reads them. The 900 frames
		// let the end screen finish counting before End is looked up.
		Org.instance.pietro = floor;
		End.CollectedCoins = coins;
		End.DestructScore = destruction;
		Org.instance.KWyjscie();
		EngineLoop.Tick(900);
		return Find<End>("End");
	}

	[Fact]
	public void AnAchievementPopsUpIsSavedAndListedUntilClosed()
	{
		Launch();
		// Raising the flag alone shows nothing; Obsuga_Achiv then starts the pop-up for
		// achievement 0.
		Org.instance.PolicTrzy = true;
		Org.instance.Obsuga_Achiv();
		EngineLoop.Tick(20);
		Assert.Equal("LIKE A TIGER", Achiv.tytulLab1.text);
		Assert.True(Achiv.AchivObj.GetComponent<AchivSkr>().obliczaj);
		Assert.True(Time.timeScale < 1);
		// Saved as 14 characters of 0 and 1, one per achievement with index 0 first; only the
		// first is set here.
		Assert.Equal("10000000000000", PlayerPrefs.GetString("AchivMent"));
		EngineLoop.Tick(200);
		Assert.False(Achiv.AchivObj.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Taken before the tap, because GameObject.Find only finds active objects and the list
		// hides this button.
		GameObject stats = GameObject.Find("BtnStats");
		Program.Run(new[] { "tap", "BtnStats" });
		AchivShow list = Find<AchivShow>("AchivShow(Clone)");
		EngineLoop.Tick(5);
		Assert.Equal("LIKE A TIGER", list.AchivObj[0].tytul.text);
		Assert.Equal("DEFEAT 5 POLICE OFFICERS IN A ROW", list.AchivObj[1].Opis.text);
		Assert.True(list.AchivObj[0].Puhar.activeSelf);
		Assert.False(list.AchivObj[1].Puhar.activeSelf);
		Assert.False(stats.activeSelf);
		// Closing the list destroys it after frames and shows the stats button again; a new tap
		// opens a fresh list.
		Program.Run(new[] { "tap", "btzZ" });
		EngineLoop.Tick(30);
		Assert.True(list == null);
		Assert.True(stats.activeSelf);
		Program.Run(new[] { "tap", "BtnStats" });
		Assert.NotNull(GameObject.Find("AchivShow(Clone)"));
	}

	[Fact]
	public void AchievementsPlayOneAtATimeOnceEachAndStaySaved()
	{
		Launch();
		Org org = Org.instance;
		// Both flags are up, yet one call marks only achievement 0. The second plays only after
		// the first pop-up's 300 frames have passed.
		org.PolicTrzy = org.PolicPiec = true;
		org.Obsuga_Achiv();
		Assert.True(Achiv.AchivMent[0]);
		Assert.False(Achiv.AchivMent[1]);
		EngineLoop.Tick(300);
		org.Obsuga_Achiv();
		Assert.Equal("ENTER THE DRAGON", Achiv.tytulLab1.text);
		EngineLoop.Tick(200);

		// Reloads from the saved prefs: both are already marked, so the same flags start no pop-up
		// and leave the string at "11000000000000".
		EngineLoop.Reset();
		Launch();
		Assert.True(Achiv.AchivMent[0] && Achiv.AchivMent[1]);
		Org.instance.PolicTrzy = Org.instance.PolicPiec = true;
		Org.instance.Obsuga_Achiv();
		Assert.False(Achiv.wykonuje);
		Assert.Equal("11000000000000", PlayerPrefs.GetString("AchivMent"));
	}

	[Fact]
	public void AMissionIsCheckedCountedOnItsBarAndReplaced_TheNinthAddsAStarAndSavesTheMissionLevel()
	{
		// Eight missions of the first tier done, mission 0 the only one neither done nor drawn.
		PlayerPrefs.SetString("MisjeDoOsiag", "000111111011" + new string('0', 25));
		// Mission 9, in the first bar, needs 2000 coins; from 1900, the 300 coins of the next run
		// complete it.
		PlayerPrefs.SetString("WylosowaneMis", "9,1,2");
		PlayerPrefs.SetFloat("TotalCoins", 1900);
		Launch();
		MisjePasek bar = Find<MisjePasek>("MisjePasek1");
		MisjeTabl tabl = Find<MisjeTabl>("MisjeTabl");
		Assert.Equal("COLLECT 2000 COINS ", bar.TytulLab.text);
		Assert.Equal(0, Achiv.LvlMision);
		Assert.False(tabl.Gwiazdka[0].activeSelf);
		// The bar shows the done missions over nine: 8 / 9 here.
		Assert.Equal(8 / 9f, tabl.prelPasek.sliderValue, 3);

		EndRun(10, 300, 0);
		Assert.Equal('1', PlayerPrefs.GetString("MisjeDoOsiag")[9]);

		// The level, its star and the replacement draw appear at this following end of run, not at
		// the one that completed mission 9.
		EndRun(10, 0, 0);
		Assert.Equal(1, Achiv.LvlMision);
		Assert.True(tabl.Gwiazdka[0].activeSelf);
		Assert.Equal("BEGINNER'S LUCK", tabl.StopienLeb.text);
		Assert.Equal(1, PlayerPrefs.GetInt("LvlMision"));
		Assert.Equal(0f, tabl.prelPasek.sliderValue, 3); // the bar starts the next level
		// Mission 9, now done, is replaced by 0, the only first-tier mission left.
		Assert.Equal("0,1,2", PlayerPrefs.GetString("WylosowaneMis"));
		Assert.Equal(Achiv.MisjeTytuly[0], bar.TytulLab.text);

		EngineLoop.Reset();
		Launch();
		Assert.Equal(1, Achiv.LvlMision);
	}

	[Fact]
	public void TheFirstLaunchDrawsThreeMissionsAndTheLevelFollowsCompletedOnes()
	{
		Launch();
		int[] drawn = Achiv.WylosowaneMis;
		// Three distinct ids, all within 0 to 11.
		Assert.Equal(3, drawn.Distinct().Count(i => i >= 0 && i < 12));
		Assert.Equal(string.Join(",", drawn), PlayerPrefs.GetString("WylosowaneMis"));

		// 20 missions done: level 2, two stars, and the next draw comes from the third tier (24-35).
		EngineLoop.Reset();
		// 20 ones and 17 zeros, 37 flags in all.
		PlayerPrefs.SetString("MisjeDoOsiag", new string('1', 20) + new string('0', 17));
		PlayerPrefs.SetString("WylosowaneMis", "20,21,22");
		Launch();
		MisjeTabl tabl = Find<MisjeTabl>("MisjeTabl");
		Assert.Equal(2, Achiv.LvlMision);
		Assert.Equal("RISING STAR", tabl.StopienLeb.text);
		Assert.Equal(new[] { true, true, false, false }, tabl.Gwiazdka.Take(4).Select(g => g.activeSelf));
		Achiv.WymienMisjeNaNowa(21, 1);
		Assert.InRange(Achiv.WylosowaneMis[1], 24, 35);
	}

	[Fact]
	public void TheEndOfARunCountsCoinsFloorsDestructionAndExperience()
	{
		PlayerPrefs.SetFloat("TotalCoins", 1000);
		Launch();
		// From 1000 coins, 300 more give 1300. A destruction of 4500 at 2000 per level is 2.25,
		// giving level 2 and a saved fraction (skala) of 0.25.
		End end = EndRun(120, 300, 4500);
		Assert.Equal("1300", end.TotalLebCons.text);
		Assert.Equal("2", end.lebExp.text);
		Assert.Equal(1300f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(120f, PlayerPrefs.GetFloat("HigfFlrAch"));
		Assert.Equal(4500f, PlayerPrefs.GetFloat("rekordScore"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("YourLevel"));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("skala"));
		lebExpLewel shown = Find<lebExpLewel>("lebExpLewel");
		Assert.Equal("2", shown.lewelExp.text);
		Assert.Equal("1300", shown.TotalCoiins.text);
	}

	[Fact]
	public void RecordsAreKeptOnlyWhenBeatenAndCoinsAddUp()
	{
		// This first run beats neither record, so both stay and neither record mark shows; only
		// coins (1000 + 250) and the score add up.
		PlayerPrefs.SetFloat("HigfFlrAch", 100);
		PlayerPrefs.SetFloat("rekordScore", 5000);
		PlayerPrefs.SetFloat("TotalCoins", 1000);
		Launch();
		End end = EndRun(80, 250, 3000);
		Assert.Equal(100f, PlayerPrefs.GetFloat("HigfFlrAch"));
		Assert.Equal(5000f, PlayerPrefs.GetFloat("rekordScore"));
		Assert.False(end.Record1.activeSelf || end.Record2.activeSelf);
		Assert.Equal(1250f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(3000f, PlayerPrefs.GetFloat("totalScore"));

		// Both records beaten: 150 and 6000 are kept, coins reach 1250 + 100 = 1350, and
		// TotalScoreD sums the two runs, 3000 + 6000.
		EndRun(150, 100, 6000);
		Assert.Equal(150f, PlayerPrefs.GetFloat("HigfFlrAch"));
		Assert.Equal(6000f, PlayerPrefs.GetFloat("rekordScore"));
		Assert.True(end.Record1.activeSelf && end.Record2.activeSelf);
		Assert.Equal(1350f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(9000f, PlayerPrefs.GetFloat("TotalScoreD"));
	}

	[Fact]
	public void ExperienceGivesALevelEvery2000UpTo90()
	{
		// 178500 + 5000 = 183500, and 183500 / 2000 = 91.75, yet the level stops at 90.
		PlayerPrefs.SetFloat("YourLevel", 89);
		PlayerPrefs.SetFloat("TotalScoreD", 178500);
		Launch();
		EndRun(10, 0, 5000);
		Assert.Equal(90, Org.instance.YourLevel);
		Assert.Equal(90f, PlayerPrefs.GetFloat("YourLevel"));
		Assert.Equal(183500f, PlayerPrefs.GetFloat("TotalScoreD"));
	}
}
