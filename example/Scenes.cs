/*
 * Assembles both scenes the example loads, as the builder SceneManager.LoadScene calls with a
 * scene name after clearing the old objects. Build makes the camera, floor, theme sounds, canvas
 * and panels, and the player with its model. It then adds each game script and hands it the
 * labels, prefabs and targets it works on. Btn pairs a Button with a script and binds the tap to
 * one of that script's methods, and Tag extends Btn into a price tag that also gets the two gold
 * labels. Those labels sit in static fields so Tag can reach them, so MapButtons and SkinButtons
 * depend on Build having set them first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the main scene and "Reset" in code: only the objects the scripts find or are handed.
/// Scripts are added in an order under which each one finds its objects before another hides them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Build sets these before it calls MapButtons and SkinButtons, and Tag reads them. Each later
    /// Build overwrites them, so price tags always get the labels of the scene being built.
    /// </summary>
    static Text gold, goldEnd;

    static GameObject Obj(string name, GameObject parent = null) => new GameObject(name, parent);

    /// <summary>
    /// Returns the same object, so one expression can place an object and then tag it or add to it.
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static Text Label(string name, GameObject parent, string text)
    {
        var label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The handler is whichever method click picks from the new script, bound to that instance, so
    /// a tap runs on the object that owns the button. With enabled false the button stays in the
    /// scene, but Button.Click refuses it and Show lists it as off; the priced map and costume
    /// buttons start this way.
    /// </summary>
    static T Btn<T>(string name, GameObject parent, Func<T, Action> click, bool enabled = true) where T : MonoBehaviour, new()
    {
        var go = Obj(name, parent);
        var button = go.AddComponent<Button>();
        button.enabled = enabled;
        var script = go.AddComponent<T>();
        button.onClick = click(script);
        return script;
    }

    static GameObject Box(GameObject go, float x, float y, float z)
    {
        go.transform.localScale = new Vector3(x, y, z);
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>A stone prefab: the falling stone, its floor marker and its particles (inactive).</summary>
    static GameObject Stone(string name)
    {
        var root = new GameObject(name, null, true);
        var stone = Box(Obj("Akmuo", root), 0.9f, 0.9f, 0.9f);
        stone.AddComponent<Rigidbody>();
        var plane = At(Obj("plane", root), 0, -14.99f, 0);
        plane.AddComponent<Renderer>();
        plane.AddComponent<ColorLerp>();
        var particles = At(Obj("particles", root), 0, -14.5f, 0);
        // The particles start inactive. RoundTests sees them still off a second before the stone
        // lands and on afterwards.
        particles.SetActive(false);
        particles.AddComponent<PlayerCollide>().speed = 5;
        Obj("rubble", particles).AddComponent<Susitraukti>();
        // CollideAkmenys is handed the marker, the particles and the whole prefab root. After
        // landing, the test sees the marker gone, this collider disabled and the root destroyed
        // about half a second later.
        var collide = stone.AddComponent<CollideAkmenys>();
        collide.plane = plane;
        collide.particles = particles;
        collide.target = root;
        return root;
    }

    public static void Build(string scene)
    {
        // The camera keeps y 6.49; StartTests checks that it stays exactly there while x eases
        // from -4 toward the player.
        var camera = At(Obj("Main Camera"), -4, 6.49f, 0);
        Obj("DirectionalLight");
        At(Box(Obj("Floor"), 5, 1, 5), 0, -0.5f, 0).tag = "Grindys";
        // The order matters: MapPasirinkimas.map n shows the n-th name here, 1 for DefaultM
        // through 8 for SpookyM, as MapTests checks.
        foreach (string theme in new[] { "DefaultM", "DesertM", "SpaceM", "WinterM", "IslandM", "SwampM", "HeavenM", "SpookyM" })
        {
            Obj(theme).AddComponent<AudioSource>();
        }

        var canvas = Obj("Canvas");
        var mapB = Obj("MapB", canvas);
        Obj("NewM", mapB);
        var mus = Obj("Mus", canvas);
        var count = Label("Count", canvas, "0");
        // The Animators on Count and scoreText are the ones StartTests finds enabled once the
        // first swipe has started the round.
        count.gameObject.AddComponent<Animator>();
        var top = Label("scoreText", canvas, "TOP 0");
        top.gameObject.AddComponent<Animator>();
        gold = Label("GoldText", canvas, "0");
        var point = Obj("Point", canvas);
        Obj("Linija", point);
        Obj("Swipe", point);
        var laikmatis = Label("laikmatis", canvas, "");
        Obj("TrisdesimtTask", canvas);
        Obj("DesimtTask", canvas);
        Obj("NoInternet", canvas);

        var dead = Obj("Dead");
        var countEnd = Label("CountEnd", dead, "0");
        var topEnd = Label("scoreTextEnd", dead, "TOP 0");
        goldEnd = Label("GoldTextEnd", dead, "0");
        Obj("NewS", dead);
        var wardrobe = Obj("Wardrobe");
        var resetI = Obj("ResetI");
        var credits = Obj("Credits");
        var exitP = Obj("ExitP");
        var mapPanel = Obj("MapPanel");
        var mapchanger = Obj("Mapchanger");
        Obj("ButtonB");

        Obj("GoldScore").AddComponent<GoldScore>();
        var player = Obj("Player");
        player.AddComponent<AudioSource>();
        // The clip name bump is what StartTests reads back from the Player's AudioSource after a
        // hop.
        player.AddComponent<JudėjimasMobile>().bumb = new AudioClip { name = "bump" };
        // The model sits 2 back in x and z from the Player root, which starts at the origin. Cells
        // therefore differ by that offset: RoundTests steers until Player.x = gold.x + 2, so gold
        // at x -2 is reached with Player.x 0.
        var model = At(Box(Obj("Žaidėjas", player), 0.8f, 1, 0.8f), -2, 0.5f, -2);
        // Stones end the round only on a model with this tag; Play.StonesCantHit clears it to keep
        // a round going.
        model.tag = "Žaidėjas";
        model.AddComponent<Animator>();
        model.AddComponent<AudioSource>();
        model.AddComponent<AnimatorControl>().thePlayer = player;
        var goldScript = model.AddComponent<GoldScript>();
        goldScript.goldText = gold;
        goldScript.goldTextEnd = goldEnd;
        goldScript.ding = new AudioClip { name = "ding" };
        // The skins are made as children of the model before SkinPasirinkimas is added beside
        // them.
        foreach (string skin in new[] { "defaultss", "beachss", "astronautss", "angelss", "rockerss", "spookyss" })
        {
            Obj(skin, model);
        }
        model.AddComponent<SkinPasirinkimas>();
        camera.AddComponent<Kamera>().kameraTarget = player;

        Btn<MuteB>("MuteB", mus, s => s.MuteP);
        Btn<MusicB>("MusicB", mus, s => s.MusicP);
        // Only Main gets the title objects Pavad and Pavadinimas; Reset gets the fading reset icon
        // instead.
        if (scene == "Reset")
        {
            Obj("ResetIcon").AddComponent<RestFadeout>();
        }
        else
        {
            Obj("Pavad").AddComponent<Animator>();
            Obj("Pavadinimas").AddComponent<Pavadinimas>();
        }

        var score = Obj("Score").AddComponent<Score>();
        score.scoreText = top;
        score.scoreTextEnd = topEnd;
        point.AddComponent<Image>();
        point.AddComponent<Pointer>();
        // With delay 2, VienasT goes away two seconds after it shows; the gold test waits 2.1 s
        // for that.
        Obj("VienasT", canvas).AddComponent<Issijungt>().delay = 2;

        var stones = Obj("Vidinis").AddComponent<KrentantysAkmenys>();
        // The spawner starts disabled. The first swipe after the intro enables it, and only then
        // do stones and gold come.
        stones.enabled = false;
        stones.targetPirmas = Stone("targetPirmas");
        stones.targetAntras = Stone("targetAntras");
        stones.gold = Box(new GameObject("Gold", null, true) { tag = "Gold" }, 0.5f, 0.5f, 0.5f);
        stones.target = player;
        stones.countText = count;
        stones.countTextEnd = countEnd;

        var ads = Obj("AdManager").AddComponent<AdManager>();
        ads.goldText = gold;
        ads.goldTextEnd = goldEnd;
        // This button is not made with Btn because its handler lives on AdManager, a different
        // object; the lambda keeps that instance.
        var ad = Obj("ADS", canvas).AddComponent<Button>();
        ad.onClick = () => ads.ShowAd();
        Obj("PagrValdymas").AddComponent<PagrValdymas>();
        Obj("MapPasirinkimas").AddComponent<MapPasirinkimas>();

        MapButtons(mapPanel);
        mapchanger.AddComponent<MapchangerTime>();
        SkinButtons(wardrobe);
        Btn<ExitSkins>("ExitSkins", wardrobe, s => s.ExitSkinsB);
        Btn<SkinButton>("SkinB", dead, s => s.SkinB);
        Btn<Reset>("ResetB", dead, s => s.ResetButton);
        resetI.AddComponent<ResetIcon>();

        var timer = Obj("Timer");
        timer.AddComponent<AudioSource>();
        var countdown = timer.AddComponent<Timer>();
        countdown.laikmatis = laikmatis;
        countdown.ouch = new AudioClip { name = "ouch" };
        Btn<FreeGold>("FreeButton", canvas, s => s.PressedGold).goldText = gold;

        Btn<Credit>("CreditsB", canvas, s => s.CredditsButton);
        Btn<ResumeGame>("ResumeB", exitP, s => s.ResumeP);
        Obj("ExitGame").AddComponent<ExitGame>();
        Btn<Exit>("ExitCredits", credits, s => s.ExitButoon);
        Btn<ExitMaps>("ExitMaps", mapPanel, s => s.ExitButoon);
        // The left side is evaluated first, so the Button is added before MapButton; the tap opens
        // MapPanel.
        mapB.AddComponent<Button>().onClick = mapB.AddComponent<MapButton>().MapOn;
        Btn<Rate>("RateB", canvas, s => s.RateP);
        Btn<TestShare>("ShareB", canvas, s => s.Share);
    }

    /// <summary>
    /// The map buttons, each priced one with its price tag inside; the arrows find them all in
    /// Awake, before KaireButton hides all but Default.
    /// </summary>
    static void MapButtons(GameObject panel)
    {
        // Default is enabled from the start, and the other seven begin disabled. MapTests sees a
        // disabled one enabled after its purchase, or on a run whose saved flag, such as dip=1,
        // marks it bought.
        Btn<Default>("Default", panel, s => s.DefaultM);
        var desert = Btn<Desert>("Desert", panel, s => s.DesertM, false).gameObject;
        var space = Btn<Space>("Space", panel, s => s.SpaceM, false).gameObject;
        var winter = Btn<Winter>("Winter", panel, s => s.WintertM, false).gameObject;
        var island = Btn<Island>("Island", panel, s => s.IslandM, false).gameObject;
        var swamp = Btn<Swamp>("Swamp", panel, s => s.SwampM, false).gameObject;
        var heaven = Btn<Heaven>("Heaven", panel, s => s.HeavenM, false).gameObject;
        var spooky = Btn<Spooky>("Spooky", panel, s => s.SpookyM, false).gameObject;

        // Each tag is a child of its map button, so deactivating the button hides its tag as well.
        // A tag costs 100 gold: MapTests goes from 150 to 50.
        Tag<DesertPirkti>("Desert100", desert, s => s.PirktiP);
        Tag<SpacePirkti>("Space100", space, s => s.PirktiP);
        Tag<WinterPirkti>("Winter100", winter, s => s.PirktiP);
        Tag<IslandPirkti>("Island100", island, s => s.PirktiP);
        Tag<SwampPirkti>("Swamp100", swamp, s => s.PirktiP);
        Tag<HeavenPirkti>("Heaven100", heaven, s => s.PirktiP);
        Tag<SpookyPirkti>("Spooky100", spooky, s => s.PirktiP);

        Btn<DesineButton>("DesineM", panel, s => s.Desine);
        Btn<KaireButton>("KaireM", panel, s => s.Kaire);
    }

    /// <summary>
    /// The wardrobe: previews, the costume buttons with their price tags inside, and the arrows;
    /// Kaire and the price scripts find everything before Desine hides all but the default.
    /// </summary>
    static void SkinButtons(GameObject wardrobe)
    {
        foreach (string preview in new[] { "defaults", "beachs", "astronauts", "angels", "rockers", "spookys" })
        {
            // The previews come first so the arrow and price scripts added after them can find
            // them.
            Obj(preview, wardrobe);
        }
        Btn<Kaire>("KaireS", wardrobe, s => s.Kaires);
        Btn<Defaultskin>("DefaultB", wardrobe, s => s.defaultB);
        var beach = Btn<Beachskin>("BeachB", wardrobe, s => s.beachB, false).gameObject;
        var astronaut = Btn<Astronautskin>("AstronautB", wardrobe, s => s.astronautB, false).gameObject;
        var angel = Btn<Angelskin>("AngelB", wardrobe, s => s.angelB, false).gameObject;
        var rocker = Btn<RockerSkin>("RockerB", wardrobe, s => s.rockerB, false).gameObject;
        var spooky = Btn<SpookySkin>("SpookyB", wardrobe, s => s.spookyB, false).gameObject;

        // As with the maps, each price tag is a child of the costume button it unlocks.
        Tag<BeachSkinPirkti>("Beach50", beach, s => s.PirktiP);
        Tag<AstronautSkinPirkti>("Astronaut50", astronaut, s => s.PirktiP);
        Tag<AngelSkinPirkti>("Angel50", angel, s => s.PirktiP);
        Tag<RockerSkinPirkti>("Rocker50", rocker, s => s.PirktiP);
        Tag<SpookySkinPirkti>("Spooky50", spooky, s => s.PirktiP);

        Btn<Desine>("DesineS", wardrobe, s => s.Desines);
    }

    /// <summary>A price tag: its image hides once bought, and a tap on it buys.</summary>
    static T Tag<T>(string name, GameObject button, Func<T, Action> click) where T : MonoBehaviour, new()
    {
        // The tag's own Button is always enabled; whether it can be tapped depends on its Image,
        // which Click checks.
        var script = Btn(name, button, click);
        // Added after the Button, on the same object. Once the script disables it after a
        // purchase, Show skips the tag and Click refuses it.
        script.gameObject.AddComponent<Image>();
        // Each price script needs public fields named goldText and goldTextEnd. GetField returns
        // null for a missing name, and SetValue on null throws NullReferenceException.
        typeof(T).GetField("goldText").SetValue(script, gold);
        typeof(T).GetField("goldTextEnd").SetValue(script, goldEnd);
        return script;
    }
}
