/*
 * Builds the two playable scenes in code instead of from scene files. Register puts Menu at index
 * 0 and Game at index 1 of Engine.scenes, and Engine.Load calls them on every load. Make, Label,
 * Box and Picture create objects and components. Game then wires the created objects into the
 * fields of the game's scripts, using the tuning values in Inspector. Enemy templates are flagged
 * with Engine.Prefab and handed to the system component. Engine.Copy later clones them, clearing
 * the flag on the copies.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Tuning values that a scene editor would otherwise hold. The weapon arrays are indexed by weapon
/// slot 0 to 5, while Prices and Damage have four entries.
/// </summary>
public static class Inspector
{
    public const int StartMoney = 100;
    public static readonly int[] Prices = { 100, 150, 200, 250 };
    /// <summary>
    /// Used both as the starting magazine and as its capacity, so every gun starts full.
    /// </summary>
    public static readonly int[] Magazines = { 30, 30, 100, 12, 8, 30 };
    /// <summary>
    /// Only slot 3 starts with spare ammunition, 48 rounds, which is exactly its reserve capacity.
    /// </summary>
    public static readonly int[] Reserves = { 0, 0, 0, 48, 0, 0 };
    public static readonly int[] ReserveCapacities = { 150, 150, 300, 48, 40, 150 };
    public static readonly float[] Damage = { 60, 34, 25, 20 };
    public const float ShotSecondSpeed = 0.3f;
    public const float GunCoolDown = 0.1f;
    public const float MoveSpeed = 3;
    public const float JoystickMaxDistance = 100;
    public const float JoystickFollow = 200;
    public const float ClipLength = 0.4f;
    /// <summary>
    /// Health given to the mutant template; ordinary zombies get 100.
    /// </summary>
    public const int MutantHealth = 2000;
}

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = Game;
    }

    /// <summary>
    /// Objects get a RectTransform so UI and world objects share one helper. The parent is set
    /// before localPosition, so x, y and z are relative to the parent. Inactive objects keep their
    /// behaviours from running, because the engine runs only components whose object is active in
    /// the hierarchy.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = null, bool active = true)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        if (tag != null)
            go.tag = tag;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Labels left empty are skipped by Program.Screen until the game writes text into them.
    /// </summary>
    static Text Label(string name, Transform parent, string text = "", bool active = true)
    {
        Text label = Make(name, parent, active: active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger = false)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }

    static Image Picture(GameObject go)
    {
        Image image = go.AddComponent<Image>();
        // Gives each picture a sprite object rather than leaving it empty.
        image.sprite = new Sprite();
        return image;
    }

    /// <summary>
    /// Each clip gets the same fixed length, Inspector.ClipLength (0.4 s).
    /// </summary>
    static AudioClip Clip() => new AudioClip { length = Inspector.ClipLength };

    static void Menu()
    {
        GameObject canvas = Make("menu");
        menü menu = canvas.AddComponent<menü>();
        menu.ScorePanel = Make("ScorePanel", canvas.transform);
        menu.best = Label("best", menu.ScorePanel.transform);
        menu.dakika = Label("dakika", menu.ScorePanel.transform);
        menu.saniye = Label("saniye", menu.ScorePanel.transform);
        // Starts inactive, so its label runs no code and the settings stay hidden until the menu
        // opens the panel.
        menu.SettingPanel = Make("SettingPanel", canvas.transform, active: false);
        menu.sentyText = Label("sentyText", Make("sentyPanel", menu.SettingPanel.transform).transform);
    }

    static void Game()
    {
        GameObject sysObject = Make("system", tag: "system");
        system sys = sysObject.AddComponent<system>();
        sys.MaxZombiePoint = 0;
        sys.para = Inspector.StartMoney;
        // A single ordinary zombie template with 100 health.
        sys.zombie = new[] { Zombie("zombie", 100) };
        sys.kurt_Prefab = Wolf();
        // The mutant is a zombie body with 2000 health. It also gets a boss component, and a
        // bossHit component sits on its chest part.
        sys.mutant = Zombie("mutant", Inspector.MutantHealth);
        sys.mutant.AddComponent<boss>();
        sys.mutant.GetComponent<ZombieController>().chest.gameObject.AddComponent<bossHit>();
        // Both spawn points are 20 units ahead of the origin and 8 units apart. The SpawnPoint_Yer
        // points on the next line lie 15 units behind the origin.
        sys.spawnPoints = new[] { Make("spawn0", null, 0, 0, 20).transform, Make("spawn1", null, 8, 0, 20).transform };
        sys.SpawnPoint_Yer = new[] { Make("yer0", null, -6, 0, -15).transform, Make("yer1", null, 6, 0, -15).transform };

        // Templates handed to FireWeapon below for bullet holes and shot sounds.
        GameObject bulletHolePrefab = Engine.Prefab(Make("bulletHole"));
        bulletHolePrefab.AddComponent<bulletHole>();
        GameObject gunSoundPrefab = Engine.Prefab(Make("gunSound"));
        gunSoundPrefab.AddComponent<AudioSource>();
        gunSoundPrefab.AddComponent<GunSound>();

        GameObject playerObject = Make("player", tag: "Player");
        player py = playerObject.AddComponent<player>();
        weapon wep = playerObject.AddComponent<weapon>();
        FireWeapon fire = playerObject.AddComponent<FireWeapon>();
        AutoAimer aimer = playerObject.AddComponent<AutoAimer>();
        // Added disabled, so none of its Start or Update methods run.
        playerObject.AddComponent<reklam2>().enabled = false;
        playerObject.AddComponent<AudioSource>();
        playerObject.AddComponent<Rigidbody>();
        // The capsule's centre is half its height, so it spans y = 0 to 1.8, from the feet to the
        // top of the head.
        CapsuleCollider capsule = playerObject.AddComponent<CapsuleCollider>();
        capsule.center = new Vector3(0, 0.9f, 0);
        capsule.radius = 0.3f;
        capsule.height = 1.8f;
        playerObject.AddComponent<Animator>();
        Transform pt = playerObject.transform;
        Make("camPoint", pt, 0, 1.6f, -2);
        py.GunPos = Make("GunPos", pt, 0.3f, 1.2f, 0.3f).transform;
        // Six hip holders under GunPos, one per weapon slot, each with an aim point. Slot 4 alone
        // gets extra aimRest and pump points.
        for (int i = 0; i < 6; i++)
        {
            Transform hip = Make("hip" + i, py.GunPos).transform;
            Make("aim" + i, hip, -0.3f, 0.3f, 0.2f);
            if (i == 4)
            {
                Make("aimRest", hip, -0.3f, 0.3f, 0.2f);
                Make("pump", hip, -0.3f, 0.3f, 0.05f);
            }
        }
        py.ReloadPoint = Make("ReloadPoint", pt, 0.2f, 1, 0.3f).transform;
        for (int i = 0; i < 6; i++)
            Make("reload" + i, py.ReloadPoint);
        py.target = Make("target", pt, 0, 1.5f, 6).transform;
        GameObject model = Make("model", pt);
        model.AddComponent<Animator>();
        model.AddComponent<onAnimator>();
        // The Hips/Chest children let the Animator stub's GetBoneTransform(HumanBodyBones.Chest)
        // find the bone by the name "Chest".
        Make("Chest", Make("Hips", model.transform, 0, 1).transform, 0, 0.3f);
        py.cameraBase = Make("cameraBase", pt, 0, 1.6f, 0);
        wep.weapons = new Transform[6];
        wep.firesSoundEffect = new AudioClip[6];
        // Each of the six weapons gets grip, muzzle, barrel and barrelEnd children, a fire sound
        // and an icon. The muzzle renderer starts disabled.
        for (int i = 0; i < 6; i++)
        {
            Transform gun = Make("weapon" + i, pt, 0.3f, 1.2f, 0.3f).transform;
            Make("grip0", gun, 0, -0.1f, 0.1f);
            Make("grip1", gun, 0, -0.1f, -0.1f);
            Make("muzzle", gun, 0, 0, 0.5f).AddComponent<MeshRenderer>().enabled = false;
            Make("barrel", gun, 0, 0, 0.3f);
            Make("barrelEnd", gun, 0, 0, 0.45f);
            wep.weapons[i] = gun;
            wep.firesSoundEffect[i] = Clip();
            wep.wepIcons[i] = new Sprite();
        }
        py.ReloadG = new[] { Make("reloadGrip0", pt, 0.1f, 1, 0.3f).transform, Make("reloadGrip1", pt, 0.3f, 1, 0.3f).transform };
        py.reloadSound = Clip();
        fire.shotGunReloadAu = Clip();
        fire.bulletHole = bulletHolePrefab;
        fire.gunSound = gunSoundPrefab;
        fire.GunCoolDown = Inspector.GunCoolDown;
        // These arrays are cloned because Engine.Load rebuilds this scene on every load. Without
        // the copies, ammunition or damage changed during one game would carry over through
        // Inspector's shared arrays into the next.
        fire.defeaultHasar = (float[])Inspector.Damage.Clone();
        wep.şarjör = (int[])Inspector.Magazines.Clone();
        wep.şarjörKapasitesi = (int[])Inspector.Magazines.Clone();
        wep.cephane = (int[])Inspector.Reserves.Clone();
        wep.cephaneKapasitesi = (int[])Inspector.ReserveCapacities.Clone();

        // The rig is tagged "cam". The camera, the aim helper and both screen inputs all share the
        // rig object.
        GameObject rig = Make("camRig", null, 0, 1.6f, 0, "cam");
        rig.AddComponent<camera>();
        GameObject cam = Make("Main Camera", rig.transform, 0.6f, 0.2f, -2.5f);
        aimer.otoAim_Obj = Make("otoAim", cam.transform);
        Make("otoAimView", aimer.otoAim_Obj.transform);
        fire.camera = rig;

        GameObject canvas1 = Make("canvas1");
        py.canvas1 = canvas1;
        Transform ui = canvas1.transform;
        ScreenLeftInput left = Make("ScreenLeftInput", ui).AddComponent<ScreenLeftInput>();
        ScreenRightInput right = Make("ScreenRightInput", ui).AddComponent<ScreenRightInput>();
        py.scRight = right;
        fire.scRight = right;
        // Shop button placed at screen point (500, 300). Its picture, icon and price label start
        // hidden.
        GameObject openButton = Make("Open", ui, 500, 300);
        open store = openButton.AddComponent<open>();
        Picture(openButton).enabled = false;
        Make("openIcon", openButton.transform, active: false);
        Label("openPrice", openButton.transform, active: false);
        GameObject weaponPanel = Make("weaponPanel", ui);
        wep.open = Make("changeWeapon", weaponPanel.transform, active: false);
        wep.wepIcon = Picture(Make("wepIcon", weaponPanel.transform));
        wep.şarjörText = Label("şarjör", weaponPanel.transform);
        wep.cephaneText = Label("cephane", weaponPanel.transform);
        sys.paraText = Label("para", ui);
        sys.paraTargetText = Label("paraTarget", ui);
        // Disabled, so Program.Screen leaves it out until the game enables it.
        sys.paraTargetText.enabled = false;
        py.canBarı = Make("canBarı", ui);
        py.bloodScreen = Make("bloodScreen", ui, active: false);
        // One crosshair object serves as both FireWeapon's target image and the right-hand input's
        // target point.
        GameObject crosshair = Make("crosshair", ui, 400, 240);
        Picture(crosshair);
        fire.targetImg = crosshair;
        right.targetPoint = crosshair;
        right.cameraUI = Make("cameraUI", ui, active: false);
        Picture(right.cameraUI);
        // The shoot control sits at screen point (700, 150).
        right.ShotUI = Make("ShotUI", ui, 700, 150).transform;
        right.camera = rig;
        right.mouseSprite = new Sprite();
        right.riffleSprite = new Sprite();
        right.ShotSecondSpeed = Inspector.ShotSecondSpeed;
        left.leftJoystick1 = Make("joystick1", ui, active: false);
        left.leftJoystick2 = Make("joystick2", ui, active: false);
        left.Maxdistance = Inspector.JoystickMaxDistance;
        left.sürükleme = Inspector.JoystickFollow;
        left.camera = rig;
        left.ScreenInputR = right;
        left.open = openButton;
        // Joystick values: the knob can move up to 100 units, follows at 200, and moves the player
        // at 3 units per second.
        left.speed = Inspector.MoveSpeed;
        store.birinciKapiUI = Make("birinciKapiUI", ui);
        store.ikinciKapiUI = Make("ikinciKapiUI", ui, active: false);
        store.weaponBoxUI = Make("weaponBoxUI", ui, active: false);
        store.fiyatlar = (int[])Inspector.Prices.Clone();

        // Game-over canvas, inactive at start.
        GameObject canvas2 = Make("canvas2", active: false);
        py.canvas2 = canvas2;
        GameObject panel = Make("gameOverPanel", canvas2.transform);
        Transform results = Make("results", panel.transform, active: false).transform;
        Transform kills = Make("kills", panel.transform, active: false).transform;
        for (int i = 0; i < 3; i++)
        {
            Make("resultsDecor" + i, results);
            Make("killsDecor" + i, kills);
        }
        Transform resultTexts = Make("resultTexts", results).transform;
        Transform killTexts = Make("killTexts", kills).transform;
        // This loop makes three result labels (i = 0 to 2) and four kill labels (i = 0 to 3).
        for (int i = 0; i < 4; i++)
        {
            if (i < 3)
                Label("result" + i, resultTexts);
            Label("kill" + i, killTexts);
        }

        pause pauser = Make("pause").AddComponent<pause>();
        pauser.canvas1 = canvas1;
        // The pause canvas starts inactive and holds the one fixed "PAUSED" label.
        pauser.pauseCanvas = Make("pauseCanvas", active: false);
        Label("paused", pauser.pauseCanvas.transform, "PAUSED");

        // Two solid 1×1×1 tables tagged "shotGunStore" and "box", placed either side of the
        // origin.
        GameObject shotgunTable = Make("pompalı_Masası", null, 3, 0.5f, 0, "shotGunStore");
        Box(shotgunTable, 1, 1, 1);
        GameObject weaponTable = Make("silah_Masası", null, -3, 0.5f, -2, "box");
        Box(weaponTable, 1, 1, 1);
        // The two doors are solid boxes: a thin wall along x (0.5 wide) and one along z (0.5
        // deep). Each has its own tag for the store to look up.
        store.birinciKapi = Make("birinciKapi", null, -3, 1, 2, "birincikapi");
        Box(store.birinciKapi, 0.5f, 2, 2);
        store.ikinciKapi = Make("ikinciKapi", null, 0, 1, -4, "ikinciKapi");
        Box(store.ikinciKapi, 2, 2, 0.5f);
        GameObject ammoBox = Make("AmmoBox", null, -3, 0, -2);
        ammoBox.AddComponent<Animator>();
        store.AmmoBox = ammoBox.transform;
        store.RangeBox = Make("RangeBox", null, -3, 1, -2).transform;
        // Prize children named "0", "1", "2" and "5", all hidden at first.
        foreach (string prize in new[] { "0", "1", "2", "5" })
            Make(prize, store.RangeBox, active: false);
        // Lower and upper positions of the range box, one unit apart in height.
        store.RangeBoxPoints = new[] { Make("rangeBoxDown", null, -3, 1, -2).transform, Make("rangeBoxUp", null, -3, 2, -2).transform };
        // An inactive trigger volume. Its yer3Trigger gets both tables and two far positions at z
        // = -10.
        store.yer3trigger = Make("yer3", null, 0, 1, -6, active: false);
        Box(store.yer3trigger, 2, 2, 1, true);
        yer3Trigger third = store.yer3trigger.AddComponent<yer3Trigger>();
        third.pompalı_Masası = shotgunTable.transform;
        third.silah_Masası = weaponTable.transform;
        third.masa_yerleri = new[] { Make("masaYeri0", null, 5, 0.5f, -10).transform, Make("masaYeri1", null, -5, 0.5f, -10).transform };
        // Trigger pad tagged "jumppalet" at z = 12, with top, down and landing points placed one
        // after another behind it.
        GameObject jump = Make("jumppalet", null, 0, 0.5f, 12, "jumppalet");
        Box(jump, 4, 1, 0.5f, true);
        Make("jumpTop", jump.transform, 0, 1, -0.5f);
        Make("jumpDown", jump.transform, 0, -0.5f, -1.5f);
        Make("jumpLanding", jump.transform, 0, -0.5f, -2.5f);
        // A 30-wide solid wall at z = 24, just past the spawn points at z = 20.
        Box(Make("wall", null, 0, 2, 24), 30, 4, 0.5f);
        // Placed above spawn0.
        Make("nameTag", null, 0, 2.5f, 20).AddComponent<FaceCamera>();
        GameObject tutorial = Make("tutorial");
        Transform hints = Make("hints", tutorial.transform).transform;
        for (int i = 0; i < 3; i++)
            Make("hint" + i, hints);
        Make("tutorialStep1", tutorial.transform);
        GameObject welcome = Make("giris", tutorial.transform);
        welcome.AddComponent<giris>();
        // This label has text from the start, so "tap to begin" shows in Program.Screen's first
        // output.
        Label("welcome", welcome.transform, "tap to begin");
        Make("tutorialStep3", tutorial.transform, active: false);
        Make("tutorialStep4", tutorial.transform, active: false);
        GameObject decor = Make("decor", null, 5, 0, 15);
        // The decor object has an Animator on its child, not on itself.
        decor.AddComponent<ChildAnimatorRemover>();
        Make("decorModel", decor.transform).AddComponent<Animator>();

        GameObject loadingCanvas = Make("loadingCanvas");
        loading loader = loadingCanvas.AddComponent<loading>();
        loader.LoadingPanel = Make("LoadingPanel", loadingCanvas.transform);
        loader.LoadingBar = Make("LoadingBar", loader.LoadingPanel.transform);
        // The loading label also shows in the first output while its canvas stays active.
        Label("loadingText", loader.LoadingPanel.transform, "loading");
    }

    /// <summary>
    /// Each part has its own tag, Rigidbody and solid box collider of the given size, so body
    /// regions are separate colliders.
    /// </summary>
    static GameObject Part(string name, Transform parent, string tag, float x, float y, float z, float sx, float sy, float sz)
    {
        GameObject part = Make(name, parent, x, y, z, tag);
        part.AddComponent<Rigidbody>();
        Box(part, sx, sy, sz);
        return part;
    }

    /// <summary>
    /// Every enemy is a prefab tagged "zombie" with its controller, a trigger component, a
    /// NavMeshAgent and a Rigidbody. The capsule's centre is half its height, so its bottom is at y
    /// = 0. For example, a zombie's 0.6 height gives a capsule from 0 to 0.6.
    /// </summary>
    static GameObject Enemy(string name, out ZombieController controller, float footHeight, float footRadius)
    {
        GameObject enemy = Engine.Prefab(Make(name, tag: "zombie"));
        controller = enemy.AddComponent<ZombieController>();
        enemy.AddComponent<trigger>();
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<Rigidbody>();
        CapsuleCollider feet = enemy.AddComponent<CapsuleCollider>();
        feet.center = new Vector3(0, footHeight / 2, 0);
        feet.radius = footRadius;
        feet.height = footHeight;
        return enemy;
    }

    /// <summary>
    /// The Animator sits on a child model, not on the root. So when Program.Step sends attack
    /// messages, a cloned zombie's animator has a parent and gets "zombie1".
    /// </summary>
    static GameObject Zombie(string name, float health)
    {
        GameObject zombie = Enemy(name, out ZombieController c, 0.6f, 0.2f);
        Transform zt = zombie.transform;
        c.can = health;
        c.headRot = Make("headRot", zt).transform;
        c.chestRot = Make("chestRot", zt).transform;
        GameObject model = Make("model", zt);
        model.AddComponent<Animator>();
        model.AddComponent<ZombieOnAnimator>();
        Transform mt = model.transform;
        // Head and chest are kept on the controller. Body parts run from the legs at y = 0.45 up
        // to the head at 1.65.
        c.head = Part("Head", mt, "kafa", 0, 1.65f, 0, 0.3f, 0.3f, 0.3f).transform;
        c.chest = Part("Chest", mt, "chest", 0, 1.3f, 0, 0.45f, 0.45f, 0.3f).transform;
        Part("Hips", mt, "legen", 0, 0.95f, 0, 0.4f, 0.25f, 0.3f);
        Part("RightShoulder", mt, "rightshoulder", 0.32f, 1.4f, 0, 0.15f, 0.2f, 0.15f);
        Part("RightForeArm", mt, "rightforearm", 0.34f, 1.1f, 0, 0.12f, 0.3f, 0.12f);
        Part("LeftShoulder", mt, "leftshoulder", -0.32f, 1.4f, 0, 0.15f, 0.2f, 0.15f);
        Part("LeftForeArm", mt, "leftforearm", -0.34f, 1.1f, 0, 0.12f, 0.3f, 0.12f);
        Part("LeftLeg", mt, "solAyak", -0.12f, 0.45f, 0, 0.15f, 0.5f, 0.15f);
        Part("RightLeg", mt, "sagAyak", 0.12f, 0.45f, 0, 0.15f, 0.5f, 0.15f);
        // Hand and foot target points for the controller, placed at the root.
        c.RightHand = Make("RightHandTarget", zt, 0.35f, 1, 0.3f).transform;
        c.LeftHand = Make("LeftHandTarget", zt, -0.35f, 1, 0.3f).transform;
        c.SagAyak = Make("RightFootTarget", zt, 0.12f, 0, 0.1f).transform;
        c.solAyak = Make("LeftFootTarget", zt, -0.12f, 0, 0.1f).transform;
        c.targetPos = Make("targetPos", zt, 0, 1.3f, 0).transform;
        return zombie;
    }

    /// <summary>
    /// The wolf's Animator is on the root itself. A clone's root has no parent, so Program.Step
    /// sends the wolf "zombie2" unless "attack2" is set.
    /// </summary>
    static GameObject Wolf()
    {
        GameObject wolf = Enemy("wolf", out ZombieController c, 0.3f, 0.2f);
        wolf.AddComponent<Animator>();
        Transform wt = wolf.transform;
        Make("kurt", wt);
        c.targetPos = Make("targetPos", wt, 0, 0.6f, 0).transform;
        // The head sits 0.55 ahead of the body centre, and the body box is long along z.
        Part("Head", wt, "kafa", 0, 0.7f, 0.55f, 0.25f, 0.25f, 0.25f);
        Part("Body", wt, "chest", 0, 0.6f, 0, 0.35f, 0.35f, 0.8f);
        return wolf;
    }
}
