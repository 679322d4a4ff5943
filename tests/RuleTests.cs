/*
 * Each test starts a scene through the JobTests helpers and drives it with text commands passed to
 * Do, such as click, fire, destroy, enter and wait. It then checks the panels shown, the texts,
 * PlayerPrefs, Engine.scene and Time.timeScale, or searches the output that Do returns.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests {
	[Fact]
	public void StoreRefusesWhatCannotBePaidOrIsLocked () {
		Start (ToStore);
		Do ("click Buyguns");
		// The refused purchase must leave the M4 pref at 0.
		Assert.True (Shown ("UnabletoBuyPanel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("M4"));
		Do ("click CashToCoin");
		Assert.True (Shown ("BuyCashPanel"));
		Do ("click GoldToCoin");
		Assert.True (Shown ("BuyGoldPanel"));
		Do ("click BackbuyCoin", "click select");
		Assert.True (Shown ("Pleasebuy"));
		Assert.Equal ("Store", Engine.scene);
	}

	[Fact]
	public void PageArrowsStopAtEitherEnd () {
		Start (ToLevels1);
		Do ("click CounterLeft");
		Assert.True (Shown ("Panel1") && Shown ("RightArrow"));
		Assert.False (Shown ("LeftArrow"));
		// From Panel1, two right clicks reach Panel3, and the third must leave it on Panel3.
		Do ("click CounterRight", "click CounterRight", "click CounterRight");
		Assert.True (Shown ("Panel3") && Shown ("LeftArrow"));
		Assert.False (Shown ("Panel2") || Shown ("RightArrow"));
		Do ("click CounterLeft");
		Assert.True (Shown ("Panel2"));
	}

	[Fact]
	public void TheLastBulletOnTheLastEnemyCompletesTheLevel () {
		Start (ToLevel (1));
		// After nine shots and all three enemies destroyed, the tenth shot is the last bullet.
		Do (Enumerable.Repeat ("fire", 9).ToArray ());
		Do ("destroy Enemy", "destroy Enemy", "destroy Enemy", "fire", "wait 3");
		Assert.True (Shown ("completePanel"));
		Assert.False (Shown ("failPanel"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void LevelFailsWhenHealthRunsOut () {
		Start (ToLevel (1));
		// After 166 waited units the fail panel is still hidden, and 4 more must empty Health and
		// set timeScale to 0.
		Do ("enter EnemyZone", "wait 166");
		Assert.False (Shown ("failPanel"));
		Do ("wait 4");
		Assert.Equal (0f, GameObject.Find ("Health").GetComponent<UnityEngine.UI.Image> ().fillAmount);
		Assert.True (Shown ("failPanel"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void LevelsTwentyOneToThirtyPlayInGamePlay3 () {
		Start (ToLevel (21));
		Assert.Equal ("GamePlay3", Engine.scene);
		// Level 21 starts with 40 enemies and a clip of 44.
		Assert.Equal ("40", Text ("remainingEnemy"));
		Assert.Equal (44, Gun.Clip);
	}

	[Fact]
	public void NoClickPlaysWhileSoundIsOff () {
		Start (ToMenu);
		Assert.Contains ("play a clip", Do ("click Sound_On"));
		Assert.DoesNotContain ("play a clip", Do ("click Setting", "click Sound_Off"));
		Assert.Contains ("play a clip", Do ("click Back"));
	}

	[Fact]
	public void MistypedCommandsAndMissingNamesAreReported () {
		Start (ToMenu);
		// Each bad command is reported in Do's output and leaves the scene on Menu.
		Assert.Contains ("unknown command", Do ("jump"));
		Assert.Contains ("no button", Do ("click nothing"));
		Assert.Contains ("nothing active tagged", Do ("destroy Enemy"));
		Assert.Equal ("Menu", Engine.scene);
	}
}
