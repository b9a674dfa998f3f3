// The start: plays the host's part on the engine stand-in. Scene by scene it creates the objects that
// the scripts' fields point at, adds the real components, plays frames and presses the buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Engine.Reset();

// 1. Menu
GameObject menu = new GameObject("Menu");
Add<OnceData>(menu);
Add<LanguageDebugger>(menu);
Add<VIPAllower>(menu, allower => allower.VIP = true);
Add<PeriodicRegard>(menu);
VIPAdGenerator ad = Add<VIPAdGenerator>(menu);
Add<TimeSkipper>(menu);
OfferGPUandCPU offers = Add<OfferGPUandCPU>(menu);
LanguageTranslator play = Add<LanguageTranslator>(new GameObject("PlayLabel"), label =>
{
    label.English = "Play";
    label.Catalan = "Juga";
    label.Spanish = "Juega";
});
Play(1802, 1f);
Add<LanguageSystem>(new GameObject("SpanishButton"), button => button.Texted = "SPANISH").SetLanguage();
Play(1, 1f);
Console.WriteLine($"1. Menu: language {PlayerPrefs.GetString("Language")}, {PlayerPrefs.GetInt("Money")}pts, ad shown {ad.AD.activeSelf}, '{offers.NextIn.text}', offer shown {Shown(offers)}, label '{play.Texted1.text}'");

// 2. Shop
ItemBuySystem skin = Add<ItemBuySystem>(new GameObject("SkinA1"), item => { item.ProductID = "A1"; item.Price = 30; });
ItemBuySystem particle = Add<ItemBuySystem>(new GameObject("ParticleC1"), item => { item.ProductID = "C1"; item.Price = 20; item.isParticle = true; });
ItemBuySystem dear = Add<ItemBuySystem>(new GameObject("SkinA2"), item => { item.ProductID = "A2"; item.Price = 5000; });
foreach (ItemBuySystem item in new[] { skin, particle, skin, particle, dear })
{
    item.Buy();
    Play(1, 0.1f);
    Console.WriteLine($"2. Shop: {item.ProductID} '{item.Show.text}', '{item.MoneyShow.text}'");
}

// 3. The fall
Add<ConditionalScene>(new GameObject("PlayButton")).GoTo();
Console.WriteLine($"3. Fall: level {Application.loadedLevelName}");
Add<StartScene>(new GameObject("StartScene"));
PlayerPhisics player = Player();
CameraFollow follow = Add<CameraFollow>(new GameObject("Camera"), camera => camera.Player = player.gameObject);
GenerateRender render = Add<GenerateRender>(new GameObject("Render"), generate => generate.Player = player.gameObject);
Add<RotateAngles>(new GameObject("Spinner"), rotate => rotate.AngleY = 5);
ParticlesGenerator particles = Add<ParticlesGenerator>(new GameObject("Particles"), generator =>
{
    generator.Player = player.gameObject;
    generator.TimeCount = 1;
});
Pieces();
Input.SetKey(KeyCode.RightArrow, true);
HashSet<NextSystem> entered = new HashSet<NextSystem>();
for (int frame = 0; frame < 40; frame++)
{
    if (frame == 10)
    {
        Input.SetKey(KeyCode.RightArrow, false);
        player.RightIssue();
    }
    if (frame == 20)
    {
        player.LeftIssue();
    }
    Play(1, 0.1f);
    foreach (NextSystem piece in Engine.Objects.Select(owner => owner.GetComponent<NextSystem>()).Where(piece => piece != null).ToArray())
    {
        if (piece.transform.position.y > player.transform.position.y && entered.Add(piece))
        {
            piece.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        }
    }
}
Play(1, 0.1f);
Console.WriteLine($"3. Fall: '{player.Data.text}', {Engine.Objects.Count(owner => owner.GetComponent<NextSystem>() != null)} pieces, {Engine.Objects.Count(owner => owner.name == particles.p1.name) - 1} particles, player at y {player.transform.position.y:0.0} x {player.transform.position.x:0.0}, camera at y {follow.transform.position.y:0.0} x {follow.transform.position.x:0.0}, render at y {render.transform.position.y:0.0}");

// 4. Death and revive
GameObject spikes = new GameObject("Spikes");
spikes.tag = "Die";
Collider die = spikes.AddComponent<Collider>();
ReviveSystem revive = player.Canva.GetComponent<ReviveSystem>();
player.gameObject.SendMessage("OnTriggerEnter", die);
Play(1, 0.1f);
Console.WriteLine($"4. Death: '{revive.Record.text}', '{revive.Points.text}', game over shown {player.Canva.activeSelf}, player active {player.gameObject.activeSelf}");
revive.Use();
player.ReLive();
player.gameObject.SendMessage("OnTriggerEnter", die);
Console.WriteLine($"4. Revive: {PlayerPrefs.GetInt("ReviveOBJ")} revives left, player active after Die within 3 s {player.gameObject.activeSelf}");
Play(31, 0.1f);
player.gameObject.SendMessage("OnTriggerEnter", die);
Console.WriteLine($"4. Death after 3 s: player active {player.gameObject.activeSelf}, game over shown {player.Canva.activeSelf}");

// 5. Back to the menu
Add<ReturnMenu>(player.Canva).ReturnMenuS();
Add<GoToScene>(player.Canva, go => { go.Time = 1; go.Scene = "Menu"; }).Going();
for (int frame = 0; frame < 20 && Application.loadedLevelName != "Menu"; frame++)
{
    Play(1, 0.1f);
}
Console.WriteLine($"5. Back: {PlayerPrefs.GetInt("Money")}pts, level {Application.loadedLevelName}");

// 6. Bet mode
StartBetMode bet = Add<StartBetMode>(new GameObject("BetMode"));
Play(1, 0.1f);
Console.WriteLine($"6. Bet: balance '{bet.Money.text}'");
bet.inputSystem.text = "100";
bet.StartGame();
Console.WriteLine($"6. Bet: '{bet.Data.text.Trim()}', panels shown {Shown(bet)}");
bet.StartScene();
Console.WriteLine($"6. Bet: {PlayerPrefs.GetInt("Money")}pts, bet {PlayerPrefs.GetInt("BetModeQ")}, level {Application.loadedLevelName}");

/// <summary>
/// The host's part that the tests share: building objects as the scenes and the Inspector would.
/// </summary>
public partial class Program
{
    /// <summary>
    /// Adds a real component, lets the caller set its Inspector values, then gives each public
    /// GameObject or Text field still empty a new object of its own, hidden as scene panels start.
    /// </summary>
    public static T Add<T>(GameObject owner, Action<T> set = null) where T : Component, new()
    {
        T component = owner.AddComponent<T>();
        set?.Invoke(component);
        foreach (FieldInfo field in Fields(typeof(T)).Where(field => field.GetValue(component) == null))
        {
            GameObject target = new GameObject(field.Name);
            target.SetActive(false);
            field.SetValue(component, field.FieldType == typeof(Text) ? target.AddComponent<Text>() : target);
        }
        return component;
    }

    /// <summary>
    /// The public GameObject and Text fields that a script declares: what the Inspector sets.
    /// </summary>
    private static IEnumerable<FieldInfo> Fields(Type type)
    {
        return type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(field => field.FieldType == typeof(GameObject) || field.FieldType == typeof(Text));
    }

    public static void Play(int frames, float seconds)
    {
        for (int frame = 0; frame < frames; frame++)
        {
            Engine.Frame(seconds);
        }
    }

    /// <summary>
    /// The names of the component's GameObject fields whose objects are shown.
    /// </summary>
    public static string Shown(Component component)
    {
        return string.Join(" ", Fields(component.GetType()).Where(field => field.GetValue(component) is GameObject shown && shown.activeSelf).Select(field => field.Name));
    }

    /// <summary>
    /// The player of InfiniteFall: a Rigidbody, a Collider tagged Player, its physics and skins, and
    /// the game-over canvas with its ReviveSystem.
    /// </summary>
    public static PlayerPhisics Player()
    {
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.AddComponent<Rigidbody>();
        player.AddComponent<Collider>();
        Add<SkinLoader>(player);
        PlayerPhisics physics = Add<PlayerPhisics>(player, phisics => phisics.thrust = 900);
        Add<ReviveSystem>(physics.Canva, revive => revive.Player = player);
        return physics;
    }

    /// <summary>
    /// The LapseGenerator with its 29 pieces, each a prefab kept out of the scene with a NextSystem
    /// and its Boss.
    /// </summary>
    public static LapseGenerator Pieces()
    {
        return Add<LapseGenerator>(new GameObject("Lapse"), lapse =>
        {
            foreach (FieldInfo field in Fields(typeof(LapseGenerator)))
            {
                GameObject piece = new GameObject(field.Name);
                Add<NextSystem>(piece);
                field.SetValue(lapse, piece);
                UnityEngine.Object.Destroy(piece);
            }
        });
    }
}
