/*
 * Tests the hand massage in one pass. Touch phases set the two animators' triggers and speeds, and
 * release puts the hands back at x 0. Animation-event methods, called by name through SendMessage,
 * switch the spot, the hands, the bottle, the tutorial, the dress and the stone and brush
 * colliders.
 */
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

// The hand massage: touches drive the hands' animator, its events switch objects.
public class HandTests : SceneTest {

	[Fact]
	public void TouchesDriveHandsAndEventsSwitchObjects () {
		GameObject hands = Add("hands", 0, 0);
		GameObject bothHands = Add("bothHands", 0, 0, false);
		GameObject spot = Add("greenBigSpot1", 1, 1);
		GameObject dress = Add("dress", 0, 0);
		GameObject bottle = Add("sunBlockParentBottle", 0, 0, false);
		GameObject tutorial = Add("tutorial", 0, 4);
		GameObject[] colliders = { Add("stone1", 2, 0), Add("stone2", 4, 0), Add("stone3", 6, 0), Add("brush", 8, 0) };
		foreach (GameObject o in colliders) o.collider2D.enabled = false;
		Animator one = hands.AddComponent<Animator>();
		Animator both = bothHands.AddComponent<Animator>();
		AddScript<HandMoves>(hands);
		AddScript<BothHandsMov>(bothHands);
		bothHands.SetActive(true);
		// Speed starts at 0: Began leaves it 0, Moved sets it to 1, and Ended sets both animators
		// to 0.
		one.speed = 0;

		Frame(TouchPhase.Began, 0, 0);
		Assert.Equal("clickHands", one.trigger);
		Assert.Equal("clickBhands", both.trigger);
		Assert.Equal(0, one.speed);
		Frame(TouchPhase.Moved, 1, 0);
		Assert.Equal(1, one.speed);
		// The hands are moved away by hand so that the Ended frame can be seen resetting them to x
		// 0.
		hands.transform.position = new Vector3(3, 3, 0);
		Frame(TouchPhase.Ended, 1, 0);
		Assert.Equal(0, one.speed);
		Assert.Equal(0, both.speed);
		Assert.Equal(0, hands.transform.position.x);

		// Here animation events are plain methods sent by name; SendMessage prints an error for a
		// name with no receiver.
		hands.SendMessage("bigSpotDisable");
		hands.SendMessage("Bhands");
		hands.SendMessage("Hands");
		Assert.False(spot.activeSelf || hands.activeSelf);
		Assert.True(bothHands.activeSelf);
		bothHands.SendMessage("SunBlockParentBottle");
		bothHands.SendMessage("Navigations");
		bothHands.SendMessage("StonesColliderEnable");
		bothHands.SendMessage("Dress");
		Assert.True(bottle.activeSelf);
		Assert.False(tutorial.activeSelf || dress.activeSelf);
		Assert.All(colliders, o => Assert.True(o.collider2D.enabled));
	}
}
