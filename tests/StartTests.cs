/*
 * Drives input and camera through the host's touch simulation. Swipes and a joypad move the
 * player, and two fingers moving in opposite directions turn the camera about it. A tutorial is
 * stepped through and remembered across a Quit and restart. Positions are read from the player's
 * mover after set frame counts, so the checks rely on GameTest's 1/30-second frame. The last test
 * skips StartGame and builds its own scene for the map streaming example.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The start and the host's part: swipe, rotate, tutorial and the map example.
/// </summary>
public class StartTests : GameTest
{
    [Fact]
    public void SwipeMovesThePartyAndATapStopsIt()
    {
        StartGame();
        Vector3 start = Player.getMover.getPos;

        // A 300-pixel swipe to the right sets the party walking in +x. Thirty frames later it is
        // over 2.5 units away, with z unchanged to three places.
        Swipe(600, 300, 900, 300);
        Frames(30);
        Vector3 moved = Player.getMover.getPos;
        Assert.True(moved.x - start.x > 2.5f);
        Assert.Equal(start.z, moved.z, 3);

        // A 10-pixel swipe stops it, and ten more frames leave the position exactly equal.
        Swipe(600, 300, 610, 300);
        Vector3 stopped = Player.getMover.getPos;
        Frames(10);
        Assert.Equal(stopped, Player.getMover.getPos);

        // A move under 5% of the screen is a tap, not a swipe: the party stays.
        Swipe(600, 300, 600, 330);
        // 30 pixels is under 5% of either side of the 1280 by 720 screen; 5% of the height is 36.
        Frames(10);
        Assert.Equal(stopped, Player.getMover.getPos);

        // An upward swipe walks along z.
        Swipe(600, 100, 600, 500);
        Frames(10);
        Assert.True(Player.getMover.getPos.z > stopped.z + 0.5f);

        // After a turn to the right the camera faces +x: up on the screen walks that way.
        Swipe(600, 300, 610, 300);
        // The party is stopped before the camera turns right, so the x gain below comes only from
        // the swipe made after the turn.
        GameMainLogic.instance.SetCameraRot(true);
        Vector3 before = Player.getMover.getPos;
        Swipe(600, 100, 600, 500);
        Frames(10);
        Assert.True(Player.getMover.getPos.x > before.x + 0.5f);
        Assert.Equal(before.z, Player.getMover.getPos.z, 3);
    }

    [Fact]
    public void JoypadModeWalksThePartyWhileTheFingerThatOpenedThePadIsDown()
    {
        // The move mode is written to PlayerPrefs before StartGame, so the game starts in joypad
        // mode.
        PlayerPrefs.SetInt(GameMainLogic.move_way_key, (int)eUSER_MOVE_WAY.JOYPAD);
        StartGame();
        Vector3 start = Player.getMover.getPos;

        Host.Touch(0, 100, 200);
        Frames(1);
        // The first touch opens pad_type_2 at the origin of the camera ray through that screen
        // point.
        UIJoypad pad = GameMainLogic.instance.pad_type_2;
        Assert.True(pad.gameObject.activeSelf);
        Assert.Equal(Camera.main.ScreenPointToRay(new Vector3(100, 200, 0)).origin, pad.transform.position);
        // Dragging the same finger 200 pixels up walks the party over 1.5 units in +z within 20
        // frames, with x unchanged.
        Host.Touch(0, 100, 400);
        Frames(20);
        Assert.True(Player.getMover.getPos.z - start.z > 1.5f);
        Assert.Equal(start.x, Player.getMover.getPos.x, 3);

        // Lifting the finger stops the party within a frame and hides the pad.
        Host.Release(0);
        Frames(1);
        Vector3 stopped = Player.getMover.getPos;
        Frames(10);
        Assert.Equal(stopped, Player.getMover.getPos);
        Assert.False(pad.gameObject.activeSelf);
    }

    /// <summary>
    /// Both fingers start at y 360 and move vertically in opposite directions. The turn follows
    /// which screen side goes up, not which finger id, so the third case, with the fingers swapped,
    /// gives the same direction as the second.
    /// </summary>
    [Theory]
    [InlineData(300, 900, true, eCAMERA_DIRECTION.LEFT)]
    [InlineData(300, 900, false, eCAMERA_DIRECTION.RIGHT)]
    [InlineData(900, 300, true, eCAMERA_DIRECTION.RIGHT)]
    public void TwoFingerRotateTurnsTheCamera(float _x0, float _x1, bool _firstUp, eCAMERA_DIRECTION _dir)
    {
        StartGame();
        Transform camera = Camera.main.transform;
        Vector3 center = Player.getMover.getPos;
        Vector3 before = camera.position;

        Host.Touch(0, _x0, 360);
        Host.Touch(1, _x1, 360);
        Frames(1);
        Host.Touch(0, _x0, _firstUp ? 600 : 120);
        Host.Touch(1, _x1, _firstUp ? 120 : 600);
        Frames(1);

        Assert.Equal(_dir, GameMainLogic.instance.getCameraDir);
        // The camera moves but keeps its distance from the player, and its horizontal offsets
        // before and after are perpendicular: a quarter turn about the player.
        Assert.NotEqual(before, camera.position);
        Assert.Equal(Vector3.Distance(before, center), Vector3.Distance(camera.position, center), 3);
        Assert.Equal(0.0f, Vector3.Dot(before - center - Vector3.up * (before.y - center.y), camera.position - center - Vector3.up * (before.y - center.y)), 2);
    }

    [Fact]
    public void TutorialStepsClosesAndIsRememberedByTheReviewToggle()
    {
        StartGame();
        Assert.NotNull(Find("image0"));
        Assert.False(UINoticeDlg.isCompleteTutorial);

        // The first press steps from image0 to image1, and the third closes the tutorial, setting
        // the "tutorial" preference to 1.
        Assert.True(Host.Click("btnTutorial"));
        Assert.Null(Find("image0"));
        Assert.NotNull(Find("image1"));
        Host.Click("btnTutorial");
        Host.Click("btnTutorial");

        Assert.Null(Find("Tutorial"));
        Assert.True(UINoticeDlg.isCompleteTutorial);
        Assert.Equal(1, PlayerPrefs.GetInt("tutorial", 0));

        // The next start skips it.
        Quit();
        // Quit clears isCompleteTutorial, so its coming back true after the restart shows the
        // stored preference was read.
        StartGame();
        Assert.Null(Find("Tutorial"));
        Assert.True(UINoticeDlg.isCompleteTutorial);
    }

    [Fact]
    public void TutorialWithTheReviewToggleOffIsShownAgain()
    {
        StartGame();
        // Pressing the review toggle before finishing stops the tutorial being remembered, so the
        // next start shows image0 again.
        Assert.True(Host.Click("toggleReview"));
        for (int i = 0; i < 3; ++i)
            Host.Click("btnTutorial");
        Assert.Null(Find("Tutorial"));

        Quit();
        StartGame();
        Assert.NotNull(Find("image0"));
    }

    [Fact]
    public void MapExampleLoadsNineSectionsAndCirclesTheCamera()
    {
        // POINT sits at (100, 0, 100) and the camera 40 units south of it at height 30, the (0, 0,
        // -40) offset the angle check measures from.
        GameObject point = new GameObject("POINT");
        point.transform.position = new Vector3(100, 0, 100);
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(100, 30, 60);
        GameObject loader = new GameObject("MapLoader");
        loader.AddComponent<uteMapLoader>();
        loader.AddComponent<MapStreamLoadExample2>();

        Frames(30);

        var sections = Host.objects.FindAll(go => go.name == "MapSection");
        // The nine sections form a 3 by 3 grid centred on POINT, 44 units apart in x and 36 in z.
        Assert.Equal(9, sections.Count);
        foreach (float x in new float[] { 56, 100, 144 })
            foreach (float z in new float[] { 64, 100, 136 })
                Assert.Contains(sections, s => s.transform.position == new Vector3(x, 0, z));

        // Thirty frames of 1/30 s turn the camera 2 degrees about POINT, keeping its distance.
        Vector3 now = camera.transform.position;
        // The camera keeps its 40-unit distance from POINT raised to camera height.
        Assert.Equal(40.0f, Vector3.Distance(now, new Vector3(100, 30, 100)), 3);
        Assert.Equal(2.0f, Vector3.Angle(new Vector3(0, 0, -40), now - new Vector3(100, 30, 100)), 1);
    }
}
