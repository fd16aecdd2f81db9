using UnityEngine;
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
		tutorial = Add("tutorial", 0, 4, false);
		// The ninth bubble and the fifth drop lie away from the tools' way.
		for (int i = 0; i < 9; i++) bubbles[i] = Add("soapbubble" + (i + 1), i == 8 ? 5 : 0, 0, false);
		for (int i = 0; i < 5; i++) drops[i] = Add("waterDrop" + (i + 1), i == 4 ? 5 : 0, 0, false);
	}

	ShowerDraging Shower () {
		GameObject tool = Add("showerDrag", 0, 3);
		tool.layer = 8;
		new GameObject("water").transform.parent = tool.transform;
		tool.transform.GetChild(0).gameObject.SetActive(false);
		WithSound<shower>("listener");
		ShowerDraging drag = Script<ShowerDraging>(tool);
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

		Touch(TouchPhase.Began, 0, 3);
		Assert.Equal(1.5f, drag.transform.localScale.x);
		Assert.True(drag.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(drops[0].activeSelf);
		Assert.False(left.activeSelf || right.activeSelf);
		Assert.True(tutorial.activeSelf);

		Touch(TouchPhase.Moved, 0, 0);
		Assert.False(bubbles[0].activeSelf || dirt.activeSelf);
		Assert.True(bubbles[8].activeSelf);
		Assert.True(sound.isPlaying);

		Touch(TouchPhase.Ended, 0, 0);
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
		Touch(TouchPhase.Began, 0, 3);
		Touch(TouchPhase.Ended, 0, -1);
		Assert.All(drops, d => Assert.False(d.activeSelf));
	}

	[Fact]
	public void ShowerOutsideItsLayerMaskIsNotDragged () {
		Shower().gameObject.layer = 0;
		Touch(TouchPhase.Began, 0, 3);
		Touch(TouchPhase.Moved, 0, 0);
		Assert.True(dirt.activeSelf);
	}
}
