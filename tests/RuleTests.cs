/*
 * Plays a level and checks the rules for hits, deaths and property damage, then the fire mode that
 * Tab toggles.
 */
using Xunit;

public class RuleTests : GameTest {

	[Fact]
	public void HitsLowerHealthAndADeathCountsOnce () {
		Play (2);
		var enemy = Find ("Enemy").GetComponent<EnemyAI> ();
		var attacker = Find ("Attacker").GetComponent<AttackingAI> ();
		var tree = Find ("Tree").GetComponent<TreeHit> ();
		for (int i = 0; i < 3; i++)
			attacker.Hit ();
		tree.Hit ();
		enemy.gotHit ();
		enemy.Health = 0;
		Run ("wait 0.1");
		// Setting the enemy's Health to 0 yields one kill after a short wait, and one tree hit at
		// full health adds no property damage.
		Assert.Equal (1, GameManager.EnemyKillCount);
		Assert.Equal (0, GameManager.PrpertyDemage);
		attacker.Hit ();
		attacker.BodyDeath ();
		tree.Health = 0;
		tree.Hit ();
		Run ("wait 1");
		Assert.Equal (2, GameManager.EnemyKillCount);
		Assert.Equal (1, GameManager.PrpertyDemage);
		// After a second, every dead enemy, attacker and tree has left the scene.
		Assert.Equal (0, Count ("Enemy") + Count ("Attacker") + Count ("Tree"));
	}

	[Fact]
	public void FireOnlyInFireModeAndOneFireballAtATime () {
		Play (3);
		Run ("press Fire");
		Assert.Equal (0, Count ("Fireball(Clone)"));
		Run ("press Tab");
		Assert.True (GameManager.TabButtonClicked);
		Run ("press Fire", "press Fire");
		// Fire does nothing until Tab switches to fire mode, and two presses then leave a single
		// fireball.
		Assert.Equal (1, Count ("Fireball(Clone)"));
		Assert.True (PlayerMovement.FireGhola && !GameManager.oncetext);
		Run ("press Tab", "press Fire");
		Assert.True (PlayerMovement.EmptyHand);
		Assert.Equal (1, Count ("Fireball(Clone)"));
		Run ("press Punch");
		Assert.True (PlayerMovement.PlayerAttack);
	}
}
