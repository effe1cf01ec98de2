/*
 * Builds the objects of each scene. Register maps the scene indexes 0 to 3 to build methods, and
 * Engine.Load calls one of them after clearing the old scene. Every GameObject made here joins
 * Engine.objects through its constructor. Make sets an object's tag and starting active state,
 * With adds a component and returns the object for chaining, and Many fills an array field.
 * Scripts' Start methods run only in the first frame after building, so every field set here is in
 * place by then.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects with the project's scripts wired as the scene would wire them. An
/// object that fills an array field is named after the field and its index, a single field's
/// object after the field.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // mainmenu builds nothing, so loading it leaves an empty scene.
        Engine.Register(0, "mainmenu", () => { });
        Engine.Register(1, "levelselection", LevelSelection);
        Engine.Register(2, "gameplay", Gameplay);
        Engine.Register(3, "levelselection1", LevelSelection1);
    }

    static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Returns the GameObject rather than the component, so calls chain. setup runs straight after
    /// AddComponent, before any Start.
    /// </summary>
    static GameObject With<T>(this GameObject o, Action<T> setup = null) where T : Component, new()
    {
        T c = o.AddComponent<T>();
        setup?.Invoke(c);
        return o;
    }

    /// <summary>
    /// Names each object after the field and its index, so Many("locked", 9, All) gives locked0 to
    /// locked8. active(n) sets each object's starting state, and setup receives the index and the
    /// object.
    /// </summary>
    static GameObject[] Many(string field, int count, Func<int, bool> active, Action<int, GameObject> setup = null)
    {
        GameObject[] made = new GameObject[count];
        for (int n = 0; n < count; n++)
        {
            made[n] = Make(field + n, active(n));
            setup?.Invoke(n, made[n]);
        }
        return made;
    }

    static readonly Func<int, bool> All = n => true, None = n => false;

    static void LevelSelection()
    {
        // Cards 0 to 9 start active and 10 to 15 inactive. Only card 0 and cards 10 to 15 get an
        // enabled tk2dButton.
        levelselection s = Make("LevelSelect").AddComponent<levelselection>();
        // Cards 2 to 10 stay locked until Start reads their saved flags; 11 on are not shown yet.
        s.levels = Many("levels", 16, n => n < 10, (n, o) => o
            .With<tk2dButton>(b => b.enabled = n == 0 || n > 9)
            .With<ScaleBtnEffect>()
            .With<MeshRenderer>()
            .transform.localPosition = new Vector3(0.35f + 2 * n, 0, 0));
        // The cards sit 2 apart along x from 0.35, so levels3 is at 6.35. Only the first card is
        // scaled up, to 1.25.
        s.levels[0].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        s.locked = Many("locked", 9, All);
        // Of the 41 Glow objects, only the 9 at the listed indexes start active.
        s.Glow = Many("Glow", 41, n => Array.IndexOf(new[] { 0, 5, 9, 14, 18, 23, 27, 32, 36 }, n) >= 0);
        s.part = Many("part", 9, All, (n, o) => o.With<ParticleSystem>().With<AudioSource>());
        s.leveimg = Many("leveimg", 10, n => n == 0);
        s.loadingimage = Many("loadingimage", 36, None);
        s.environmentlevels = Many("environmentlevels", 3, All);
        // An empty array, not null.
        s.mode = new GameObject[0];
        s.next = Make("next").With<tk2dButton>().With<MeshRenderer>();
        s.back = Make("back", false).With<tk2dButton>().With<MeshRenderer>();
        s.play1 = Make("play1").With<tk2dButton>().With<MeshRenderer>();
        s.obj = Make("obj");
        s.loading = Make("loading", false);
        s.bg = Make("bg");
        s.sele = Make("sele");
        // The clip rectangle starts with zero width and full height.
        s.filling = Make("filling").With<tk2dClippedSprite>(c => c.ClipRect = new Rect(0, 0, 0, 1));
    }

    static void LevelSelection1()
    {
        levelselection1 s = Make("LevelSelect").AddComponent<levelselection1>();
        // Adding a RectTransform replaces the default Transform, so the position is set on it.
        // Cards 0 to 2 are active at x = 550 * (n - 1), that is -550, 0 and 550; the other cards
        // sit at x 0.
        s.levels = Many("levels", 12, n => n < 3, (n, o) => o
            .With<RectTransform>()
            .transform.localPosition = new Vector3(n < 3 ? 550 * (n - 1) : 0, -49.8f, 0));
        s.locked = Many("locked", 11, All);
        s.play = new GameObject[0];
        s.next = Make("next");
        s.back = Make("back", false);
        s.play1 = Make("play1");
        s.loading = Make("loading", false);
        s.bg = Make("bg");
        s.sele = Make("sele");
        s.filling = Make("filling").With<Image>(i => i.fillAmount = 0);
    }

    static void Gameplay()
    {
        GameController game = Make("GamePlay").AddComponent<GameController>();
        game.levelCompleteDialog = Make("levelCompleteDialog", false);
        game.timeOverDialog = Make("timeOverDialog", false);
        Make("PauseBtn").With<MeshRenderer>().With<tk2dButton>();
        Make("TimerBg").With<MeshRenderer>();
        Make("TimerText").With<MeshRenderer>();

        // Tagged Player. Parkingnew is added after the car controller, so it comes later in the
        // Bus's component list.
        GameObject bus = Make("Bus", true, "Player").With<Rigidbody>().With<Collider>().With<RCC_CarControllerV3>();
        Parkingnew parking = bus.AddComponent<Parkingnew>();
        parking.control = Many("control", 11, All);
        // Each passenger gets a splineMove that starts disabled.
        parking.passanger = Many("passanger", 27, All, (n, o) => o.With<SWS.splineMove>(m => m.enabled = false).With<Animation>());
        parking.drops = Many("drops", 9, None, (n, o) => o.With<tk2dSprite>());
        // drops6 carries a clipped sprite as well as its plain sprite.
        parking.drops[6].With<tk2dClippedSprite>();
        parking.cam = Many("cam", 22, None);
        // All 38 stops start inactive. Component.tag writes through to the object, so each stop is
        // tagged Parking.
        parking.stops = Many("stops", 38, None, (n, o) => o.With<Collider>().tag = "Parking");
        Make("FirstStop", true, "Parking").With<Collider>();
        parking.fadeImg = Make("fadeImg", false).With<Image>();
        parking.fillingbar = Make("fillingbar").With<Image>(i => i.fillAmount = 0);
        parking.bar = Make("bar", false);

        // The same array reaches both collectfruits and controloff, and controls5 carries the
        // RCC_Camera.
        GameObject[] controls = Many("controls", 7, All);
        controls[5].With<RCC_Camera>();
        collectfruits fruits = Make("Tractor").With<Rigidbody>().With<Collider>().AddComponent<collectfruits>();
        fruits.controls = controls;
        fruits.points = Many("points", 48, None);
        fruits.cart = Make("Cart").With<Rigidbody>();
        // Five active Point triggers that no field holds; scripts reach them only through the
        // Point tag or as trigger partners.
        Many("Point", 5, All, (n, o) => o.With<Collider>().tag = "Point");
        Make("Finish").AddComponent<controloff>().controls = controls;

        carai enemy = Make("EnemyCar", true, "Enemy").With<Collider>().With<SWS.splineMove>().AddComponent<carai>();
        enemy.fill = Make("fill").With<Image>();
        enemy.fire = Make("fire", false);
        enemy.health = Make("health");
        // A turning tyre carries a running tween.
        enemy.trye = Many("trye", 4, All, (n, o) => iTween.MoveTo(o, iTween.Hash("x", 0f, "time", 3600f)));

        // The four skyboxes are named skybox0 to skybox3.
        daynightrain sky = Make("Sky").AddComponent<daynightrain>();
        sky.skyboxes = new Material[4];
        for (int n = 0; n < 4; n++)
            sky.skyboxes[n] = new Material { name = "skybox" + n };
        sky.rain = Make("rain", false);
        sky.cam = Make("cam");
    }
}
