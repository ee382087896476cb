/*
 * Checks the edge cases the jobs depend on: one life lost per contact, a single cash award when
 * two finishing triggers fire together, which vehicles lock at a given cash, the time-out path,
 * steering bounds and repeated excavator loads. Each test sets one value directly, through
 * preferences or a component field, and then plays commands as the jobs do.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, where a fault would hide.
public class RuleTests : Play
{
	[Fact]
	public void OneLifeIsLostPerContactAndNoneOnTheGround ()
	{
		// With the handbrake held, the bus stands still and no crash sound plays for half a
		// second.
		Do ("load 3", "wait 0.5", "touch began 678 232");
		GameObject bus = Find ("bus");
		Assert.Equal (0, bus.GetComponent<AudioSource> ().plays);
		// Staying at the contact point for half a second costs only one life: the sound plays
		// once, life3 is hidden and life2 is still shown.
		bus.transform.position = new Vector3 (-8, 0, 60);
		Do ("wait 0.5");
		Assert.Equal (1, bus.GetComponent<AudioSource> ().plays);
		Assert.False (Find ("life3").activeSelf);
		Assert.True (Find ("life2").activeSelf);
	}

	[Fact]
	public void CashIsAwardedOnceWhenCubeAndParking3BothFinish ()
	{
		Do ("load 3", "wait 0.1");
		GameObject bus = Find ("bus");
		// Moving Parking3 onto the bus makes both the cube's CharterScript and Parking3 finish.
		// Two interstitials show and the cube's script is switched off, yet cash is 100, paid
		// once.
		Find ("Parking3").transform.position = new Vector3 (10, 0, 60);
		bus.transform.position = new Vector3 (10, 0, 60);
		Do ("wait 2");
		Assert.False (Find ("cube").GetComponent<CharterScript> ().enabled);
		Assert.Equal (2, Printed ("interstitial shown"));
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
	}

	[Fact]
	public void PricesLockVehiclesTwoToFourWithinTheEndsOfTheList ()
	{
		// With 3000 cash, a step right from the start shows yellow. Going left, the first two
		// steps are unlocked, and the second is vehicle three at 3000 as in J3. Two more steps
		// reach four, locked at 5000, and a step right from four returns to three.
		PlayerPrefs.SetInt ("myCash", 3000);
		Do ("load 2", "click 740 240", "wait 0.1");
		Assert.True (Find ("yellow").activeSelf);
		Do ("click 60 240", "wait 0.1");
		Assert.False (Find ("locked").activeSelf);
		Do ("click 60 240", "wait 0.1");
		Assert.False (Find ("locked").activeSelf);
		Do ("click 60 240", "click 60 240", "wait 0.1");
		Assert.True (Find ("four").activeSelf);
		Assert.True (Find ("locked").activeSelf);
		Assert.Equal ("Price: 5000 $", Text ("price"));
		Do ("click 740 240", "wait 0.1");
		Assert.True (Find ("three").activeSelf);
	}

	[Fact]
	public void TimesUpShowsItsDialogAndAdOnce ()
	{
		Do ("load 3", "wait 0.1");
		// The time limit is cut to half a second after the level starts. Within two seconds the
		// times-up dialog and one ad show, time stops, and the timer reads 0 rather than a
		// negative value.
		Find ("Main Camera").GetComponent<TimeController> ().timeToCompleteLevel = 0.5f;
		Do ("wait 2");
		Assert.True (Find ("TimesUpDialog").activeSelf);
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("0", Text ("time"));
	}

	[Fact]
	public void SteeringStaysWithinItsLimits ()
	{
		// One second of holding left or right keeps the static steering value between 1 and 1.1001
		// in size, and release sets it back to 0.
		Do ("load 3", "wait 0.1", "touch began 60 100", "wait 1");
		Assert.InRange (RotateArrow.SteeringEular, -1.1001f, -1);
		Do ("touch ended 60 100");
		Assert.Equal (0, RotateArrow.SteeringEular);
		Do ("touch began 200 100", "wait 1");
		Assert.InRange (RotateArrow.SteeringEular, 1, 1.1001f);
		Do ("touch ended 200 100");
	}

	[Fact]
	public void FillAgainShowsBeforeThePickCountAndTheSecondLoadFillsMore ()
	{
		Do ("load 4", "wait 0.1");
		// With two picks required, the first dig shows fillAgain and keeps the dumper kinematic.
		// The second hides it, frees the dumper and leaves the sand at a y scale of 1.5.
		Find ("excavator1").GetComponent<excavatormovement> ().howManyTimesPick = 2;
		Do ("click 700 100", "wait 3.5");
		Assert.True (Find ("fillAgain").activeSelf);
		Assert.True (Find ("dumper").rigidbody.isKinematic);
		Do ("click 700 100", "wait 3.5");
		Assert.False (Find ("fillAgain").activeSelf);
		Assert.False (Find ("dumper").rigidbody.isKinematic);
		Assert.Equal (1.5f, Find ("sandindumper").transform.localScale.y);
	}
}
