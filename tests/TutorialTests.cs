/*
 * Plays the tutorial scene on a fresh session, waiting on the hero's position for each fall and
 * encounter and checking where each puts the hero and the obstacle back. At checks both
 * coordinates exactly, with no tolerance. The tutorialFred prompts are then met in order, each
 * slowing time to 0.0001, before the HUD and buttons are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static float Y { get { return Play.Hero.transform.position.y; } }

	static void At(GameObject go, float x, float y)
	{
		Assert.Equal(x, go.transform.position.x);
		Assert.Equal(y, go.transform.position.y);
	}

	[Fact]
	public void PromptsSlowTimeAndFallsAndEncountersPutTheHeroBack()
	{
		using (Play play = new Play())
		{
			play.ToMenu();
			Play.Click("tutorial");
			Play.Arrive("tutorial");
			Play.Until(() => Play.Find("tutorial food").transform.GetChild(1).GetComponent<ParticleSystem>().isPlaying, 2);
			Assert.False(Play.Find("tutorial food").renderer.enabled);
			Play.Until(() => Y < -1, 3);
			Play.Until(() => Play.X < 7 && Y > 7, 2);
			Play.Until(() => Play.X > 18, 3);
			Host.Key(KeyCode.Space);
			Play.Until(() => Play.X > 180, 20);
			Play.Until(() => Play.X < 160, 2);
			// The encounter puts the hero back at x 156 and y 8, with the triceratops at x 187.
			At(Play.Hero.gameObject, 156, 8);
			At(Play.Find("triceratops"), 187, 9.7f);
			Play.Until(() => Play.X > 183.5f, 4);
			Host.Key(KeyCode.Space);
			Play.Until(() => Play.X > 195 || Play.X < 180, 3);
			Play.Until(() => Play.X < 185, 3);
			At(Play.Hero.gameObject, 180, 8);
			At(Play.Find("bolovan"), 210, 8);
			Play.Until(() => Play.X > 183.5f && Fredcontroler.grounded, 4);
			Host.Key(KeyCode.Space);
			Play.Until(() => Play.X > 206.5f && Fredcontroler.grounded, 4);
			Host.Key(KeyCode.Space);
			tutorialFred tutorial = Play.Hero.GetComponent<tutorialFred>();
			for (int i = 0; i < 8; i++)
			{
				// Each of the eight prompts in TUT must appear within 5 s and slow time to 0.0001.
				Play.Until(() => tutorial.TUT[i].activeSelf, 5);
				Assert.Equal(0.0001f, Time.timeScale);
				// The prompt's own tap, which is not among these scripts, lets the run go on.
				Time.timeScale = 1;
			}
			Assert.Equal("bat lit", tutorial.bataTutorial.renderer.material.mainTexture.name);
			Assert.Equal("play", tutorial.buttons[0].GetComponent<GUITexture>().texture.name);
			Assert.True(tutorial.HUD.activeSelf);
			Assert.False(tutorial.buttons[1].activeSelf);
			Play.Wait(0.1f);
			Assert.Equal(12.5f, tutorial.Rex.rigidbody2D.velocity.x);
		}
	}
}
