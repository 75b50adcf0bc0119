/*
 * These tests drive the game through the host's Run commands (load a scene, send a message to a
 * named object, wait some seconds) and then read transforms, animator parameters, sprite colours
 * and pooled copies straight off the objects. Each test loads a scene first, and each wait
 * advances the fixed 1/30 s clock by whole frames, so the checked values are the ones the game's
 * scripts have reached after that many frames. Count only sees objects that are active in the
 * hierarchy, while Engine.Objects lists every live object, and the pool test uses that difference.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimationTests : HostTest
{
	/// <summary>
	/// An inactive copy is not counted even though it still exists, so a pool's parked copies drop
	/// out of this count.
	/// </summary>
	static int Count(string name)
	{
		return Engine.Objects.Count(g => g.name == name && g.activeInHierarchy);
	}

	[Fact]
	public void StarFliesToItsSpotAndTheCircleFlashes()
	{
		Run("load InGame 1", "send bar ShowOneStar");
		Assert.Equal(1, bar.StarCount);
		Assert.Same(RPlayer.obj.soundclips[1], RPlayer.obj.SOUNDSOURCE.clip);
		Run("wait 1.35");
		bar b = bar.obj;
		// The third argument rounds both sides to three decimal places, so any drift below 0.0005
		// from frame stepping still passes.
		Assert.Equal(0f, Vector3.Distance(b.starposi[0].transform.position, b.Stars[0].transform.localPosition), 3);
		Assert.Equal(0.8f, b.Stars[0].transform.localScale.x, 3);
		Run("wait 0.55");
		Assert.Equal(0f, Vector3.Distance(b.Stars[0].transform.position, b.YellowCircle.transform.position), 3);
		Assert.InRange(b.YellowCircle.transform.localScale.x, 2.5f, 3f);
		Run("wait 0.5");
		// The timeline is 1.35 s to the spot at scale 0.8, another 0.55 s to reach the circle
		// while it is between 2.5 and 3, and 0.5 s more until the circle is at 0.
		Assert.Equal(0f, b.YellowCircle.transform.localScale.x, 3);
	}

	[Fact]
	public void ShuffleGrowsHoldsAndShrinksUnlessTheGameIsOver()
	{
		Run("load InGame 1");
		ShuffleAnimation shuffle = ShuffleAnimation.Instance;
		shuffle.StartCoroutine(shuffle.PlayAnim());
		Run("wait 1.1");
		Assert.Equal(1f, shuffle.transform.localScale.x, 3);
		Assert.Equal(1, shuffle.GetComponent<SpriteRenderer>().sortingOrder);
		Run("wait 2");
		Assert.Equal(0f, shuffle.transform.localScale.x, 3);
		// With the game over, a second PlayAnim must leave the scale at 0, which the final check
		// shows after the same 1.1 s that made it 1 before.
		WinningConditions.obj.isGameOver = true;
		shuffle.StartCoroutine(shuffle.PlayAnim());
		Run("wait 1.1");
		Assert.Equal(0f, shuffle.transform.localScale.x, 3);
	}

	[Fact]
	public void CharactersAnimate()
	{
		Run("load InGame 6", "wait 0.2");
		Assert.Equal(1, Find("Fox").GetComponent<Animator>().GetInteger("Bear_anim"));
		Assert.Equal(1, Find("Chef").GetComponent<Animator>().GetInteger("chef"));
		Assert.Equal(45f, Find("Monkey").transform.position.x, 3);
		Run("send Monkey helloAnim");
		Assert.True(monkeyAnims.callingKnock);
		Run("send Monkey randomSmiles");
		Assert.False(monkeyAnims.callingKnock);
		Run("send RescueObject RescueEnd");
		Assert.False(Find("RescueObject").GetComponent<Animator>().enabled);
		Run("wait 2");
		Assert.True(Find("RescueObject").GetComponent<Animator>().enabled);
		Animator effect = Find("SR_LifeSpan").GetComponent<Animator>();
		Assert.True(effect.GetBool("StartEffect"));
		effect.Play("Complete");
		// 0.04 s is 1.2 frames, and Run rounds up to 2, which gives the animator's state a frame
		// to be seen.
		Run("wait 0.04");
		Assert.Null(Find("SR_LifeSpan"));
	}

	[Theory]
	[InlineData(80f, 1)]
	[InlineData(60f, 2)]
	[InlineData(40f, 2)]
	[InlineData(10f, 3)]
	[InlineData(0f, 4)]
	public void FoxAnimationFollowsItsHealth(float health, int expected)
	{
		Run("load InGame 1", "wait 0.1", "send Fox DieAnim");
		Board.foxNumhealth = health;
		FoxAnimss.StopAnimating = false;
		Run("send Fox changeAnim");
		// The second changeAnim runs with StopAnimating set and full health, and the assertion
		// still expects the value from the first call, so that call must leave Bear_anim alone;
		// for example health 10 gives 3 and must still read 3. StopAnimating is static, so it is
		// cleared again before the assert.
		Board.foxNumhealth = 100;
		FoxAnimss.StopAnimating = true;
		Run("send Fox changeAnim");
		FoxAnimss.StopAnimating = false;
		Assert.Equal(expected, Find("Fox").GetComponent<Animator>().GetInteger("Bear_anim"));
	}

	[Fact]
	public void EffectsSpawnPopThrowAndTurn()
	{
		Run("load InGame 1");
		float loaded = Time.time;
		Run("wait 0.7");
		Assert.True(Find("Gem1").activeSelf);
		Assert.Equal(1f, Find("Gem1").transform.localPosition.x, 3);
		Run("wait 0.9");
		Assert.Null(Find("Gem1"));
		Assert.Equal(4, Enumerable.Range(0, 4).Sum(i => Count("Blast" + i + "(Clone)")));
		// -2 degrees a frame since the load frame: the quaternion's z is the sine of half the angle.
		Assert.Equal(System.Math.Sin(-(1 + (Time.time - loaded) * 30) * System.Math.PI / 180), Find("rotateitt").transform.rotation.z, 3);
		Run("wait 0.5");
		Assert.Equal(4f, Find("rotateInARect").transform.localPosition.x, 3);
		Run("wait 1.1");
		Assert.Equal(2f, Find("rotateInARect").transform.localPosition.y, 3);
		Assert.Equal(0f, Find("ScaleOnEnable").GetComponent<SpriteRenderer>().color.a, 3);
	}

	[Fact]
	public void ReenabledVerticalPopGrowsAgainFromZero()
	{
		Run("load InGame 1", "wait 0.3");
		GameObject pop = Find("verticalAnimScript");
		Assert.Equal(4f, pop.transform.localScale.x, 3);
		pop.SetActive(false);
		Run("wait 0.5");
		pop.SetActive(true);
		// Two frames after re-enabling, the scale must have restarted below 2 instead of staying
		// at the 4 it had reached before.
		Run("wait 0.04");
		Assert.InRange(pop.transform.localScale.x, 0f, 2f);
		Assert.Equal(1f, pop.GetComponent<SpriteRenderer>().color.a, 3);
		Run("wait 0.2");
		Assert.Equal(4f, pop.transform.localScale.x, 3);
	}

	[Fact]
	public void SpinwheelSpawnsAllFourEffects()
	{
		Run("load InGame 1");
		GameObject wheel = Find("EffectInstanceSpinwheel");
		// Each off and on pair sends the wheel's deactivate and activate messages again, and after
		// thirty rounds every one of Spark0 to Spark3 must have a clone.
		for (int i = 0; i < 30; i++)
		{
			wheel.SetActive(false);
			wheel.SetActive(true);
		}
		Assert.True(Enumerable.Range(0, 4).All(i => Count("Spark" + i + "(Clone)") > 0));
	}

	[Fact]
	public void PoolsReuseFinishedCopies()
	{
		Run("load InGame 1", "wait 4.5");
		// After 4.5 s there is still one audio copy, because the pool reuses a copy that has
		// stopped playing.
		Assert.Equal(1, Count("AudioPrefab0(Clone)"));
		AudioSource sound = Find("AudioPrefab0(Clone)").GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		Assert.InRange(sound.pitch, 0.7f, 1.4f);
		Assert.Equal(5, Count("ParticlePrefab0(Clone)"));
		// Deactivating one copy frees it for the pool, so the next spawn reactivates it: the
		// active count returns to 5 and the total number with that name stays 5 instead of growing
		// to 6.
		Find("ParticlePrefab0(Clone)").SetActive(false);
		Run("wait 0.6");
		Assert.Equal(5, Count("ParticlePrefab0(Clone)"));
		Assert.Equal(5, Engine.Objects.Count(g => g.name == "ParticlePrefab0(Clone)"));
	}

	[Fact]
	public void KeptObjectsSurviveSceneLoads()
	{
		// The player is taken before any load, so the Same check shows that both loads kept this
		// very instance.
		RPlayer player = RPlayer.obj;
		GameObject lifePage = Find("LifePage");
		Run("load InGame 1", "load Map");
		// The engine's == reads a destroyed object as null, while Assert.Null would only check the
		// reference, which still points to the destroyed object.
		Assert.True(lifePage == null);
		Assert.Same(player, RPlayer.obj);
		Assert.NotNull(Find("RPlayer"));
		Assert.True(player.MUSICSOURCE.isPlaying);
	}
}
