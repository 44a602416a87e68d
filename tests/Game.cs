/*
 * Helpers shared by the game tests: Load resets the random seed, time scale and quit flag before
 * loading a scene, Run and RunUntil call Program.Step thirty times per requested second, and the
 * rest spawn enemies, place the player, aim the camera and fire through the right-screen input.
 * Tests run one at a time because these helpers work on static engine state.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void Load(int level)
    {
        Scenes.Register();
        UnityEngine.Random.InitState(1);
        Time.timeScale = 1;
        Engine.quit = false;
        Engine.Load(level);
        Program.Step();
    }

    public static system Play()
    {
        Load(1);
        Run(5.2f);
        system sys = Find<system>();
        // Zero stops the spawner from adding enemies, so each test places its own with Spawn.
        sys.MaxZombiePoint = 0;
        return sys;
    }

    public static void Run(float seconds)
    {
        // Run(1.5f) loops while i < 45, giving 45 steps.
        for (int i = 0; i < seconds * 30; i++)
            Program.Step();
    }

    public static bool RunUntil(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds * 30 && !done(); i++)
            Program.Step();
        return done();
    }

    public static T Find<T>() where T : Component => (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).FirstOrDefault();

    public static Transform Camera => GameObject.FindWithTag("cam").transform.GetChild(0);

    public static ZombieController Spawn(GameObject prefab, float x, float z)
    {
        GameObject enemy = UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.Euler(0, 180, 0));
        // Counted by hand because this enemy does not come from the spawner.
        Find<system>().CurrentZombiePoint++;
        Program.Step();
        return enemy.GetComponent<ZombieController>();
    }

    public static void Stand(float x, float z, float yaw)
    {
        Transform player = GameObject.Find("player").transform;
        player.position = new Vector3(x, 0, z);
        player.eulerAngles = new Vector3(0, yaw, 0);
        Program.Step();
    }

    public static void Shoot(Vector3 at)
    {
        Find<AutoAimer>().enabled = false;
        Camera.LookAt(at);
        Find<player>().wait = true;
        Program.Press("ScreenRightInput.OnPointerDown", 800, 300);
        Program.Press("ScreenRightInput.OnPointerUp", 800, 300);
        Program.Step();
    }

    public static Transform Part(ZombieController enemy, string tag) => enemy.GetComponentsInChildren<Transform>().First(t => t.tag == tag);
}
