/*
 * Tests the bath tools on a scene built anew for each test. Objects are named after the scripts'
 * public fields, which AddScript fills by name from what already exists. Each tool starts at (0,
 * 3) and is dragged by frames of touches down to the body at the origin. The asserts read what the
 * scripts switched on or off, moved, scaled, faded or played.
 */
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

// The bath: bubbles and dirt on the body, the shower's drops, nav buttons and tutorial.
public class BathTests : SceneTest {
	readonly GameObject[] bubbles = new GameObject[9];
	readonly GameObject[] drops = new GameObject[5];
	readonly GameObject dirt, left, right, tutorial;

	public BathTests () {
		dirt = Add("dirtSpot", 0, 0);
		left = Add("leftNavBtn", -4, -4);
		right = Add("rightNavBtn", 4, -4);
		// The tutorial starts hidden; the shower test expects it shown while the tool is held and
		// hidden again after release.
		tutorial = Add("tutorial", 0, 4, false);
		// The ninth bubble and the fifth drop lie away from the tools' way.
		for (int i = 0; i < 9; i++) bubbles[i] = Add("soapbubble" + (i + 1), i == 8 ? 5 : 0, 0, false);
		for (int i = 0; i < 5; i++) drops[i] = Add("waterDrop" + (i + 1), i == 4 ? 5 : 0, 0, false);
	}

	/// <summary>
	/// Builds the shower as Program does. The listener object is made before AddScript so that the
	/// listener field finds it. The tool has layer 8 and a hidden water child.
	/// </summary>
	ShowerDraging Shower () {
		GameObject tool = Add("showerDrag", 0, 3);
		tool.layer = 8;
		new GameObject("water").transform.parent = tool.transform;
		tool.transform.GetChild(0).gameObject.SetActive(false);
		WithSound<shower>("listener");
		ShowerDraging drag = AddScript<ShowerDraging>(tool);
		// The test expects localScale.x to be 1.5 while held and 1 again after release.
		drag.x = 1.5f;
		drag.y = 1.5f;
		drag.layermask = new LayerMask { value = 1 << 8 };
		return drag;
	}

	[Fact]
	public void ShowerClearsBubblesAndDirtAndLeavesDrops () {
		ShowerDraging drag = Shower();
		AudioSource sound = GameObject.Find("listener").GetComponent<AudioSource>();
		foreach (GameObject b in bubbles) b.SetActive(true);
		drops[0].SetActive(true);

		// Began at the tool's own (0, 3) grabs it: the first drop hides at once, the nav buttons
		// hide and the tutorial shows.
		Frame(TouchPhase.Began, 0, 3);
		Assert.Equal(1.5f, drag.transform.localScale.x);
		Assert.True(drag.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(drops[0].activeSelf);
		Assert.False(left.activeSelf || right.activeSelf);
		Assert.True(tutorial.activeSelf);

		// At (0, 0) the tool is over the body: the first bubble and the dirt go, while the ninth
		// bubble at x 5 stays.
		Frame(TouchPhase.Moved, 0, 0);
		Assert.False(bubbles[0].activeSelf || dirt.activeSelf);
		Assert.True(bubbles[8].activeSelf);
		Assert.True(sound.isPlaying);

		// Releasing at y 0 shows every drop, even the one at x 5, whereas the next test's release
		// at y -1 shows none.
		Frame(TouchPhase.Ended, 0, 0);
		Assert.All(drops, d => Assert.True(d.activeSelf));
		Assert.Equal(3, drag.transform.position.y);
		Assert.Equal(1, drag.transform.localScale.x);
		Assert.False(drag.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(sound.isPlaying);
		Assert.True(left.activeSelf && right.activeSelf);
		Assert.False(tutorial.activeSelf);
	}

	[Fact]
	public void ShowerReleasedLowLeavesNoDrops () {
		Shower();
		Frame(TouchPhase.Began, 0, 3);
		Frame(TouchPhase.Ended, 0, -1);
		Assert.All(drops, d => Assert.False(d.activeSelf));
	}

	[Fact]
	public void ShowerOutsideItsLayerMaskIsNotDragged () {
		// Layer 0 is outside the mask 1 << 8, so the test expects no drag and the dirt under (0,
		// 0) stays.
		Shower().gameObject.layer = 0;
		Frame(TouchPhase.Began, 0, 3);
		Frame(TouchPhase.Moved, 0, 0);
		Assert.True(dirt.activeSelf);
	}

	// A tool with ItemDraging at (0, 3); its listener T has a sound.
	T Tool<T> (string name) where T : MonoBehaviour, new() {
		// The tool is added before WithSound, so the listener's field named after the tool is
		// filled with it.
		GameObject tool = Add(name, 0, 3);
		T listener = WithSound<T>("listener");
		// Mask 1 is layer 0, where Add leaves the tool. The object named listener already exists,
		// so ItemDraging's listener field is set to it.
		AddScript<ItemDraging>(tool).layermask = new LayerMask { value = 1 };
		return listener;
	}

	/// <summary>
	/// Ending the touch puts the tool back at y 3, brings back both nav buttons and hides the
	/// tutorial.
	/// </summary>
	void ReleaseBringsNavBack (GameObject tool) {
		Frame(TouchPhase.Ended, 0, 0);
		Assert.Equal(3, tool.transform.position.y);
		Assert.True(left.activeSelf && right.activeSelf);
		Assert.False(tutorial.activeSelf);
	}

	[Fact]
	public void SoapShowsBubblesUnderIt () {
		soap listener = Tool<soap>("soapDrag");
		Frame(TouchPhase.Began, 0, 3);
		Frame(TouchPhase.Moved, 0, 0);
		// Bubbles 1 to 8 lie at the origin under the soap and show; the ninth at x 5 does not.
		Assert.True(bubbles[0].activeSelf && bubbles[7].activeSelf);
		Assert.False(bubbles[8].activeSelf);
		Assert.True(listener.audio.isPlaying);
		Assert.False(left.activeSelf);
		ReleaseBringsNavBack(listener.soapDrag);
		Assert.False(listener.audio.isPlaying);
	}

	[Fact]
	public void TowelDriesDropsUnderIt () {
		Towel listener = Tool<Towel>("towelDrag");
		foreach (GameObject d in drops) d.SetActive(true);
		Frame(TouchPhase.Began, 0, 3);
		Frame(TouchPhase.Moved, 0, 0);
		// Drops 1 to 4 at the origin dry; the fifth at x 5 stays.
		Assert.False(drops[0].activeSelf || drops[3].activeSelf);
		Assert.True(drops[4].activeSelf);
		Assert.True(listener.audio.isPlaying);
		ReleaseBringsNavBack(listener.towelDrag);
	}

	// The tube's white tip and the picker's red tip are the tools' colliders.
	[Fact]
	public void MedTubeTurnsWoundIntoFadingScar () {
		// Each scar has a wound at the same spot; only the pair at the origin is under the tube.
		GameObject[] scars = { Add("scar1", 0, 0), Add("scar2", 5, 0) };
		GameObject wound = Add("wound1", 0, 0);
		Add("wound2", 5, 0);
		foreach (GameObject s in scars) s.AddComponent<SpriteRenderer>();
		MedTubeListner listener = Tool<MedTubeListner>("whiteSpotObj");
		Frame(TouchPhase.Began, 0, 3);
		Assert.False(scars[0].activeSelf);
		Frame(TouchPhase.Moved, 0, 0);
		// The alpha is read after one move and again after the next, so the scar is seen fading
		// frame by frame from below 1.
		float alpha = scars[0].GetComponent<SpriteRenderer>().color.a;
		Frame(TouchPhase.Moved, 0, 0);
		Assert.True(scars[0].activeSelf && listener.audio.isPlaying);
		Assert.False(wound.activeSelf || scars[1].activeSelf);
		Assert.True(scars[0].GetComponent<SpriteRenderer>().color.a < alpha && alpha < 1);
		ReleaseBringsNavBack(listener.whiteSpotObj);
	}

	[Fact]
	public void PickerFadesPimpleUnderIt () {
		// Only the first pimple, at (0, 0), is under the picker; the second stays at alpha 1.
		SpriteRenderer[] pimples = { Add("pimple1", 0, 0).AddComponent<SpriteRenderer>(), Add("pimple2", 5, 0).AddComponent<SpriteRenderer>(), Add("pimple3", 5, 5).AddComponent<SpriteRenderer>() };
		PickerListner listener = Tool<PickerListner>("redSpotObj");
		Frame(TouchPhase.Began, 0, 3);
		Frame(TouchPhase.Moved, 0, 0);
		float alpha = pimples[0].color.a;
		Frame(TouchPhase.Moved, 0, 0);
		Assert.True(pimples[0].color.a < alpha && alpha < 1);
		Assert.Equal(1, pimples[1].color.a);
		Assert.True(listener.audio.isPlaying);
		ReleaseBringsNavBack(listener.redSpotObj);
	}
}
