/*
 * Runs the InfiniteFall scripts frame by frame. Each test builds its objects with Program.Add,
 * Program.Player and Program.Pieces, then calls Engine.Frame or Program.Play and sends triggers by
 * hand with SendMessage, because colliders here never touch. PlayerPrefs carries points, record,
 * revives and invulnerability between scripts, so the tests seed it first and read it back after
 * the frame that acts on it. Some effects happen at once and others only on the next frame, and
 * each assert is placed on the matching side of that frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Starting a run, the fall, death and revive, and the way back to the menu.
/// </summary>
public class FallTests : EngineTest
{
    /// <summary>
    /// Builds an object named and tagged with the given tag and returns its Collider, ready to pass
    /// as the argument of OnTriggerEnter or OnTriggerExit.
    /// </summary>
    private static Collider Touching(string tag)
    {
        GameObject touched = new GameObject(tag);
        touched.tag = tag;
        return touched.AddComponent<Collider>();
    }

    [Fact]
    public void StartARun()
    {
        // LoadLevel here only records the name and unloads the objects, so the level's scripts are
        // added by hand below.
        Program.Add<ConditionalScene>(new GameObject("PlayButton")).GoTo();
        Assert.Equal("InfiniteFall", Application.loadedLevelName);
        // These are values a previous run leaves behind. The start frame is expected to clear the
        // first two and show the s3 skin for SkinEQ A3.
        PlayerPrefs.SetInt("EffectInvulnerable", 1);
        PlayerPrefs.SetInt("GamePointsBase", 7);
        PlayerPrefs.SetString("SkinEQ", "A3");
        Program.Add<StartScene>(new GameObject("StartScene"));
        PlayerPhisics player = Program.Player();
        Engine.Frame(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("EffectInvulnerable"));
        Assert.Equal(0, PlayerPrefs.GetInt("GamePointsBase"));
        Assert.Equal("s3", Program.Shown(player.GetComponent<SkinLoader>()));
    }

    [Fact]
    public void PlayTheFall()
    {
        // ParticleEQ C1 equips a particle, so the test expects copies of p1 near the player.
        PlayerPrefs.SetString("ParticleEQ", "C1");
        PlayerPhisics player = Program.Player();
        CameraFollow follow = Program.Add<CameraFollow>(new GameObject("Camera"), camera => camera.Player = player.gameObject);
        GenerateRender render = Program.Add<GenerateRender>(new GameObject("Render"), generate => generate.Player = player.gameObject);
        RotateAngles spinner = Program.Add<RotateAngles>(new GameObject("Spinner"), rotate => rotate.AngleY = 5);
        Program.Add<ParticlesGenerator>(new GameObject("Particles"), generator =>
        {
            generator.Player = player.gameObject;
            generator.TimeCount = 1;
        });
        // Pieces destroys its prefabs straight away, so every NextSystem counted below was spawned
        // by LapseGenerator.
        Program.Pieces();
        Input.SetKey(KeyCode.RightArrow, true);
        // Ten frames of 0.1 s with the right arrow held must push the player right of x 0.
        Program.Play(10, 0.1f);
        Assert.True(player.transform.position.x > 0);
        NextSystem[] pieces = Engine.Objects.Select(owner => owner.GetComponent<NextSystem>()).Where(piece => piece != null).ToArray();
        // Five spawned pieces are expected, 5 units apart starting at y -5.
        Assert.Equal(new[] { -5f, -10f, -15f, -20f, -25f }, pieces.Select(piece => piece.transform.position.y));

        // The player's y is read before the frame, because the camera and render are expected to
        // land on that value.
        pieces[0].gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        float fallen = player.transform.position.y;
        Engine.Frame(0.1f);
        Assert.Equal("SCORE: 1", player.Data.text);
        Assert.Equal(fallen, follow.transform.position.y);
        Assert.Equal(fallen + 200, render.transform.position.y);
        // 55 is 11 frames (10 played plus one) times AngleY 5.
        Assert.Equal(55f, spinner.transform.eulerAngles.y);
        GameObject spark = Engine.Objects.Last(owner => owner.name == "p1");
        // The newest p1 copy is expected 4 units above the read y, to three decimals.
        Assert.Equal(fallen + 4, spark.transform.position.y, 3);
    }

    [Fact]
    public void Player_StepsJumpsAndSnapsBack()
    {
        PlayerPhisics player = Program.Player();
        Rigidbody body = player.GetComponent<Rigidbody>();
        Engine.Frame(0.1f);
        // Past x -4.6, one frame must snap the player back to x 0.
        player.transform.position = new Vector3(-4.6f, 0, 0);
        Engine.Frame(0.1f);
        Assert.Equal(0f, player.transform.position.x);

        // Dir 1 asks for a step, and the two frames must use it up and clear it.
        PlayerPrefs.SetInt("Dir", 1);
        Program.Play(2, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Dir"));
        Assert.Equal(10f, body.velocity.x, 3);
        // LeftIssue acts on the next frame and turns the x velocity to -26.
        player.LeftIssue();
        Engine.Frame(0.1f);
        Assert.Equal(-26f, body.velocity.x, 3);

        // A jump needs the Ground enter, frames on the ground and then the exit. Only after the
        // exit's frame do StatJumped and the upward velocity show, with thrust 900 set by
        // Program.Player.
        Collider ground = Touching("Ground");
        player.gameObject.SendMessage("OnTriggerEnter", ground);
        Program.Play(2, 0.1f);
        player.gameObject.SendMessage("OnTriggerExit", ground);
        Engine.Frame(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("StatJumped"));
        Assert.True(body.velocity.y > 80);
    }

    [Fact]
    public void Points_OncePerPieceAndTheBossLeaves()
    {
        NextSystem piece = Program.Add<NextSystem>(new GameObject("Piece"));
        // A collider not tagged Player scores nothing.
        piece.gameObject.SendMessage("OnTriggerEnter", Touching("Ground"));
        Assert.Equal(0, PlayerPrefs.GetInt("GamePointsBase"));
        // Two Player triggers on one piece still give a single point.
        piece.gameObject.SendMessage("OnTriggerEnter", Touching("Player"));
        piece.gameObject.SendMessage("OnTriggerEnter", Touching("Player"));
        Assert.Equal(1, PlayerPrefs.GetInt("GamePointsBase"));
        // After 24 one-second frames the Boss has moved 0.1 per frame to z 2.4 and is still
        // present. The 25th frame removes it.
        Program.Play(24, 1f);
        Assert.Equal(2.4f, piece.Boss.transform.position.z, 3);
        Assert.Contains(piece.Boss, Engine.Objects);
        Engine.Frame(1f);
        Assert.DoesNotContain(piece.Boss, Engine.Objects);
    }

    [Fact]
    public void DeathAndRevive()
    {
        PlayerPrefs.SetString("Language", "ENGLISH");
        PlayerPrefs.SetInt("GamePointsBase", 5);
        PlayerPrefs.SetInt("InfiniteRecord", 3);
        PlayerPrefs.SetInt("ReviveOBJ", 1);
        PlayerPhisics player = Program.Player();
        Engine.Frame(0.1f);
        // Dying takes effect at once: StatDied counts it, OnGame and the player are hidden and the
        // game-over canvas is shown.
        player.gameObject.SendMessage("OnTriggerEnter", Touching("Die"));
        Assert.Equal(1, PlayerPrefs.GetInt("StatDied"));
        Assert.False(player.OnGame.activeSelf);
        Assert.True(player.Canva.activeSelf);
        Assert.False(player.gameObject.activeSelf);

        // The record check waits for a frame: 5 points beat the record of 3, so 5 becomes the
        // record.
        Engine.Frame(0.1f);
        ReviveSystem revive = player.Canva.GetComponent<ReviveSystem>();
        Assert.Equal("NEW RECORD!", revive.Record.text);
        Assert.Equal(5, PlayerPrefs.GetInt("InfiniteRecord"));
        Assert.Equal("+ 5 points", revive.Points.text);

        // Use then ReLive spends one revive, brings the player back, hides the canvas and sets
        // EffectInvulnerable.
        revive.Use();
        player.ReLive();
        Assert.True(player.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ReviveOBJ"));
        Assert.Equal(1, PlayerPrefs.GetInt("EffectInvulnerable"));
        Assert.False(player.Canva.activeSelf);
    }

    [Fact]
    public void Death_InvulnerableForThreeSecondsAndNoReviveShowsError()
    {
        PlayerPrefs.SetInt("GamePointsBase", 3);
        PlayerPrefs.SetInt("InfiniteRecord", 3);
        PlayerPrefs.SetInt("ReviveOBJ", 1);
        PlayerPhisics player = Program.Player();
        ReviveSystem revive = player.Canva.GetComponent<ReviveSystem>();
        Collider die = Touching("Die");
        Engine.Frame(0.1f);
        player.gameObject.SendMessage("OnTriggerEnter", die);
        Engine.Frame(0.1f);
        // Points equal to the record (3 = 3) are no new record. Record.text stays null because
        // Program.Add gave it a new Text.
        Assert.Null(revive.Record.text);

        revive.Use();
        player.ReLive();
        // 29 frames of 0.1 s are still within the 3 s after reviving, so Die is ignored. The 30th
        // frame ends invulnerability.
        Program.Play(29, 0.1f);
        player.gameObject.SendMessage("OnTriggerEnter", die);
        Assert.True(player.gameObject.activeSelf);
        Engine.Frame(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("EffectInvulnerable"));

        player.gameObject.SendMessage("OnTriggerEnter", die);
        // With ReviveOBJ now 0, Use shows Error and the player stays down.
        revive.Use();
        Assert.False(player.gameObject.activeSelf);
        Assert.True(revive.Error.activeSelf);
    }

    [Fact]
    public void BackToTheMenu()
    {
        PlayerPrefs.SetInt("Money", 40);
        PlayerPrefs.SetInt("GamePointsBase", 7);
        GameObject canvas = new GameObject("GameOver");
        // ReturnMenuS adds the run's 7 points to 40 Money.
        Program.Add<ReturnMenu>(canvas).ReturnMenuS();
        Assert.Equal(47, PlayerPrefs.GetInt("Money"));
        Program.Add<GoToScene>(canvas, go =>
        {
            go.Time = 1;
            go.Scene = "Menu";
        }).Going();
        // With Time 1, nine frames of 0.1 s are not enough. loadedLevelName is still null because
        // each test starts from Engine.Reset.
        Program.Play(9, 0.1f);
        Assert.Null(Application.loadedLevelName);
        Engine.Frame(0.1f);
        // The tenth frame loads Menu, and LoadLevel unloads every object.
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Empty(Engine.Objects);
    }
}
