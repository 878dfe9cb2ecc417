// Launch, language, sound and music, menu pages, pause, exit and restart, play time.
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	/// <summary>
	/// Splits the command on single spaces, so "tap btnClickMenu4" reaches Program.Run as the two
	/// arguments "tap" and "btnClickMenu4"; an object name with a space in it cannot be passed this
	/// way.
	/// </summary>
	static void Do(string command) { Program.Run(command.Split(' ')); }
	/// <summary>
	/// Found again on every access instead of being cached, so each use goes through Find afresh.
	/// </summary>
	static ObslMenu Menu { get { return Find<ObslMenu>("ObslMenu"); } }
	static string Label(string name) { return Find<UILabel>(name).text; }

	/// <summary>Launches with the language already chosen, as every launch after the first does.</summary>
	void LaunchChosen(int language = 0)
	{
		// Both prefs must be written before Launch. With JezykPierwszyR at 1 no language panel
		// appears; FirstLaunchAsksForTheLanguage shows the panel when it is unset.
		PlayerPrefs.SetInt("JezykPierwszyR", 1);
		PlayerPrefs.SetInt("WybranyJezyk", language);
		Launch();
	}

	/// <summary>Starts a run from the menu, with the first tutorial seen before, so that it does not stop the time.</summary>
	void StartRun()
	{
		// Set before the tap, so the first tutorial counts as seen and does not stop the time once
		// the run begins.
		Org.instance.tut1Byl = 1;
		Do("tap btnClickMenu4");
		// The 120 frames let the menu reach page 4, and the assertion checks that the run really
		// started.
		EngineLoop.Tick(120);
		Assert.Equal(4, Org.instance.Podstrona);
	}

	[Fact]
	public void LaunchLoadsTheSavedStateAndOpensTheMenu()
	{
		PlayerPrefs.SetFloat("TotalCoins", 1234);
		PlayerPrefs.SetFloat("YourLevel", 3);
		PlayerPrefs.SetInt("SoundS", 1);
		LaunchChosen();
		Assert.Equal(1234f, Org.instance.TotalCoins);
		Assert.Equal(3, Org.instance.YourLevel);
		// Sound true means muted: SoundS 1 gives Org.Sound true and AudioListener.volume 0.
		Assert.True(Org.Sound);
		Assert.True(Menu.WMenu);
		AudioSource music = Menu.SMSource.GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("MuzaMMM", music.clip.name);
		Assert.False(Menu.Klap1.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void FirstLaunchAsksForTheLanguageAndSpreadsTheChoice()
	{
		// Plain Launch, without JezykPierwszyR, so the language panel is created under PanelJ.
		Launch();
		GameObject panel = GameObject.Find("jezykPanel(Clone)");
		Assert.Same(Menu.PanelJ, panel.transform.parent);
		Do("tap BtnLeng1");
		Assert.Equal(1, Menu.WybranyJezyk);
		Assert.Equal(1, LangSkrC.WybJezyk);
		Assert.Equal(1, PlayerPrefs.GetInt("WybranyJezyk"));
		Assert.Equal(1, PlayerPrefs.GetInt("JezykPierwszyR"));
		Assert.Equal("WERBUNG ENTFERNEN", Find<AndrObsluga>("AndrObsluga").napis2dolar.text);
		Assert.Equal("Boxsack", Find<MisjeTabl>("MisjeTabl").stopien[0]);
		Assert.Equal("SPIELEN", Label("TekstPlay"));
		Assert.Equal("LADEN", Label("TekstStore"));
		Assert.Same(LangSkrC.instance.FontDe, Find<UILabel>("TekstRekord").font);
		Assert.Same(LangSkrC.instance.FontDe, Find<UILabel>("TekstCzas").font);
		// The chosen language button turns green and the others stay white.
		Assert.Equal(Color.green, Find<UISprite>("BtnLeng1").color);
		Assert.Equal(Color.white, Find<UISprite>("BtnLeng0").color);
		Do("tap btnOkLeng");
		// The panel's closing takes frames; after 10 it is gone and the bottom anchor is present.
		EngineLoop.Tick(10);
		Assert.Null(GameObject.Find("jezykPanel(Clone)"));
		Assert.NotNull(GameObject.Find("AnchorDolSrodek"));
	}

	[Fact]
	public void LaterLaunchesApplyTheSavedLanguage()
	{
		LaunchChosen(4);
		Assert.Null(GameObject.Find("jezykPanel(Clone)"));
		Assert.Equal("GRAJ", Label("TekstPlay"));
		Assert.Equal("USUNIĘCIE REKLAM", Find<AndrObsluga>("AndrObsluga").napis2dolar.text);
	}

	[Fact]
	public void LanguageRules()
	{
		// Language 2 fills the labels with the Russian texts that the two asserts below keep.
		LaunchChosen(2);
		// An id outside 0-4 is saved but changes no text.
		Menu.Jezyk(7);
		Assert.Equal(7, PlayerPrefs.GetInt("WybranyJezyk"));
		Assert.Equal("Удалить рекламу", Find<AndrObsluga>("AndrObsluga").napis2dolar.text);
		Assert.Equal("ИГРАТЬ", Label("TekstPlay"));
		// A label hidden and shown again still follows later changes.
		GameObject label = GameObject.Find("TekstPlay");
		label.SetActive(false);
		label.SetActive(true);
		Menu.Jezyk(0);
		Assert.Equal("PLAY", Label("TekstPlay"));
		// The language button opens the panel again.
		Do("tap btnLangg");
		Assert.NotNull(GameObject.Find("jezykPanel(Clone)"));
	}

	[Fact]
	public void SoundAndMusicButtonsToggleMuteAndSaveIt()
	{
		LaunchChosen();
		// No SoundS is set before launch, so the first tap mutes: Sound true, volume 0, SoundS 1
		// with the bar shown. The second tap unmutes: Sound false, volume 1, SoundS 0.
		Do("tap btnDzwiek");
		Assert.True(Org.Sound);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundS"));
		Assert.True(Find<btnDzwiek>("btnDzwiek").Belka.activeSelf);
		Do("tap btnDzwiek");
		Assert.False(Org.Sound);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundS"));
		// Music follows the same rule: true silences the menu music source and saves MusicM as 1.
		Do("tap btmMusic");
		Assert.True(Org.Music);
		Assert.Equal(0f, Menu.SMSource.GetComponent<AudioSource>().volume);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicM"));
	}

	[Fact]
	public void MenuButtonsAndSwipesTurnTheDialToTheirPage()
	{
		LaunchChosen();
		// WybrStr changes at once, while the dial turns over frames; after 130 frames page 2 rests
		// at 45 degrees and page 0 at 315.
		Do("tap btnClickMenu2");
		Assert.Equal(2f, Menu.WybrStr);
		Assert.True(Menu.StoreInfo1.activeSelf);
		EngineLoop.Tick(130);
		Assert.Equal(45f, Menu.MainMenuT.localEulerAngles.z, 2);
		Do("tap btnClickMenu0");
		EngineLoop.Tick(130);
		Assert.Equal(315f, Menu.MainMenuT.localEulerAngles.z, 2);
		// From the home page a swipe to the left turns to page 2, one to the right to page 1.
		Do("swipe left");
		Assert.Equal(2f, Menu.WybrStr);
		// The 40 frames between swipes let each turn settle before the next swipe is read; the
		// order is home, left to 2, right back to 0, right to 1.
		EngineLoop.Tick(40);
		Do("swipe right");
		Assert.Equal(0f, Menu.WybrStr);
		EngineLoop.Tick(40);
		Do("swipe right");
		Assert.Equal(1f, Menu.WybrStr);
	}

	[Fact]
	public void PauseResumeAndEndARun()
	{
		LaunchChosen();
		StartRun();
		AudioSource music = Find<camGlob>("camGlob").ASourceM.GetComponent<AudioSource>();
		// Pausing sets the time scale to 0 and stops the in-game music; resuming needs frames (30
		// here) before both return.
		Do("tap btnPauza");
		Assert.True(Org.Pauza);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(music.isPlaying);
		Assert.True(GameObject.Find("btnPlayP").activeSelf);
		Do("tap btnPlayP");
		EngineLoop.Tick(30);
		Assert.False(Org.Pauza);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(music.isPlaying);
		Assert.NotNull(GameObject.Find("btnPauza"));
		Do("tap btnPauza");
		Do("tap btnKoniecG");
		EngineLoop.Tick(5);
		Assert.Equal(5, Org.instance.Podstrona);
		Assert.Equal(5f, Menu.WybrStr);
		Assert.Null(Org.instance.PlayerWgrze);
	}

	[Fact]
	public void EscapeActsOnEachPage()
	{
		LaunchChosen();
		Do("key escape");
		Assert.True(Menu.AndroidSkd.PanelExit.activeSelf);
		Assert.True(Menu.AndroidSkd.PExitSk.wysun);
		Do("tap btn_exitTotal");
		EngineLoop.Tick(40);
		Assert.False(Menu.AndroidSkd.PanelExit.activeSelf);
		// Each pair is the step passed to ZmianaStron and the page WybrStr must show after escape.
		foreach (int[] step in new[] { new[] { 1, 0 }, new[] { -1, 1 }, new[] { 2, 0 } })
		{
			Menu.ZmianaStron(step[0]);
			EngineLoop.Tick(30);
			Do("key escape");
			Assert.Equal(step[1], (int)Menu.WybrStr);
		}
		// During a run, escape pauses instead of changing pages.
		StartRun();
		Do("key escape");
		Assert.True(Org.Pauza);
	}

	[Fact]
	public void ExitQuitsAndRestartReloadsTheScene()
	{
		LaunchChosen();
		Do("key escape");
		Do("tap btn_yesExit");
		Assert.True(Application.quitRequested);
		// Kept so the assertion after the reload can check that Org.instance is a different
		// object.
		Org before = Org.instance;
		Do("tap btn5restart");
		EngineLoop.Tick(2);
		Assert.NotSame(before, Org.instance);
		Assert.True(Org.instance.gameObject.activeInHierarchy);
	}

	[Fact]
	public void ResetDuringARunRestartsIt()
	{
		// Calls World's StartRun directly, not the menu-driven StartRun of this class, which hides
		// it.
		base.StartRun();
		Do("swipe down");
		// Waits for at least two floors down, so the reset has a floor count and a position to
		// undo.
		Until(() => Org.instance.pietro > 1);
		Do("tap btnReset");
		EngineLoop.Tick(2);
		Assert.Equal(0, Org.instance.pietro);
		Assert.InRange(Org.instance.PlayerInG.position.y, Org.SpamPoz.y - 0.5f, Org.SpamPoz.y);
		Assert.True(Find<resetCheck>("resetCheck").kolcki[0].activeSelf);
		EngineLoop.Tick(30);
		Assert.False(Org.Reset);
	}

	[Fact]
	public void PlayTimeIsCountedInARunAndAddedToTheTotal()
	{
		// 7384 seconds: 7384 / 3600 gives 2 hours, and (7384 - 7200) / 60 = 184 / 60 gives 3
		// minutes, as the labels show.
		PlayerPrefs.SetFloat("TotalTime", 7384);
		LaunchChosen();
		Assert.Equal("2", Menu.timeLebHour.text);
		Assert.Equal("3", Menu.timeLebMin.text);
		StartRun();
		Org.instance.HelikopSkr.gameObject.SetActive(false); // its missiles would end a run standing this long
		// 3660 frames; the range below allows 60 to 63 counted seconds.
		EngineLoop.Tick(60 * 61);
		int played = Org.instance.TimeS;
		Assert.InRange(played, 60, 63);
		Do("tap btnPauza");
		Do("tap btnKoniecG");
		EngineLoop.Tick(5);
		Assert.Equal(7384f + played, PlayerPrefs.GetFloat("TotalTime"));
		Assert.Equal("2", Menu.timeLebHour.text);
		// With 61 seconds played: (7445 - 7200) / 60 = 245 / 60 = 4 in integer division, so "4";
		// the hour stays "2" while the total is below 10800.
		Assert.Equal(((7384 + played - 7200) / 60).ToString(), Menu.timeLebMin.text);
	}
}
