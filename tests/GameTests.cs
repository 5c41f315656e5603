using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// controllers keeps its counters and spawn point in statics, and the frame loop is one for all.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the game does, through the example's scene and the stand-in's frames.</summary>
public class GameTests
{
    readonly controllers control;
    readonly gunshoot gun;

    public GameTests()
    {
        // Clears live objects, started scripts, touching pairs, pending destroys and input, so no
        // earlier test's pieces or contacts fire again here.
        Engine.Clear();
        // Resets the statics to the values that PurplePiecesNeverMerge expects to see unchanged.
        controllers.x = controllers.y = 1;
        controllers.inred = controllers.inorange = controllers.inyellow = controllers.ingreen = 0;
        controllers.inqing = controllers.inblue = controllers.inpurple = 0;
        (control, gun) = Program.BuildScene();
    }

    static GameObject Put(GameObject prefab, float x, float y) =>
        Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

    /// <summary>Puts lower on the floor and upper just above it, so that they touch in the next frame.</summary>
    static void Stack(GameObject lower, GameObject upper, float x)
    {
        Put(lower, x, -3.5f);
        // The lower piece sits at floor + radius, so it does not fall. The upper one falls 0.1
        // from -2.4 to -2.5, exactly 1.0 above it, which is within the 2 * radius + 1e-4 contact
        // test.
        Put(upper, x, -2.4f);
    }

    /// <summary>
    /// The Player tag leaves out the launcher, and the Rigidbody2D check leaves out the controllers
    /// object. Prefabs are never added to the engine, so they are not listed.
    /// </summary>
    static IEnumerable<GameObject> Live() =>
        Engine.live.Where(o => o.tag != "Player" && o.GetComponent<Rigidbody2D>() != null);

    /// <summary>
    /// Pieces are listed in the order they entered Engine.live, so the expected strings depend on
    /// the order in which they were created.
    /// </summary>
    static string Pieces() =>
        string.Join(" ", Live().Select(o => $"{o.name}({o.transform.position.x:0.00},{o.transform.position.y:0.00})"));

    static int[] Counters() => new[] { controllers.inred, controllers.inorange, controllers.inyellow,
        controllers.ingreen, controllers.inqing, controllers.inblue, controllers.inpurple };

    [Fact]
    public void LauncherMovesWithTheHorizontalAxisAlone()
    {
        Input.axes["Horizontal"] = 1;
        // deltaTime is fixed at 1/60, so these 60 frames are one second, and the 30 frames at -1
        // that follow bring x back to 0.5.
        Engine.Run(60);
        Assert.Equal(1, gun.transform.position.x, 3);
        Input.axes["Horizontal"] = -1;
        Engine.Run(30);
        Assert.Equal(0.5, gun.transform.position.x, 3);
        Input.axes["Horizontal"] = 0;
        Input.axes["Vertical"] = 1;
        Engine.Run(30);
        Assert.Equal(0.5, gun.transform.position.x, 3);
        Assert.Equal(5, gun.transform.position.y, 3);
    }

    [Fact]
    public void LauncherShowsTheColourOfNum()
    {
        // Select is lazy: each Run happens while string.Join enumerates, one n after another.
        var shown = new[] { 1, 5, 6, 9, 10, 12, 13, 14 }.Select(n =>
        {
            gun.num = n;
            Engine.Run(1);
            return gun.gameObject.GetComponent<Renderer>().material.name;
        });
        Assert.Equal("red red orange orange yellow yellow green green", string.Join(" ", shown));
    }

    [Fact]
    public void SpaceDropsThePieceForNumThenWaitsForTheCooldown()
    {
        // Run clears spaceDown after every frame, so it must be set again before each pressed
        // frame.
        Input.spaceDown = true;
        Engine.Run(1);
        Assert.Equal("red(0.00,3.50)", Pieces());
        Assert.InRange(gun.num, 1, 13);
        Assert.Equal(0.01, gun.transform.position.x, 4);

        gun.num = 13;
        // The first drop was frame 1. A press on frame 70 adds nothing, and the press on frame 71
        // drops a piece.
        Engine.Run(68);
        Input.spaceDown = true;
        Engine.Run(1);
        Assert.Single(Live());
        Input.spaceDown = true;
        Engine.Run(1);
        Assert.EndsWith("green(0.01,3.50)", Pieces());
    }

    [Fact]
    public void TwoPiecesOfOneColourMergeIntoTheNextAtTheirContact()
    {
        Stack(control.redobj, control.redobj, 0);
        Stack(control.redobj, control.orangeobj, -3);
        Engine.Run(1);
        // The red pair at x 0 becomes an orange at their contact point, the midpoint of -3.5 and
        // -2.5. The red and orange pair at x -3 stay as they are.
        Assert.Equal("red(-3.00,-3.50) orange(-3.00,-2.50) orange(0.00,-3.00)", Pieces());
        Stack(control.blueobj, control.blueobj, 3);
        Engine.Run(1);
        Assert.EndsWith("orange(0.00,-3.10) purple(3.00,-3.00)", Pieces());

        // Two red pairs in one frame pass the threshold: each still makes its orange.
        Stack(control.redobj, control.redobj, -6);
        Stack(control.redobj, control.redobj, 6);
        Engine.Run(2);
        Assert.Equal(4, Live().Count(o => o.name == "orange"));
        Assert.Equal(0, controllers.inred);
    }

    [Fact]
    public void EachMergeScoresItsTier()
    {
        Stack(control.redobj, control.redobj, 0);
        Engine.Run(1);
        Assert.Equal("score:4", control.uitext.text);
        Put(control.orangeobj, 0, 0);
        Engine.Run(40);
        Assert.Equal("score:12", control.uitext.text);
        Assert.Equal("yellow(0.00,-3.50)", Pieces());
    }

    [Fact]
    public void AddmeCountsContactsWithThePlayerOnly()
    {
        var piece = Program.Prefab<addme>("addme", "8");
        // The piece falls from 6.1 to 6.0, one unit above the launcher at y 5, so they touch at
        // (0, 5.5), the values then read from controllers.x and y.
        Put(piece, 0, 6.1f);
        Engine.Run(2);
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, Counters());
        Assert.Equal((0f, 5.5f), (controllers.x, controllers.y));
        Assert.Equal("", Pieces());

        Stack(control.redobj, piece, 0);
        Engine.Run(2);
        Assert.Equal(1, controllers.inred);
        Assert.Equal(5.5f, controllers.y);
        Assert.Equal("red(0.00,-3.50) addme(0.00,-2.50)", Pieces());
    }

    [Fact]
    public void PurplePiecesNeverMerge()
    {
        Stack(control.purpleobj, control.purpleobj, 0);
        Engine.Run(2);
        Assert.Equal("purple(0.00,-3.50) purple(0.00,-2.50)", Pieces());
        Assert.Equal(new int[7], Counters());
        Assert.Equal((1f, 1f), (controllers.x, controllers.y));
    }

    [Fact]
    public void OnlyOneTierMergesInAFrame()
    {
        Stack(control.redobj, control.redobj, 0);
        Stack(control.orangeobj, control.orangeobj, 3);
        Engine.Run(1);
        Assert.Equal("score:4", control.uitext.text);
        Assert.Equal(6, controllers.inorange);
        Engine.Run(1);
        Assert.Equal("score:12", control.uitext.text);
        Assert.Equal(new int[7], Counters());
    }

    [Fact]
    public void CooldownReachesATimemaxThatIsNoMultipleOfTen()
    {
        gun.timemax = 75;
        Input.spaceDown = true;
        Engine.Run(1);
        Engine.Run(8);
        Input.spaceDown = true;
        Engine.Run(1);
        Assert.Equal(2, Live().Count());
    }
}
