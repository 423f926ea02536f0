/*
 * Runs enemy encounters in a started Play: tests clone map-spawner pieces at an offset from
 * Play.X, press keys through Host, advance time, then check velocities, positions, Animator bools
 * and Fredcontroler's static flags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Index 2 with ahead 30 clones obj[2] at x = Play.X + 30, y = 0.
	/// </summary>
	static GameObject Place(int piece, float ahead)
	{
		GameObject[] pieces = Play.Find("map spawner").GetComponent<MapSpawnScript>().obj;
		return (GameObject)Object.Instantiate(pieces[piece], new Vector3(Play.X + ahead, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// Only direct children of the piece match, skipping same-named objects elsewhere; First throws
	/// when none matches.
	/// </summary>
	static GameObject Child(GameObject piece, string name)
	{
		return Engine.Objects().First(go => go.name == name && go.transform.parent == piece.transform);
	}

	[Fact]
	public void GroundEnemiesChargeOnSightAndDieToAShotTheShieldOrSuperSpeed()
	{
		using (Play play = new Play())
		{
			play.Started();
			GameObject enemy = Play.Find("inamic chill");
			// The enemy starts still; its charge shows as a negative x velocity, and the charge
			// must begin 16 to 18 units past Play.X.
			Assert.Equal(0f, enemy.rigidbody2D.velocity.x);
			Play.Until(() => enemy.rigidbody2D.velocity.x < 0, 6);
			Assert.InRange(enemy.transform.position.x - Play.X, 16, 18);
			Host.Key(KeyCode.T);
			Play.Touch("btanc");
			Play.Wait(0.3f);
			Assert.True(enemy.GetComponent<Animator>().GetBool("dinodead"));
			Assert.False(enemy.GetComponent<CircleCollider2D>().enabled);
			// Piece 2 must lose its triceratops, platforma and piatra within 4 seconds while the
			// hero stays alive.
			GameObject piece = Place(2, 30);
			Play.Wait(4);
			Assert.False(Fredcontroler.isdead);
			Assert.True(Child(piece, "triceratops").GetComponent<Animator>().GetBool("dinodead"));
			Assert.True(Child(piece, "platforma").GetComponent<Animator>().GetBool("dinodead"));
			Assert.True(Child(piece, "piatra").GetComponent<Animator>().GetBool("dinodead"));
			// Waiting out the shield makes the last kill come from what the X key starts, not from
			// the shield.
			Play.Until(() => !Fredcontroler.shielded, 6);
			piece = Place(0, 30);
			Host.Key(KeyCode.X);
			Play.Wait(1);
			Assert.False(Fredcontroler.isdead);
			Assert.True(Child(piece, "inamic chill").GetComponent<Animator>().GetBool("dinodead"));
		}
	}

	[Fact]
	public void BirdsDiveAtWhatTheySightAndTheFlyerDropsThenLaunchesItsRocket()
	{
		using (Play play = new Play())
		{
			play.Started();
			Host.Key(KeyCode.U);
			GameObject piece = Place(1, 40), bird = Child(piece, "inamic 1_0");
			Play.Until(() => bird.transform.position.y < 1, 3);
			Assert.True(bird.rigidbody2D.velocity.x < 0);
			piece = Place(2, 30);
			GameObject flyer = Child(piece, "pterodactil"), rocket = Engine.Objects().First(go => go.name == "rocket" && go.transform.parent == flyer.transform);
			// Dropping turns the flyer's joint off and gives the rocket a gravity scale of 4; 0.3
			// seconds later the rocket launches at x velocity -8.
			Play.Until(() => flyer.GetComponent<Animator>().GetBool("drop'em"), 3);
			Assert.False(flyer.GetComponent<DistanceJoint2D>().enabled);
			Assert.Equal(4f, rocket.rigidbody2D.gravityScale);
			Play.Wait(0.3f);
			Assert.True(rocket.GetComponent<Animator>().GetBool("launch"));
			Assert.Equal(-8f, rocket.rigidbody2D.velocity.x);
			Assert.Equal(-12f, flyer.rigidbody2D.velocity.x);
		}
	}

	/// <summary>Puts the T-rex just out of reach of the hero's back, and lets it catch up again.</summary>
	static void CatchUpAgain(GameObject rex)
	{
		// Only x is reset, to 5 units behind Play.X; the rex keeps its y and velocity.
		rex.transform.position = new Vector3(Play.X - 5, rex.transform.position.y, 0);
		Play.Fight(2);
	}

	[Fact]
	public void TheTrexChasesRoarsOncePer15SecondsBitesAndSpeedsUpEvery45Seconds()
	{
		using (Play play = new Play())
		{
			play.Started();
			GameObject rex = Play.Find("Mr.TREX");
			float start = Time.time;
			Play.Fight(15, () => Handheld.vibrations == 1);
			float roared = Time.time;
			Play.Fight(5, () => rex.GetComponent<Animator>().GetBool("dinobite"));
			Assert.Equal(10.5f, rex.rigidbody2D.velocity.x);
			// Less than 15 seconds after the first roar, catching up again must not vibrate; after
			// 15.1 seconds, once powerused is false, it must.
			CatchUpAgain(rex);
			Assert.Equal(1, Handheld.vibrations);
			Play.Fight(15, () => Time.time > roared + 15.1f && !Fredcontroler.powerused);
			CatchUpAgain(rex);
			Assert.Equal(2, Handheld.vibrations);
			Play.Fight(40, () => Time.time > start + 45.1f);
			Assert.Equal(11.5f, rex.rigidbody2D.velocity.x);
		}
	}

	[Fact]
	public void JumpingOverAnEnemyIsCountedAndTheBackgroundHaltsWithTheHero()
	{
		using (Play play = new Play())
		{
			play.Started();
			Transform background = Engine.Objects().First(go => go.name.StartsWith("padure")).transform;
			float x = background.localPosition.x;
			GameObject enemy = Play.Ahead("inamic chill", 4.5f);
			Host.Key(KeyCode.Space);
			Play.Wait(1);
			Assert.Equal(1, HUDScript.dinosariti);
			Assert.False(Fredcontroler.isdead);
			Assert.True(background.localPosition.x > x);
			Play.Until(() => Fredcontroler.isdead, 20);
			Play.Wait(0.5f);
			// After death and half a second of settling, the background's local x must not change
			// over a further second.
			x = background.localPosition.x;
			Play.Wait(1);
			Assert.Equal(x, background.localPosition.x);
		}
	}
}
