/*
 * Drives the game headless from console commands. Main registers the scenes, loads the menu (scene
 * 0) and reads one command per line, printing the visible texts after each. "wait" advances whole
 * frames through Step. "key" queues a key for the next frame. Any other word calls a method on a
 * live component by reflection. Step runs Engine.Frame and then plays the animators' attack state
 * by hand, sending the attack messages the enemies listen for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// 30 simulated frames per second; every Step advances the engine clock by this much, scaled by
    /// Time.timeScale.
    /// </summary>
    const float FrameSeconds = 1f / 30;
    static attack attackState = new attack();
    /// <summary>
    /// Seconds left before each attacking animator's next attack message; an entry exists only
    /// while that animator's attack is on.
    /// </summary>
    static Dictionary<Animator, float> attacking = new Dictionary<Animator, float>();

    public static void Main()
    {
        // Makes float.Parse read command arguments such as "0.5" with a dot, whatever the
        // machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Fixed seed, so the same command script gives the same run.
        UnityEngine.Random.InitState(1);
        Scenes.Register();
        Engine.Load(0);
        Step();
        Console.WriteLine("> start  =>  " + Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "wait")
                for (int i = 0; i < Math.Round(float.Parse(words[1]) / FrameSeconds) && !Engine.quit; i++)
                    Step();
            else if (words[0] == "key")
                Engine.Press(Enum.Parse<KeyCode>(words[1]));
            else
                Press(words[0], words.Skip(1).Select(float.Parse).ToArray());
            Console.WriteLine("> " + line + "  =>  " + Screen());
        }
    }

    public static void Step()
    {
        Engine.Frame(FrameSeconds);
        foreach (Animator anim in UnityEngine.Object.FindObjectsOfType(typeof(Animator)))
        {
            // Attack counts as on only for an enabled animator whose "attack" bool is set and
            // whose "dead" bool is not.
            bool on = anim.enabled && anim.GetBool("attack") && !anim.GetBool("dead");
            if (on && !attacking.ContainsKey(anim))
            {
                // The state gets entered once, when attack turns on; its timer starts at 0 so the
                // first message goes out this same frame.
                attackState.OnStateEnter(anim, default, 0);
                attacking[anim] = 0;
            }
            else if (!on && attacking.Remove(anim))
                attackState.OnStateExit(anim, default, 0);
            // The timer goes down by the frame time and a message is due once it reaches 0.
            // Example: 0 - 1/30 gives about -0.033, and adding 1 makes 0.967, so messages follow
            // about every 30 frames. When attack is off the check stops before the index, whose
            // entry was just removed.
            if (!on || (attacking[anim] -= Time.deltaTime) > 0)
                continue;
            attacking[anim] += 1;
            // "attack2" picks zombie3. Otherwise an animator on a root object picks zombie2 and
            // one on a child picks zombie1.
            anim.gameObject.SendMessage(anim.GetBool("attack2") ? "zombie3" : anim.transform.parent == null ? "zombie2" : "zombie1");
        }
    }

    public static void Press(string command, params float[] touch)
    {
        string[] names = command.Split('.');
        // The type is looked up by name in the assembly that holds player, and the command goes to
        // the first instance found.
        Type type = typeof(player).Assembly.GetType(names[0]);
        UnityEngine.Object target = type == null ? null : UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
        MethodInfo method = names.Length < 2 ? null : type?.GetMethod(names[1]);
        if (target == null || method == null)
        {
            Console.WriteLine("nothing on screen answers " + command);
            return;
        }
        PointerEventData ped = new PointerEventData();
        if (touch.Length >= 2)
            ped.position = new Vector2(touch[0], touch[1]);
        if (touch.Length >= 4)
            ped.delta = new Vector2(touch[2], touch[3]);
        try
        {
            // Parameterless methods get no arguments; all others get the pointer data as their one
            // argument.
            method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { ped });
        }
        catch (TargetInvocationException e)
        {
            // An exception thrown by the called method is printed, and the command loop goes on.
            Console.Error.WriteLine(e.InnerException);
        }
    }

    public static string Screen()
    {
        // Shows only enabled Text components with non-empty text, joined by " | ".
        string screen = string.Join(" | ", UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Where(t => t.enabled && t.text != "").Select(t => t.text));
        player py = (player)UnityEngine.Object.FindObjectsOfType(typeof(player)).FirstOrDefault();
        system sys = (system)UnityEngine.Object.FindObjectsOfType(typeof(system)).FirstOrDefault();
        // Health and score are appended only when a player and a system both exist, that is, in
        // the game scene.
        if (py != null && sys != null)
            screen += "  [can " + py.can + ", puan " + sys.puan + "]";
        return screen;
    }
}
