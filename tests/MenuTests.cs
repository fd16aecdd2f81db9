/*
 * Tests menu and set-up scripts from the shared state SceneTest resets. It covers a tap on a girl,
 * the Audio script with and without an active GamePlayM object, and the spa flags hiding body
 * parts. It also covers the look changer, whose taps step through four looks and print a playSound
 * call on the Android activity unless music is off.
 */
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

// Menus and scene set-up: picking a girl, the leftover music, spa progress and the looks.
public class MenuTests : SceneTest {

	[Fact]
	public void TapOnGirlStoresChoiceAndLoadsLevel () {
		SelcGirl girl = WithSound<SelcGirl>("girl");
		girl.girlNo = 7;
		girl.indexNo = 2;
		girl.sceneNumber = 3;
		// This tap at (0, 0) misses the girl at (9, 9), so nothing is stored. The next tap plays
		// her sound, stores girlNo 7 at index 2 and loads level 3.
		Frame(TouchPhase.Began, 0, 0);
		Assert.Equal(0, AppController.itemNoArr[2]);
		Frame(TouchPhase.Began, 9, 9);
		Assert.True(girl.audio.isPlaying);
		Assert.Equal(7, AppController.itemNoArr[2]);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LeftoverMusicObjectIsDestroyed () {
		GameObject music = new GameObject("GamePlayM");
		SoundInit.AudioBegin = true;
		new GameObject("menu").AddComponent<Audio>();
		Frame();
		Assert.False(music);
		Assert.False(SoundInit.AudioBegin);
	}

	[Fact]
	public void NoMusicObjectLeavesAudioBegun () {
		// Find skips inactive objects, so this GamePlayM is not found and AudioBegin stays set.
		new GameObject("GamePlayM").SetActive(false);
		SoundInit.AudioBegin = true;
		new GameObject("menu").AddComponent<Audio>();
		Frame();
		Assert.True(SoundInit.AudioBegin);
	}

	[Fact]
	public void SpaProgressHidesDirtAndDressThenBlemishes () {
		GameObject[] blemishes = { Add("wounds", 0, 0), Add("scars", 0, 0), Add("hairs", 0, 0), Add("pimples", 0, 0) };
		GameObject dirt = Add("dirt", 0, 0), dress = Add("dress", 0, 0);
		AddScript<DeactiveObj>(Add("body", 0, 0));
		// With spa2 and spa3 set, dirt and dress hide but the blemishes stay; clearing spa2 then
		// hides the blemishes too.
		AppController.spa2 = AppController.spa3 = true;
		Frame();
		Assert.False(dirt.activeSelf);
		Assert.False(dress.activeSelf);
		Assert.All(blemishes, o => Assert.True(o.activeSelf));
		AppController.spa2 = false;
		Frame();
		Assert.All(blemishes, o => Assert.False(o.activeSelf));
	}

	GameObject[] Looks () {
		// The looks sit at (5, 5), away from the taps on next at (0, 0).
		GameObject[] looks = { Add("look1", 5, 5), Add("look2", 5, 5, false), Add("look3", 5, 5, false), Add("look4", 5, 5, false) };
		spritechange change = AddScript<spritechange>(Add("next", 0, 0));
		change.obj = looks[0];
		looks[0].AddComponent<SpriteRenderer>();
		change.Sprites = looks;
		return looks;
	}

	[Fact]
	public void TapsChangeTheLookUpToTheFourthWithSound () {
		GameObject[] looks = Looks();
		string printed = Printed(() => {
			for (int i = 0; i < 4; i++) {
				Frame(TouchPhase.Began, 0, 0);
				Frame(TouchPhase.Ended, 0, 0);
			}
		});
		Assert.True(looks[3].activeSelf);
		Assert.False(looks[0].activeSelf || looks[1].activeSelf || looks[2].activeSelf);
		// Counting the printed playSound calls gives one per tap, four in all.
		Assert.Equal(4, printed.Split("currentActivity.playSound(0, False)").Length - 1);
	}

	[Fact]
	public void MusicOffMakesNoSoundCall () {
		Looks();
		AppController.isMusic = false;
		// With music off nothing is printed, yet the look index still moves to 1.
		Assert.Equal("", Printed(() => Frame(TouchPhase.Began, 0, 0)));
		Assert.Equal(1, spritechange.ind);
	}
}
