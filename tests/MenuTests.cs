using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Menus, workshop, stadium select, lotto.</summary>
public class MenuTests
{
	/// <summary>
	/// Index i holds the marker for i + 1 matches, so the expected pattern is that only the marker
	/// at the match count is active.
	/// </summary>
	static GameObject[] Markers(Lotto lotto) => new[] { lotto.voitto1, lotto.voitto2, lotto.voitto3, lotto.voitto4, lotto.voitto5, lotto.voitto6, lotto.voitto7 };
	/// <summary>
	/// The seven saved numbers in order; the first test also expects them under the prefs keys "1"
	/// to "7".
	/// </summary>
	static int[] Saved(Lotto lotto) => new[] { lotto.s1, lotto.s2, lotto.s3, lotto.s4, lotto.s5, lotto.s6, lotto.s7 };

	[Fact]
	public void LottoDrawsSevenNumbersAndQuickDrawsToAWin()
	{
		Lotto lotto = Play.Start<Lotto>();
		// A click names a GUI button by its exact text; the stub's button returns true once for
		// that text and only while GUI.enabled.
		Play.Do("frames 1", "click Arvo Lotto-Numerot");
		int[] drawn = Saved(lotto);
		Assert.Equal(7, drawn.Distinct().Count());
		Assert.All(drawn, n => Assert.InRange(n, 1, 38));
		Assert.Equal(drawn, Enumerable.Range(1, 7).Select(i => PlayerPrefs.GetInt(i.ToString())));
		Assert.Equal(drawn[6].ToString(), lotto.n7.text);
		Assert.False(lotto.voitot.active);
		Play.Do("slide 1");
		Assert.Contains("label Tarvitaan 1 numeroa", Player.shown);
		Play.Do("click Pika-Arvonta");
		// The cap on frames makes a draw that never finishes fail the assert instead of hanging;
		// arvo stays 1 while the quick draw runs.
		for (int frame = 0; lotto.arvo == 1 && frame < 5000; frame++) Play.Do("frames 1");
		Assert.Equal(0, lotto.arvo);
		Assert.Equal(lotto.arvontakierros.ToString(), lotto.kierros.text);
		// The first drawn number being among the saved ones shows the quick draw stopped on at
		// least the one match that was asked for.
		Assert.Contains(lotto.num[0], drawn);
		Assert.Equal(lotto.num[0].ToString(), lotto.n1a.text);
	}

	[Fact]
	public void LottoShowsTheLargestMatchAtLeastTheNeededCount()
	{
		Lotto lotto = Play.Start<Lotto>();
		Play.Do("frames 1", "click Arvo Lotto-Numerot");
		for (int needed = 1; needed <= 3; needed++)
		{
			Play.Do("slide " + needed, "click Pika-Arvonta");
			// The cap is ten times larger because needing up to 3 matches can take many more
			// rounds.
			for (int frame = 0; lotto.arvo == 1 && frame < 50000; frame++) Play.Do("frames 1");
			// Counts the leading drawn numbers that are among the saved ones and stops at the
			// first miss. For example, if num[0] and num[1] are saved but num[2] is not, matched
			// is 2, so only the second marker should be active.
			int matched = 0;
			while (matched < 7 && Saved(lotto).Contains(lotto.num[matched])) matched++;
			Assert.InRange(matched, needed, 7);
			Assert.Equal(Enumerable.Range(1, 7).Select(k => k == matched), Markers(lotto).Select(marker => marker.active));
		}
	}

	[Fact]
	public void LottoKeepsItsNumbersAndRoundsAcrossStarts()
	{
		string data = Play.NewData();
		Lotto lotto = Play.Start<Lotto>(data);
		// After drawing, asking for 4 matches, pressing the quick draw twice and waiting, the
		// restart below must read back the same numbers, a kierros text of "1" and an mn of 4.
		Play.Do("frames 1", "click Arvo Lotto-Numerot", "slide 4", "click Pika-Arvonta", "click Pika-Arvonta", "wait 15");
		int[] drawn = Saved(lotto);
		lotto = Play.Start<Lotto>(data);
		Play.Do("frames 1");
		Assert.Equal(drawn, Saved(lotto));
		Assert.Equal(drawn[0].ToString(), lotto.n1.text);
		Assert.Equal("1", lotto.kierros.text);
		Assert.Equal(4, lotto.mn);
	}

	[Fact]
	public void LottoQuitsOnEscapeAndReloadsOnMenu()
	{
		Play.Start<Lotto>();
		Play.Do("key Escape", "key Menu");
		// Sound lines are filtered out. Escape must log quit, and Menu must log "level 0", the
		// stub's entry for level index 0.
		Assert.Equal(new[] { "quit", "level 0" }, Player.log.Where(line => !line.StartsWith("sound")));
	}

	[Fact]
	public void WorkshopOpensOnATouchOfItsButton()
	{
		bo workshop = Play.Start<bo>();
		// The workshop button's allowed flag is set to 1 here; opening the workshop must drop it
		// to 0 and raise the select flag to 1.
		workshop.Buttons.allowed = 1;
		workshop.blades.transform.position = new Vector3(4, 1, 0);
		Play.Do("pref bey1 1", "pref bey2 1", "touch 400 240");
		Assert.Same(workshop.pressed, workshop.gui.texture);
		Assert.Equal(1, workshop.select.allowed);
		Assert.Equal(0, workshop.Buttons.allowed);
		// With the prefs bey1 and bey2 set, only bey1 and bey2 show, and the limit becomes -0.9.
		Assert.Equal(-0.9f, workshop.limiter.mxpos);
		Assert.False(workshop.bey.active);
		Assert.True(workshop.bey1.active && workshop.bey2.active);
		Assert.False(workshop.bey3.active);
		Assert.Equal(0, workshop.blades.transform.position.x);
		Assert.True(workshop.beys11.active && workshop.beys1515.active && workshop.bg.active);
		// Exactly one log line is expected, the button's sound; the pressed texture reverts on the
		// next frame.
		Assert.StartsWith("sound clip", Player.log.Single());
		Play.Do("frames 1");
		Assert.Same(workshop.unpressed, workshop.gui.texture);
	}

	[Fact]
	public void WorkshopIgnoresTouchesThatDoNotBeginOnItsButton()
	{
		bo workshop = Play.Start<bo>();
		// A touch outside the button and a drag that only ends on it must both leave the workshop
		// closed.
		Play.Do("touch 10 10", "drag 10 10 400 240");
		Assert.Equal(0, workshop.select.allowed);
		Assert.False(workshop.bg.active);
	}

	[Fact]
	public void WorkshopCountsTopsOneToFourteenAndTheHighestSetsTheLimit()
	{
		string data = Play.NewData();
		Play.Start<bo>(data);
		Play.Do("pref bey1 1", "pref bey5 1", "pref bey15 1");
		// Without this Save the prefs would live only in memory, and Player.Reset clears memory
		// before reading the prefs file.
		PlayerPrefs.Save();
		bo workshop = Play.Start<bo>(data);
		Play.Do("touch 400 240");
		Assert.Equal(2, workshop.unlocked);
		// bey15 lies outside 1 to 14, so only bey1 and bey5 count, giving 2; the highest, bey5,
		// sets the limit to -12.6.
		Assert.Equal(-12.6f, workshop.limiter.mxpos);
	}

	[Fact]
	public void WorkshopClosingSwitchesItsPartsOff()
	{
		savemarket market = Play.Start<savemarket>();
		Play.Do("call save");
		// Calling save must switch off the parts, both arrows and the background.
		Assert.False(market.parts.active || market.arrow1.active || market.arrow2.active || market.bg.active);
	}

	[Fact]
	public void StripsStayWithinTheirLimits()
	{
		movelimiter strip = Play.Start<movelimiter>();
		Play.Do("frames 1");
		Assert.Equal(-10.8f, strip.transform.position.x);
		strip.transform.position = new Vector3(3, 0, 0);
		Play.Do("frames 1");
		// Moved to x 3, the strip is pulled back to its upper limit of 0.01; on the first frame it
		// settles at -10.8.
		Assert.Equal(0.01f, strip.transform.position.x);
		movelimit limit = Play.Start<movelimit>();
		Play.Do("frames 1");
		Assert.Equal(-3.63f, limit.movelimiter.transform.position.x);
		limit.pos = -1;
		Play.Do("call limit");
		Assert.Equal(-1, limit.movelimiter.mxpos);
		// Setting pos and calling limit moves both the strip's mxpos and its position to -1.
		Assert.Equal(-1, limit.movelimiter.transform.position.x);
	}

	[Fact]
	public void StadiumButtonLoadsTheArena()
	{
		loadarenastadiumr button = Play.Start<loadarenastadiumr>();
		GUITexture texture = button.guiTexture;
		button.arenatoload = "arena3";
		Play.Do("touch 400 240");
		Assert.False(button.stadiums.active);
		Assert.Same(button.pressed, texture.texture);
		Assert.Equal("level arena3", Player.log.Last());
	}

	[Fact]
	public void StadiumButtonWaitsUntilItCanLoad()
	{
		loadarenastadiumr button = Play.Start<loadarenastadiumr>();
		button.canload = false;
		Play.Do("touch 400 240");
		Assert.True(button.stadiums.active);
		// With canload false nothing is logged at all: no level load and no sound.
		Assert.Empty(Player.log);
	}

	[Fact]
	public void StoreOpensOnTwoFingersOrItsButton()
	{
		Play.Start<IAPLOADTEST>();
		Play.Do("touches 1", "touches 2");
		// Two-finger touches load the IAP level once; the second Play.Start expects its button to
		// load it the same way.
		Assert.Equal("level IAP", Player.log.Single());
		Play.Start<IAPLOADTEST>();
		Play.Do("click IAP");
		Assert.Equal("level IAP", Player.log.Single());
	}

	[Fact]
	public void GuiFitsTheScreen()
	{
		GUIset set = Play.Start<GUIset>(null, 1024, 768);
		Play.Do("frames 1");
		Assert.Equal("(1109.33, 496.46, 100, 100)", set.guiTexture.pixelInset.ToString());
		GUIsett sett = Play.Start<GUIsett>(null, 1024, 768);
		Play.Do("frames 1");
		Assert.Equal("(1109.33, 496.46)", sett.guiText.pixelOffset.ToString());
		Play.Start<abacksize>(null, 801, 480);
		Play.Do("frames 1");
		// x and y are minus half the screen in whole pixels: 801 gives -400 rather than -400.5,
		// and the size is the full 801 × 480.
		Assert.Equal("(-400, -240, 801, 480)", GameObject.Find("abacksize").guiTexture.pixelInset.ToString());
		ax text = Play.Start<ax>(null, 480, 320);
		Play.Do("frames 1");
		// On a 480 × 320 screen the text drops by 55 pixels, while the 800 × 330 screen below
		// keeps an offset of 0.
		Assert.Equal(-55, text.guiText.pixelOffset.y);
		resize fit = Play.Start<resize>(null, 320, 240);
		fit.width240 = 64;
		fit.y240 = 9;
		Play.Do("frames 1");
		// At 320 × 240 the inset takes its y and width from the 240 fields, giving (0, 9, 64, 0).
		Assert.Equal("(0, 9, 64, 0)", fit.gui.pixelInset.ToString());
	}

	[Fact]
	public void TextKeepsItsOffsetOnTallScreens()
	{
		ax text = Play.Start<ax>(null, 800, 330);
		Play.Do("frames 1");
		Assert.Equal(0, text.guiText.pixelOffset.y);
	}

	[Fact]
	public void ResizeTakesTheValuesOfItsScreenWidth()
	{
		// Each pair is a screen width and the expected inset: width 480 takes the 320 fields, 400
		// takes the 240 fields, and 800 takes none, leaving zeros. The 480 fields are never chosen
		// at these widths.
		foreach ((int width, string inset) in new[] { (480, "(3, 3, 3, 3)"), (400, "(2, 2, 2, 2)"), (800, "(0, 0, 0, 0)") })
		{
			resize fit = Play.Start<resize>(null, width, 320);
			(fit.width480, fit.height480, fit.x480, fit.y480) = (4, 4, 4, 4);
			(fit.width320, fit.height320, fit.x320, fit.y320) = (3, 3, 3, 3);
			(fit.width240, fit.height240, fit.x240, fit.y240) = (2, 2, 2, 2);
			Play.Do("frames 1");
			Assert.Equal(inset, fit.gui.pixelInset.ToString());
		}
	}

	[Fact]
	public void OptionsSetQualityShadowsAndSpeed()
	{
		string data = Play.NewData();
		Play.Start<MSAA>(data);
		Play.Do("pref MSAA 1", "pref Shadows 1");
		PlayerPrefs.Save();
		Play.Start<MSAA>(data);
		Play.Do("frames 1");
		// MSAA 1 must log exactly "quality 1", and Shadows 1 keeps the shadows object; timechange
		// then sets timeScale to 0.2, which makes the stub's deltaTime 0.2 / 60.
		Assert.Equal("quality 1", Player.log.Single());
		Play.Start<shadows>(data);
		Play.Do("frames 1");
		Assert.True(GameObject.Find("shadows"));
		Play.Start<timechange>();
		Play.Do("frames 1");
		Assert.Equal(0.2f, Time.timeScale);
	}

	[Fact]
	public void OptionsLeaveQualityAndDropShadowsWhenUnset()
	{
		Play.Start<MSAA>();
		Play.Do("frames 1");
		Assert.Empty(Player.log);
		Play.Start<shadows>();
		Play.Do("frames 1");
		// With both prefs unset, quality is left alone and the shadows object is removed.
		Assert.False(GameObject.Find("shadows"));
	}

	[Fact]
	public void StadiumMeshGoesToFilterAndCollider()
	{
		stadiummesh stadium = Play.Start<stadiummesh>();
		Play.Do("frames 1");
		// The same mesh object must reach both the filter and the collider.
		Assert.Same(stadium.part, stadium.gameObject.GetComponent<MeshFilter>().mesh);
		Assert.Same(stadium.part, stadium.gameObject.GetComponent<MeshCollider>().sharedMesh);
	}

	[Fact]
	public void SpawnersMakeOneCloneAndMusicIsKept()
	{
		Play.Start<threeinst>();
		Play.Do("frames 2");
		// After two frames exactly one clone exists and the spawner has removed itself.
		Assert.Single(Player.scene, o => o.name == "3round(Clone)");
		Assert.False(GameObject.Find("threeinst"));
		Play.Start<tournamentinst1>();
		Play.Do("frames 1");
		Assert.True(GameObject.Find("tournament controller2(Clone)"));
		Play.Start<trytoaddmusic>();
		Play.Do("frames 3");
		Assert.Single(Player.scene, o => o.name == "musicenabler(Clone)");
		Play.Start<abackmusiccache>();
		Play.Do("frames 1");
		Application.LoadLevel("arena1");
		Play.Do("frames 1");
		// A level load removes every object that DontDestroyOnLoad did not keep at the end of the
		// frame, so only abackmusiccache survives.
		Assert.Equal("abackmusiccache", Player.scene.Single().name);
	}

	[Fact]
	public void SpawnerThatFindsItsCloneRemovesItself()
	{
		Play.Start<tournamentinst>();
		// A clone that already exists stops the spawner from making another; it only removes
		// itself.
		new GameObject("tournament controller(Clone)");
		Play.Do("frames 1");
		Assert.Single(Player.scene, o => o.name == "tournament controller(Clone)");
		Assert.False(GameObject.Find("tournamentinst"));
	}

	[Fact]
	public void MusicWaitsForTheAudioPlayer()
	{
		Play.Start<trytoaddmusic>();
		// GameObject.Find sees only active objects, so a deactivated audio player counts as
		// missing and no musicenabler clone is made.
		GameObject.Find("audioplayer(Clone)").active = false;
		Play.Do("frames 2");
		Assert.False(GameObject.Find("musicenabler(Clone)"));
	}

	[Fact]
	public void TutorialShowsItsFirstPage()
	{
		tutorial2 tutorial = Play.Start<tutorial2>();
		Play.Do("frames 1");
		Assert.True(tutorial.tpg1.active && tutorial.gui.enabled);
		Assert.True(GameObject.Find("ffb(Clone)"));
	}

	[Fact]
	public void LookatFacesItsTarget()
	{
		lookat look = Play.Start<lookat>();
		Play.Do("frames 1");
		// The target is expected at 45°, and moving it to (-3, 0, 3) gives 315 as above.
		Assert.Equal(45, look.tr.eulerAngles.y, 3);
		look.target.position = new Vector3(-3, 0, 3);
		Play.Do("frames 1");
		Assert.Equal(315, look.tr.eulerAngles.y, 3);
	}
}
