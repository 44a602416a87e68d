/*
 * Each fact loads a scene through Game, drives it with Program.Press and Program.Step, and checks
 * the fields and texts the game scripts leave behind. Facts that depend on PlayerPrefs or on the
 * static menü.senty and menü.lastX set them before loading.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void MenuShowsBestsAndPlacesTheSensitivityPanel()
    {
        PlayerPrefs.SetInt("best", 120);
        PlayerPrefs.SetInt("bestDK", 3);
        PlayerPrefs.SetInt("bestSN", 20);
        // Set before Load so the menu reads them when it starts; the asserted panel x of 52.5
        // comes from lastX.
        menü.senty = 0.5f;
        menü.lastX = 52.5f;
        Game.Load(0);
        menü menu = Game.Find<menü>();
        // Minutes come back with a trailing colon, as "3:", and seconds plain, as "20".
        Assert.Equal(new[] { "120", "3:", "20", "0.5" }, new[] { menu.best.text, menu.dakika.text, menu.saniye.text, menu.sentyText.text });
        Assert.Equal(52.5f, ((RectTransform)menu.sentyText.transform.parent).anchoredPosition.x);
    }

    [Fact]
    public void SettingsSwapsThePanels()
    {
        Game.Load(0);
        Program.Press("menü.settings");
        menü menu = Game.Find<menü>();
        Assert.False(menu.ScorePanel.activeSelf);
        Assert.True(menu.SettingPanel.activeSelf);
    }

    [Fact]
    public void SensitivityStepsAndSlidesThePanel()
    {
        menü.senty = 0.5f;
        menü.lastX = 0;
        Game.Load(0);
        Program.Press("menü.right");
        Program.Press("menü.right");
        Program.Press("menü.left");
        // Two presses right and one left leave one net step: senty 0.5 + 0.1 = 0.6 and lastX 0 +
        // 52.5 = 52.5.
        Assert.Equal(0.6f, menü.senty, 4);
        Assert.Equal(52.5f, menü.lastX);
        Assert.Equal(52.5f, ((RectTransform)Game.Find<menü>().sentyText.transform.parent).anchoredPosition.x);
    }

    [Fact]
    public void PlayLoadsTheGameAtFullSpeed()
    {
        Game.Load(0);
        // Zeroed first so the check below shows that starting the game sets timeScale back to 1.
        Time.timeScale = 0;
        Program.Press("menü.actionScene");
        Program.Step();
        Assert.NotNull(Game.Find<system>());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        Game.Load(0);
        Program.Press("menü.exitGame");
        Assert.True(Engine.quit);
        // Engine.quit is static, so it is cleared to keep it from staying set for the next fact.
        Engine.quit = false;
    }

    [Fact]
    public void LoadingGrowsTheBarThenStartsTheSpawnerAndAd()
    {
        Game.Load(1);
        Transform bar = Game.Find<loading>().LoadingBar.transform;
        // At 2.5 s the bar's x scale lies between 6 and 7 and the spawner cap is still 0; by 5.2 s
        // in all, the same wait as Game.Play, the loading canvas is gone and the cap is 2.
        Game.Run(2.5f);
        Assert.InRange(bar.localScale.x, 6, 7);
        Assert.Equal(0, Game.Find<system>().MaxZombiePoint);
        Game.Run(2.7f);
        Assert.Null(GameObject.Find("loadingCanvas"));
        Assert.Equal(2, Game.Find<system>().MaxZombiePoint);
        Assert.True(Game.Find<reklam2>().enabled);
    }

    [Fact]
    public void InterstitialShowsAfterLoadingAndAgainAtGameOver()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured to count lines ending in "shown" and is put back in finally,
        // so a failed assert still leaves Console as it was.
        Console.SetOut(output);
        try
        {
            Game.Play();
            Game.Run(1.5f);
            Assert.Single(output.ToString().Split('\n'), l => l.Contains("shown"));
            // can_düzenle(100, 0) brings the player's can to 0, as the game-over fact shows for
            // 120, and the end of the game is expected to print the second interstitial line.
            Game.Find<player>().can_düzenle(100, 0);
            Game.Run(0.1f);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal(2, output.ToString().Split('\n').Count(l => l.StartsWith("interstitial ca-app-pub") && l.EndsWith("shown")));
    }

    [Fact]
    public void JoystickWalksThePlayerUpToAStoreAndShowsItsPrice()
    {
        Game.Play();
        Program.Press("ScreenLeftInput.OnPointerDown", 200, 200);
        // A 60 px drag to the right; after 1.5 s the player faces yaw 90, has moved along +x to
        // between 1.5 and 2.25 and has shotGunStore set.
        Program.Press("ScreenLeftInput.OnDrag", 260, 200, 60, 0);
        Game.Run(1.5f);
        player py = Game.Find<player>();
        Assert.Equal(90, py.transform.eulerAngles.y, 1);
        Assert.InRange(py.transform.position.x, 1.5f, 2.25f);
        Assert.True(py.anim.GetBool("run"));
        Assert.True(py.shotGunStore);
        Assert.True(Game.Find<open>().GetComponent<Image>().enabled);
        Assert.Equal("100", GameObject.Find("openPrice").GetComponent<Text>().text);
    }

    [Fact]
    public void DragTurnsTheRigBySensitivityAndTheCameraPullsInBeforeAWall()
    {
        menü.senty = 0.5f;
        Game.Play();
        Transform rig = Game.Camera.parent;
        Program.Press("ScreenRightInput.OnDrag", 830, 300, 30, 0);
        // Expected yaw is drag x times deltaTime times 10 times senty: 30 * dt * 10 * 0.5 = 150 dt
        // degrees.
        Assert.Equal(30 * Time.deltaTime * 10 * 0.5f, rig.eulerAngles.y, 3);
        Assert.Equal(3, Game.Camera.localPosition.magnitude, 2);
        // Once this 2 x 2 x 0.2 box is in place, the camera's distance from the rig, 3 before,
        // must drop to between 0.55 and 1.5 within half a second.
        GameObject wall = new GameObject("wall behind");
        wall.transform.position = new Vector3(0.1f, 1.6f, -1.5f);
        wall.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
        Game.Run(0.5f);
        Assert.InRange(Game.Camera.localPosition.magnitude, 0.55f, 1.5f);
    }

    [Fact]
    public void HoldingAimsTheGunAndTheChestAtTheTarget()
    {
        Game.Play();
        Program.Press("ScreenRightInput.OnPointerDown", 800, 300);
        Game.Run(1);
        player py = Game.Find<player>();
        Assert.True(py.scRight.range);
        Assert.True(py.anim.GetBool("range"));
        Assert.True(py.wait);
        Transform chest = py.Göğüs.transform;
        // After a second of holding, the chest's forward must point within 1 degree of the target.
        Assert.InRange(Vector3.Angle(chest.forward, py.target.position - chest.position), 0, 1);
        Program.Press("ScreenRightInput.OnPointerUp", 800, 300);
        Program.Press("ScreenRightInput.rangeFunction");
        Assert.False(py.scRight.range);
    }

    [Fact]
    public void SingleShotHitsAZombiePaysAndTurnsTheCrosshairRed()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 6);
        Game.Shoot(Game.Part(zombie, "chest").position);
        // Weapon 3 is the one owned at start, with a 12-round magazine, so one shot leaves 11; the
        // hit also takes the zombie's can to 66 and para to 101.
        Assert.Equal(11, Game.Find<weapon>().şarjör[3]);
        Assert.Equal(66, zombie.can);
        Assert.Equal(101, sys.para);
        Assert.Equal(1, sys.puan);
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GunSound)));
        Assert.Equal(Color.red, Game.Find<FireWeapon>().targetImg.GetComponent<Image>().color);
        Game.Run(0.5f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(GunSound)));
    }

    [Fact]
    public void AMissLeavesABulletHoleForTwoSeconds()
    {
        Game.Play();
        Game.Shoot(new Vector3(0, 2, 24));
        bulletHole hole = Game.Find<bulletHole>();
        Assert.Equal(23.74f, hole.transform.position.z, 2);
        Game.Run(2.1f);
        Assert.Null(Game.Find<bulletHole>());
    }

    [Fact]
    public void AutomaticWeaponFiresEachCoolDownWhileHeld()
    {
        Game.Play();
        weapon wep = Game.Find<weapon>();
        // Weapon 0 is added to the owned list and equipped, so the held press fires it from its
        // 30-round magazine.
        wep.EquipWeapon.Add(0);
        wep.changeWeapon(0);
        Program.Press("ScreenRightInput.OnPointerDown", 800, 300);
        Game.Run(1.5f);
        int left = wep.şarjör[0];
        // 1.5 s of holding must spend between 5 and 12 rounds; after release the count must not
        // move.
        Assert.InRange(left, 30 - 12, 30 - 5);
        Program.Press("ScreenRightInput.OnPointerUp", 800, 300);
        Game.Run(0.5f);
        Assert.Equal(left, wep.şarjör[0]);
    }

    [Fact]
    public void ChangeMagazineReloadsFromReserveInTwoSeconds()
    {
        Game.Play();
        Game.Shoot(new Vector3(0, 2, 24));
        weapon wep = Game.Find<weapon>();
        Program.Press("ScreenRightInput.change_magazine");
        // At 1.5 s after the reload press the magazine still holds 11; by 2.2 s it is back at 12,
        // the reserve holds 59 and its text shows ∞.
        Game.Run(1.5f);
        Assert.Equal(11, wep.şarjör[3]);
        Game.Run(0.7f);
        Assert.Equal(12, wep.şarjör[3]);
        Assert.Equal(59, wep.cephane[3]);
        Assert.Equal("12", wep.şarjörText.text);
        Assert.Equal("∞", wep.cephaneText.text);
    }

    [Fact]
    public void ChangeWeaponCyclesOwnedWeapons()
    {
        Game.Play();
        weapon wep = Game.Find<weapon>();
        wep.EquipWeapon.Add(4);
        // With EquipWeapon holding 3 and 4, one press moves to 4 and a second wraps back to 3.
        Program.Press("ScreenRightInput.changeWeapon");
        Assert.Equal(4, wep.weaponID);
        Assert.True(wep.weapons[4].gameObject.activeSelf);
        Assert.False(wep.weapons[3].gameObject.activeSelf);
        Assert.Equal(1.0f, Game.Find<FireWeapon>().kickZ);
        Assert.Equal("8", wep.şarjörText.text);
        Program.Press("ScreenRightInput.changeWeapon");
        Assert.Equal(3, wep.weaponID);
    }

    [Fact]
    public void SpawnerPlacesEnemiesAtTheRoomsSpawnPointUnderTheCap()
    {
        Game.Load(1);
        system sys = Game.Find<system>();
        // Up to 25 s of steps for the spawner's first enemy, which must stand within 0.5 of
        // spawnPoints[0]; 20 s later the count sits at the cap and equals normal + kosan +
        // wolfCount.
        Assert.True(Game.RunUntil(() => sys.CurrentZombiePoint > 0, 25));
        ZombieController enemy = Game.Find<ZombieController>();
        Assert.InRange(Vector3.Distance(enemy.transform.position, sys.spawnPoints[0].position), 0, 0.5f);
        Game.Run(20);
        Assert.Equal(sys.MaxZombiePoint, sys.CurrentZombiePoint);
        Assert.Equal(sys.CurrentZombiePoint, sys.normal + sys.kosan + sys.wolfCount);
    }

    [Fact]
    public void ZombieWalksUpAttacksAndReachesWithItsHands()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 6);
        player py = Game.Find<player>();
        // Steps until the player's can falls below 100; one hit leaves 95, with the zombie 1.3 to
        // 1.5 away and its right-hand IK goal at RightHand.
        Assert.True(Game.RunUntil(() => py.can < 100, 3));
        Assert.Equal(95, py.can);
        Assert.True(py.bloodScreen.activeSelf);
        Assert.InRange(zombie.distance, 1.3f, 1.5f);
        Assert.True(zombie.attack);
        Assert.InRange(zombie.anim.GetIKPositionWeight(AvatarIKGoal.RightFoot), 0.01f, 1);
        Assert.Equal(zombie.RightHand.position, zombie.anim.GetIKPosition(AvatarIKGoal.RightHand));
    }

    [Fact]
    public void DeadZombieIsCountedPaidRemovedFromAimAndDestroyedLater()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 10);
        AutoAimer aimer = Game.Find<AutoAimer>();
        Assert.Contains(zombie.targetPos, aimer.nodes);
        // Setting can to 0 and stepping once must count the kill in DeadEnemyCount[0], bring para
        // to 105 and puan to 5, and take targetPos out of the aimer; the object is destroyed
        // within 3.1 s.
        zombie.can = 0;
        Program.Step();
        Assert.Equal(1, sys.DeadEnemyCount[0]);
        Assert.Equal(105, sys.para);
        Assert.Equal(5, sys.puan);
        Assert.DoesNotContain(zombie.targetPos, aimer.nodes);
        Game.Run(3.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("zombie"));
    }

    [Fact]
    public void EnemyFollowsTheJumpPathThenWalksAgain()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 14);
        // Placed at z 14, the enemy must start a jump within 2 s with its agent off, rise above y
        // 1, then land with the agent back on, its trigger removed and z near 10.
        Assert.True(Game.RunUntil(() => zombie.jump, 2));
        Assert.False(zombie.agent.enabled);
        Assert.True(Game.RunUntil(() => zombie.transform.position.y > 1, 2));
        Assert.True(Game.RunUntil(() => !zombie.jump, 5));
        Assert.True(zombie.agent.enabled);
        Assert.Null(zombie.GetComponent<trigger>());
        Assert.InRange(zombie.transform.position.z, 9.5f, 10.5f);
    }

    [Fact]
    public void MutantChargeRunsStraightAtThePlayerAndEndsOnTheHit()
    {
        system sys = Game.Play();
        ZombieController mutant = Game.Spawn(sys.mutant, 0, 11);
        boss charge = mutant.GetComponent<boss>();
        // Indices 0 to 11 are 12 shots, which empty weapon 3's 12-round magazine, so at i == 12 it
        // is reloaded and 2.2 s waited before the last three of the 15 shots.
        for (int i = 0; i < 15; i++)
        {
            if (i == 12)
            {
                Program.Press("ScreenRightInput.change_magazine");
                Game.Run(2.2f);
            }
            Game.Shoot(Game.Part(mutant, "chest").position);
        }
        Assert.Equal(1490, mutant.can);
        Assert.Equal(new[] { 2, 1500 }, new[] { charge.QuickAttackCount, charge.canTavanı });
        Assert.True(charge.SpecialAttack);
        player py = Game.Find<player>();
        // The charge must end within 3 s with the mutant between z 0.5 and 1.5 and the player's
        // can at 70; hitting clears one step later.
        Assert.True(Game.RunUntil(() => !charge.SpecialAttack, 3));
        Assert.InRange(mutant.transform.position.z, 0.5f, 1.5f);
        Assert.Equal(70, py.can);
        Program.Step();
        Assert.False(charge.hitting);
    }

    [Fact]
    public void AutoAimSnapsTheCameraOntoANearbyEnemy()
    {
        system sys = Game.Play();
        // Made directly rather than through Game.Spawn, so CurrentZombiePoint does not count it,
        // yet the aimer lists both enemies in angles.
        ZombieController other = UnityEngine.Object.Instantiate(sys.zombie[0], new Vector3(-10, 0, 12), Quaternion.identity).GetComponent<ZombieController>();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 1.5f, 12);
        AutoAimer aimer = Game.Find<AutoAimer>();
        Assert.Equal(2, aimer.angles.Count);
        Transform cam = Game.Camera;
        Game.Run(0.1f);
        Assert.InRange(cam.parent.eulerAngles.y, 2, 15);
        Assert.InRange(Vector3.Angle(cam.forward, zombie.targetPos.position - cam.position), 0, 1.5f);
        zombie.can = other.can = 0;
        // Both enemies are killed, and two steps are needed before the aimer's angles list is
        // empty.
        Program.Step();
        Program.Step();
        Assert.Empty(aimer.angles);
    }

    [Fact]
    public void OpenBuysTheShotgunAtItsPrice()
    {
        system sys = Game.Play();
        // Standing at x 1.8 facing yaw 90 puts the player inside the 1.5 to 2.25 range the
        // joystick fact reaches; opening then takes para to 0 and equips weapon 4 with 8 in the
        // magazine and 40 in reserve.
        Game.Stand(1.8f, 0, 90);
        Program.Press("open.Open");
        weapon wep = Game.Find<weapon>();
        Assert.Equal(new[] { 3, 4 }, wep.EquipWeapon);
        Assert.Equal(4, wep.weaponID);
        Assert.Equal(new[] { 8, 40 }, new[] { wep.şarjör[4], wep.cephane[4] });
        Assert.Equal(0, sys.para);
        Assert.True(wep.open.activeSelf);
    }

    [Fact]
    public void ThirdAreaSwitchesTheSpawnerToRoomTwo()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 20);
        yer3Trigger third = Game.Find<open>().yer3trigger.GetComponent<yer3Trigger>();
        // The trigger object is switched on by hand; standing at z -6 facing yaw 180 and stepping
        // must set Room 2 with its new caps, mark the enemy at z 20 dead and remove yer3.
        third.gameObject.SetActive(true);
        Game.Stand(0, -6, 180);
        Program.Step();
        Assert.Equal(new[] { 2, 6, 7, 20 }, new[] { sys.Room, sys.MaxZombiePoint, sys.kosanZombi, sys.wolfZombi });
        Assert.Equal(7, sys.DS_Top);
        Assert.True(zombie.dead);
        Assert.Equal(third.masa_yerleri[0].position, third.pompalı_Masası.position);
        Assert.Null(GameObject.Find("yer3"));
    }

    [Fact]
    public void GameOverShowsResultsSavesBestsAndReturnsToTheMenu()
    {
        PlayerPrefs.SetInt("best", 0);
        PlayerPrefs.SetInt("bestDK", 0);
        PlayerPrefs.SetInt("bestSN", 0);
        system sys = Game.Play();
        sys.puan = 30;
        sys.Survival_dk = 2;
        sys.Survival_sn = 15.5f;
        sys.DeadEnemyCount = new[] { 4, 3, 2, 1 };
        player py = Game.Find<player>();
        // 120 against the player's can leaves 0, not less; the bests then hold puan 30, 2 minutes
        // and 15 s, the 15.5 stored as 15.
        py.can_düzenle(120, 0);
        Assert.Equal(0, py.can);
        Assert.True(py.canvas2.activeSelf);
        Assert.False(py.canvas1.activeSelf);
        Assert.False(sys.enabled);
        Assert.Equal(new[] { 30, 2, 15 }, new[] { PlayerPrefs.GetInt("best"), PlayerPrefs.GetInt("bestDK"), PlayerPrefs.GetInt("bestSN") });
        Program.Press("system.LoadFirstLevel");
        Program.Step();
        // Empty because the text objects are still inactive and GetComponentsInChildren skips
        // inactive objects; after 3.1 s they show puan, minutes with a colon, seconds, then the
        // four DeadEnemyCount values.
        Assert.Empty(py.canvas2.GetComponentsInChildren<Text>());
        Game.Run(3.1f);
        Assert.Equal(new[] { "30", "2:", "15", "4", "3", "2", "1" }, py.canvas2.GetComponentsInChildren<Text>().Select(t => t.text));
        Program.Press("system.LoadFirstLevel");
        Program.Step();
        Assert.NotNull(Game.Find<menü>());
    }

    [Fact]
    public void PauseStopsTimeAndBackLoadsTheMenu()
    {
        Game.Play();
        Program.Press("pause.pausee");
        Assert.Equal(0, Time.timeScale);
        Assert.True(GameObject.Find("pauseCanvas").activeSelf);
        // Null because the object holding ScreenLeftInput, or a parent, is inactive while paused,
        // and Find skips inactive objects.
        Assert.Null(Game.Find<ScreenLeftInput>());
        Program.Press("pause.play");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Game.Find<ScreenLeftInput>());
        Program.Press("pause.back");
        Program.Step();
        Assert.NotNull(Game.Find<menü>());
    }

    [Fact]
    public void MoneyPopupShowsThenHidesAndTheTimerCountsMinutes()
    {
        system sys = Game.Play();
        ZombieController zombie = Game.Spawn(sys.zombie[0], 0, 10);
        Game.Shoot(Game.Part(zombie, "chest").position);
        Game.Shoot(Game.Part(zombie, "chest").position);
        Program.Step();
        Assert.True(sys.paraTargetText.enabled);
        Assert.Equal("+2", sys.paraTargetText.text);
        Assert.Equal("102", sys.paraText.text);
        Game.Run(1.8f);
        Assert.False(sys.paraTargetText.enabled);
        Assert.Equal(0, sys.paraTarget);
        // 59.99 s plus one frame passes 60, so the timer rolls over to 1 minute and 0 s.
        sys.Survival_sn = 59.99f;
        Program.Step();
        Assert.Equal(1, sys.Survival_dk);
        Assert.Equal(0, sys.Survival_sn);
    }

    [Fact]
    public void SmallPartsFaceTheCameraRunTheTutorialAndRemoveAnimators()
    {
        Game.Play();
        Transform tag = Game.Find<FaceCamera>().transform;
        Assert.InRange(Vector3.Angle(tag.forward, Game.Camera.position - tag.position), 0, 0.5f);
        Transform tutorial = GameObject.Find("tutorial").transform;
        Program.Press("giris.OnPointerDown", 400, 240);
        Program.Step();
        Assert.Equal(0, tutorial.GetChild(2).childCount);
        Assert.True(tutorial.GetChild(3).gameObject.activeSelf && tutorial.GetChild(4).gameObject.activeSelf);
        Assert.False(tutorial.GetChild(0).GetChild(2).gameObject.activeSelf);
        Assert.Null(Game.Find<giris>());
        Assert.Empty(GameObject.Find("decor").GetComponentsInChildren<Animator>());
    }

    [Fact]
    public void RocketFliesAlongThePlayersViewAndIsDestroyed()
    {
        Game.Play();
        GameObject missile = new GameObject("rocket");
        missile.AddComponent<rocket>();
        // One step lets the new rocket start; a second later it must be between z 15 and 17.5, and
        // it must be gone by 3.1 s.
        Program.Step();
        Game.Run(1);
        Assert.InRange(missile.transform.position.z, 15, 17.5f);
        Game.Run(2.1f);
        Assert.Null(Game.Find<rocket>());
    }

    [Fact]
    public void WaypointGathersItsPathNodes()
    {
        Game.Play();
        GameObject path = new GameObject("path");
        waypoint way = path.AddComponent<waypoint>();
        GameObject first = new GameObject("a");
        first.transform.parent = path.transform;
        new GameObject("b").transform.parent = first.transform;
        // SendMessage calls OnDrawGizmos directly, and node must then list the child a before its
        // own child b.
        path.SendMessage("OnDrawGizmos");
        Assert.Equal(new[] { "a", "b" }, way.node.Select(n => n.name));
    }
}
