/*
 * Runs gameplay rules through full play sessions and checks their outcomes: reloading, shooting
 * damage and pay, store purchases, doors, the weapon box, menu sensitivity, difficulty steps, kill
 * rewards, saved bests, health regeneration and the mutant boss. Each test starts its own session
 * with Game.Play, drives it through Program.Press, Program.Step or timed Game.Run calls, then
 * asserts on the shared system, weapon, player and open objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
    [Fact]
    public void ReloadRefillsFullyOrPartlyAndDropsAWeaponWithNoReserve()
    {
        Game.Play();
        weapon wep = Game.Find<weapon>();
        wep.EquipWeapon.Add(0);
        wep.changeWeapon(0);
        wep.open.SetActive(true);
        // A 7-round magazine with 150 in reserve draws 23 rounds, leaving 30 and 127; with only 10
        // in reserve it takes all 10, giving 17 and 0.
        wep.şarjör[0] = 7;
        wep.cephane[0] = 150;
        wep.Reload();
        Assert.Equal(new[] { 30, 127 }, new[] { wep.şarjör[0], wep.cephane[0] });
        wep.şarjör[0] = 7;
        wep.cephane[0] = 10;
        wep.Reload();
        Assert.Equal(new[] { 17, 0 }, new[] { wep.şarjör[0], wep.cephane[0] });
        // Reloading with an empty reserve removes weapon 0, so EquipWeapon goes from [3, 0] back
        // to [3], weapon 3 is selected and open is hidden.
        wep.Reload();
        Assert.Equal(new[] { 3 }, wep.EquipWeapon);
        Assert.Equal(3, wep.weaponID);
        Assert.False(wep.open.activeSelf);
        // Weapon 3 is the exception: at 0 and 0 it still refills to 12 and stays equipped.
        wep.şarjör[3] = 0;
        wep.cephane[3] = 0;
        wep.Reload();
        Assert.Equal(12, wep.şarjör[3]);
        Assert.Equal(new[] { 3 }, wep.EquipWeapon);
    }

    [Fact]
    public void EmptyMagazineStartsTheReloadByItself()
    {
        Game.Play();
        weapon wep = Game.Find<weapon>();
        wep.şarjör[3] = 1;
        // The last round is spent on this shot, which is enough to start the reload with no call
        // to Reload.
        Game.Shoot(new Vector3(0, 2, 24));
        Assert.True(Game.Find<player>().Reload);
        Game.Run(2.2f);
        Assert.Equal(12, wep.şarjör[3]);
    }

    /// <summary>
    /// Money starts at 100 here, so each row's para shows what one hit pays: 1 for most hits, 2 for
    /// the listed limb parts, and 6 when weapon 4's chest hit takes health below zero.
    /// </summary>
    [Theory]
    [InlineData(3, "kafa", 40, 101)]
    [InlineData(3, "legen", 75, 101)]
    [InlineData(3, "leftforearm", 80, 102)]
    [InlineData(3, "rightshoulder", 80, 102)]
    [InlineData(4, "chest", -2, 106)]
    [InlineData(2, "chest", 15, 101)]
    [InlineData(1, "chest", 62.6f, 101)]
    [InlineData(0, "chest", 66, 101)]
    [InlineData(5, "chest", 76.2f, 101)]
    public void DamageDependsOnTheWeaponAndTheBodyPart(int weaponID, string part, float health, int para)
    {
        system sys = Game.Play();
        weapon wep = Game.Find<weapon>();
        wep.EquipWeapon.Add(weaponID);
        wep.changeWeapon(weaponID);
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 8);
        Game.Shoot(Game.Part(zombie, part).position);
        // Health is compared to three decimal places because some rows expect fractional values
        // such as 62.6.
        Assert.Equal(health, zombie.can, 3);
        Assert.Equal(para, sys.para);
    }

    [Fact]
    public void StoreSellsNothingWithoutEnoughMoney()
    {
        system sys = Game.Play();
        sys.para = 50;
        Game.Stand(1.8f, 0, 90);
        // With 50 money the press buys nothing, so the equipped list and the money stay unchanged.
        Program.Press("open.Open");
        Assert.Equal(new[] { 3 }, Game.Find<weapon>().EquipWeapon);
        Assert.Equal(50, sys.para);
    }

    [Fact]
    public void DoorsOpenTheFirstRoomAndThenTheThirdArea()
    {
        system sys = Game.Play();
        sys.para = 400;
        open store = Game.Find<open>();
        Game.Stand(1.8f, 0, 90);
        Game.Stand(-1.9f, 2, 270);
        Program.Press("open.Open");
        // The first door costs 150 of the 400, moves Room to 1 and raises MaxZombiePoint to 5 and
        // kosanZombi to 11.
        Assert.Equal(new[] { 1, 5, 11, 250 }, new[] { sys.Room, sys.MaxZombiePoint, sys.kosanZombi, sys.para });
        Assert.False(store.birinciKapi.activeSelf);
        Assert.True(store.ikinciKapiUI.activeSelf && store.weaponBoxUI.activeSelf);
        Game.Stand(0, 0, 0);
        Game.Stand(0, -2.9f, 180);
        Program.Press("open.Open");
        Assert.False(store.ikinciKapi.activeSelf);
        Assert.True(store.yer3trigger.activeSelf);
        // The second door costs the remaining 250, leaving exactly 0.
        Assert.Equal(0, sys.para);
    }

    [Fact]
    public void WeaponBoxSpinsThenItsPrizeCanBeCollected()
    {
        system sys = Game.Play();
        sys.para = 300;
        open store = Game.Find<open>();
        weapon wep = Game.Find<weapon>();
        Game.Stand(-1.8f, -2, 270);
        // Starting a spin costs 200, taking 300 down to 100.
        Program.Press("open.Open");
        Assert.True(store.box);
        Assert.Equal(100, sys.para);
        sys.para = 300;
        // A press while the box is still spinning takes no money.
        Program.Press("open.Open");
        Assert.Equal(300, sys.para);
        Game.Run(5);
        Image icon = store.GetComponent<Image>();
        Assert.True(icon.enabled);
        // After the spin the icon is shown and this press collects the prize, which is one of
        // weapons 0, 1, 2 or 5 and comes with a full magazine and its own icon sprite.
        Program.Press("open.Open");
        int prize = wep.EquipWeapon[1];
        Assert.Contains(prize, new[] { 0, 1, 2, 5 });
        Assert.Same(wep.wepIcons[prize], wep.wepIcon.sprite);
        Assert.Equal(wep.şarjörKapasitesi[prize], wep.şarjör[prize]);
        // About two seconds after collection the box closes, and money is still untouched.
        Game.Run(2.1f);
        Assert.False(store.box);
        Assert.Equal(300, sys.para);
    }

    [Fact]
    public void SensitivityStopsAtItsBounds()
    {
        menü.lastX = 0;
        Game.Load(0);
        // 0.9 is the top of the range and 0.2 the bottom, so pressing past either one leaves the
        // value where it was; lastX must stay 0 through both presses.
        menü.senty = 0.9f;
        Program.Press("menü.right");
        Assert.Equal(0.9f, menü.senty);
        menü.senty = 0.2f;
        Program.Press("menü.left");
        Assert.Equal(0.2f, menü.senty);
        Assert.Equal(0, menü.lastX);
    }

    [Theory]
    [InlineData(0, 50, 0, 9, 11, 20)]
    [InlineData(0, 150, 3, 8, 11, 20)]
    [InlineData(0, 300, 4, 10, 11, 20)]
    [InlineData(0, 700, 0, 0, 10, 20)]
    [InlineData(1, 1400, 0, 9, 11, 19)]
    public void DifficultyStepsWithScoreAndRoom(int room, int puan, int max, float dsTop, int kosanZombi, int wolfZombi)
    {
        system sys = Game.Play();
        sys.Room = room;
        sys.puan = puan;
        sys.saniye = sys.DownloadSaniye;
        Program.Step();
        Assert.Equal(new[] { max, kosanZombi, wolfZombi }, new[] { sys.MaxZombiePoint, sys.kosanZombi, sys.wolfZombi });
        Assert.Equal(dsTop, sys.DS_Top);
    }

    [Theory]
    [InlineData("zombie", false, 0, 5)]
    [InlineData("zombie", true, 1, 15)]
    [InlineData("wolf", false, 2, 20)]
    [InlineData("mutant", false, 3, 25)]
    public void EachEnemyKindIsCountedAndPaid(string kind, bool runner, int index, int reward)
    {
        system sys = Game.Play();
        // Both plain and runner zombies use the first zombie prefab; the runner flag alone decides
        // whether the kill is counted at index 0 or 1.
        GameObject prefab = kind == "wolf" ? sys.kurt_Prefab : kind == "mutant" ? sys.mutant : sys.zombie[0];
        ZombieController enemy = Game.Spawn(prefab, 0, 30);
        enemy.kosanZombi = runner;
        enemy.can = 0;
        Program.Step();
        Assert.Equal(1, sys.DeadEnemyCount[index]);
        Assert.Equal(1, sys.DeadEnemyCount.Sum());
        // Money starts at 100 and score at 0, so a runner kill gives 115 money and 15 points.
        Assert.Equal(100 + reward, sys.para);
        Assert.Equal(reward, sys.puan);
    }

    [Theory]
    [InlineData(40, 3, 45, 50, 3, 45)]
    [InlineData(60, 4, 5, 60, 4, 5)]
    [InlineData(40, 2, 59, 50, 3, 20)]
    public void BestsAreSavedOnlyWhenBeaten(int puan, int dk, int sn, int best, int bestDK, int bestSN)
    {
        // Stored bests are 50 points and 3:20 survival; score and time are checked separately, so
        // 40 points at 3:45 saves only the time, and 40 at 2:59 saves nothing.
        PlayerPrefs.SetInt("best", 50);
        PlayerPrefs.SetInt("bestDK", 3);
        PlayerPrefs.SetInt("bestSN", 20);
        system sys = Game.Play();
        sys.puan = puan;
        sys.Survival_dk = dk;
        sys.Survival_sn = sn;
        // Taking 100 damage empties the player's health, which is when bests are saved.
        Game.Find<player>().can_düzenle(100, 0);
        Assert.Equal(new[] { best, bestDK, bestSN }, new[] { PlayerPrefs.GetInt("best"), PlayerPrefs.GetInt("bestDK"), PlayerPrefs.GetInt("bestSN") });
    }

    [Fact]
    public void HealthComesBackOnlyAfterThirtyQuietSeconds()
    {
        Game.Play();
        player py = Game.Find<player>();
        // The health bar's x scale follows the fraction left, so 50 of 100 gives 0.5.
        py.can_düzenle(50, 0);
        Assert.Equal(0.5f, py.canBarı.transform.localScale.x);
        Game.Run(3);
        Assert.Equal(50, py.can);
        // Setting the quiet timer to 30 skips the wait, so 2.7 seconds later one point has come
        // back.
        py.healSüre = 30;
        Game.Run(2.7f);
        Assert.Equal(51, py.can);
    }

    [Fact]
    public void LostHealthEarnsMutantChargesOneStepAFrame()
    {
        system sys = Game.Play();
        boss mutant = Game.Spawn(sys.mutant, 0, 60).GetComponent<boss>();
        // Health 1450 crosses the first threshold, giving 3 charges and a ceiling of 1500.
        mutant.bon.can = 1450;
        Program.Step();
        Assert.Equal(3, mutant.QuickAttackCount);
        Assert.Equal(1500, mutant.canTavanı);
        // Falling to 400 crosses two 500-point thresholds, but only one is counted per frame, so
        // two steps are needed to reach 9 charges and a ceiling of 500.
        mutant.bon.can = 400;
        Program.Step();
        Program.Step();
        Assert.Equal(9, mutant.QuickAttackCount);
        Assert.Equal(500, mutant.canTavanı);
    }

    [Fact]
    public void ChargeEndsWhereTheBossHitsAWall()
    {
        system sys = Game.Play();
        ZombieController mutant = Game.Spawn(sys.mutant, 0, 10);
        GameObject wall = new GameObject("crate");
        wall.transform.position = new Vector3(0, 1, 6);
        wall.AddComponent<BoxCollider>();
        // Space starts a charge only in a debug build, so the first press must leave SpecialAttack
        // false.
        Debug.isDebugBuild = false;
        Engine.Press(KeyCode.Space);
        Program.Step();
        Debug.isDebugBuild = true;
        Assert.False(mutant.GetComponent<boss>().SpecialAttack);
        Engine.Press(KeyCode.Space);
        Program.Step();
        Assert.True(Game.RunUntil(() => !mutant.GetComponent<boss>().SpecialAttack, 2));
        // The boss starts at z 10 and the crate sits at z 6, so the charge has to stop between 6
        // and 8, and the player is never hit.
        Assert.InRange(mutant.transform.position.z, 6, 8);
        Assert.Equal(100, Game.Find<player>().can);
    }

    [Fact]
    public void JoystickStrafesWithoutTurningWhileAiming()
    {
        Game.Play();
        // Aiming is switched on before the drag, so a 60-pixel drag to the right should move the
        // player sideways without turning it.
        Program.Press("ScreenRightInput.rangeFunction");
        Program.Press("ScreenLeftInput.OnPointerDown", 200, 200);
        Program.Press("ScreenLeftInput.OnDrag", 260, 200, 60, 0);
        Game.Run(0.5f);
        player py = Game.Find<player>();
        Assert.InRange(py.transform.position.x, 0.5f, 1.2f);
        // Sideways movement over half a second puts x between 0.5 and 1.2 while z stays at 0 to
        // two decimals.
        Assert.Equal(0, py.transform.position.z, 2);
        Assert.True(py.anim.GetFloat("hor") > 0);
    }
}
