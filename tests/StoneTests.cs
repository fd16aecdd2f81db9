/*
 * Tests the stone tools and the stone and wax animation events. Three tools start at y -2 below
 * their targets stone1 to stone3 at x 2, 4 and 6. Each one dragged up onto its target fills it in,
 * and placing the third shows the loading bar with a click trigger. The events play sounds and
 * switch the tutorial, the wax strip and the brush collider.
 */
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

// The stones: three tools to drag onto their targets, and the stone and wax animation events.
public class StoneTests : SceneTest {
	readonly GameObject tutorial, ring, loadingBar;

	public StoneTests () {
		tutorial = Add("tutorial", 0, 4);
		ring = Add("ringToDeactive", 0, -4, false);
		loadingBar = Add("loadingBar", 4, 4, false);
		loadingBar.AddComponent<Animator>();
		// The targets start hidden at alpha 0.5; a placed stone is found shown with alpha 255.
		for (int i = 1; i <= 3; i++) Add("stone" + i, 2 * i, 0, false).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
	}

	GameObject Stone<T> (float x) where T : MonoBehaviour, new() {
		GameObject tool = Add("tool", x, -2);
		AddScript<T>(tool);
		return tool;
	}

	[Fact]
	public void ThirdStonePlacedShowsTheLoadingBar () {
		GameObject[] tools = { Stone<StoneDrag>(2), Stone<StoneDrag2>(4), Stone<StoneDrag3>(6) };
		// A plain frame first runs Awake and Start. Until the test enables the tools' colliders, a
		// drag leaves the tool at y -2.
		Frame();
		Frame(TouchPhase.Began, 2, -2);
		Frame(TouchPhase.Moved, 2, 0);
		Assert.Equal(-2, tools[0].transform.position.y);

		foreach (GameObject tool in tools) tool.collider2D.enabled = true;
		Frame(TouchPhase.Began, 2, -2);
		// While the first tool is held away from its target, stone1 and the ring show. Releasing
		// there returns the tool to x 2 and hides the tutorial and stone1.
		Frame(TouchPhase.Moved, 0, -1);
		Assert.True(tutorial.activeSelf && ring.activeSelf && GameObject.Find("stone1"));
		Frame(TouchPhase.Ended, 0, -1);
		Assert.Equal(2, tools[0].transform.position.x);
		Assert.False(tutorial.activeSelf || GameObject.Find("stone1"));

		for (int i = 0; i < 3; i++) {
			float x = 2 * (i + 1);
			// The bar stays hidden before each placement, so only the third one shows it.
			Assert.False(loadingBar.activeSelf);
			Frame(TouchPhase.Began, x, -2);
			Frame(TouchPhase.Moved, x, 0);
			Assert.False(tools[i].activeSelf || ring.activeSelf);
			Assert.Equal(255, GameObject.Find("stone" + (i + 1)).GetComponent<SpriteRenderer>().color.a);
			Frame(TouchPhase.Ended, x, 0);
		}
		Assert.True(AppController.stone1 && AppController.stone2 && AppController.stone3);
		Assert.True(loadingBar.activeSelf);
		Assert.Equal("click", loadingBar.GetComponent<Animator>().trigger);
	}

	[Fact]
	public void StoneAndWaxEventsSwitchWhatTheyName () {
		GameObject brush = Add("brush", 0, 0);
		// The brush collider starts off so that the events can be seen turning it on.
		brush.collider2D.enabled = false;
		Add("waxStrip", 0, 0);
		StoneTriggers stone = WithSound<StoneTriggers>("stone");
		waxColliderDisable wax = WithSound<waxColliderDisable>("wax");

		stone.gameObject.SendMessage("SoundPlay");
		wax.gameObject.SendMessage("WaxSound");
		Assert.True(stone.audio.isPlaying && wax.audio.isPlaying);

		stone.gameObject.SendMessage("Tutorial");
		wax.gameObject.SendMessage("WaxDisable");
		// The tutorial comes from the constructor at (0, 4); the wax strip is gone once WaxDisable
		// is sent.
		Assert.False(tutorial.activeSelf || GameObject.Find("waxStrip"));
		Assert.True(brush.collider2D.enabled);
	}
}
