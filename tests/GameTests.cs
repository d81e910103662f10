/*
 * Checks the game's scripts against the stub engine the way a host drives them: adding components,
 * sending Start, Update and OnTriggerEnter through SendMessage, then reading transforms, animator
 * flags, scene membership and public fields. Frame sets the input to one held and one released key
 * before a single Update, Touch makes a fresh collider object to enter a trigger, and Player
 * builds a Colission with three child cameras, a poof and a plank. The stub's scene list is static
 * and no test clears it, so objects carry test-specific names to keep Find from picking up another
 * test's objects.
 */
using UnityEngine;
using Xunit;

// The stand-in's input, time and scene are static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scripts as the host does: AddComponent, then SendMessage per frame.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Unlike the host's Play, released comes only from the argument, and Time is left alone, so
    /// each test sets deltaTime itself.
    /// </summary>
    static void Frame(GameObject target, KeyCode? held, KeyCode? released = null)
    {
        Input.held.Clear();
        Input.released.Clear();
        if (held != null)
        {
            Input.held.Add(held.Value);
        }
        if (released != null)
        {
            Input.released.Add(released.Value);
        }
        target.SendMessage("Update");
    }

    static void Touch(GameObject target, string otherName)
    {
        // Every call adds another object named otherName to the scene; the touched script receives
        // its Collider.
        target.SendMessage("OnTriggerEnter", new GameObject(otherName).AddComponent<Collider>());
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        // Parented, so the stub's Destroy of the player also takes this child out of the scene.
        child.transform.parent = parent.transform;
        return child;
    }

    static Colission Player(string prefix)
    {
        var player = new GameObject(prefix + " player");
        var colission = player.AddComponent<Colission>();
        colission.camera = Child(player, prefix + " camera");
        colission.camera2 = Child(player, prefix + " camera2");
        colission.camera3 = Child(player, prefix + " camera3");
        colission.poof = new GameObject(prefix + " poof");
        colission.plank = new GameObject(prefix + " plank");
        return colission;
    }

    static bool[] Active(Colission colission)
    {
        return new[] { colission.camera.activeSelf, colission.camera2.activeSelf, colission.camera3.activeSelf };
    }

    [Fact]
    public void ControllerWalksRunsAndReturnsToIdle()
    {
        var player = new GameObject("Controller player");
        var animator = player.AddComponent<Animator>();
        var controller = player.AddComponent<Controller>();
        controller.player = player;
        player.SendMessage("Start");
        // With half a second per frame, the expected steps are: W moves z to 0.5, S moves it back
        // to 0 and flips z scale to -0.7, and D, D, A leave x at 0.5, one half step net.
        Time.deltaTime = 0.5f;

        Frame(player, KeyCode.W);
        Assert.Equal(0.5f, player.transform.position.z, 3);
        Assert.True(animator.GetBool("walk"));
        Frame(player, KeyCode.S);
        Assert.Equal(0f, player.transform.position.z, 3);
        Assert.Equal(-0.7f, player.transform.localScale.z);
        Frame(player, KeyCode.D);
        Frame(player, KeyCode.D);
        Frame(player, KeyCode.A);
        Assert.Equal(0.5f, player.transform.position.x, 3);

        // Shift alone moves z from 0 to 2 in the same half second, four walk steps, and turns z
        // scale back to 0.7.
        Frame(player, KeyCode.LeftShift);
        Assert.Equal(2f, player.transform.position.z, 3);
        Assert.Equal(0.7f, player.transform.localScale.z);
        Assert.True(animator.GetBool("run"));
        Assert.False(animator.GetBool("walk"));

        // Releasing Shift sets the controller's idle field at once; the animator's idle flag is
        // expected only on the next frame.
        Frame(player, null, KeyCode.LeftShift);
        Assert.True(controller.idle);
        Frame(player, null);
        Assert.True(animator.GetBool("idle"));
        Assert.False(animator.GetBool("run"));
    }

    /// <summary>
    /// Each row gives the trap name, the index of the camera expected to stay in the scene, the
    /// expected gg and the poof's x offset; e.g. Box012 puts the poof at (1.5, 1.5, 2), half a unit
    /// right of the player and 1.5 above.
    /// </summary>
    [Theory]
    [InlineData("Box012", 0, true, 0.5f)]
    [InlineData("Traps", 1, true, 0f)]
    [InlineData("kapkan", 0, false, 0f)]
    [InlineData("Arrow3", 2, false, 0f)]
    public void ColissionDeathKeepsOneCameraAndSpawnsPoof(string trap, int survivor, bool gg, float poofX)
    {
        var colission = Player(trap);
        colission.transform.position = new Vector3(1f, 0f, 2f);
        var cameras = new[] { colission.camera, colission.camera2, colission.camera3 };

        Touch(colission.gameObject, trap);

        Assert.Null(GameObject.Find(trap + " player"));
        for (int i = 0; i < cameras.Length; i++)
        {
            Assert.Equal(i == survivor, GameObject.Find(cameras[i].name) != null);
        }
        Assert.Equal(gg, colission.gg);
        Assert.Equal(new Vector3(1f + poofX, 1.5f, 2f).ToString(),
            GameObject.Find(trap + " poof(Clone)").transform.position.ToString());
        // Only the Arrow3 trap object is expected to leave the scene.
        Assert.Equal(trap == "Arrow3", GameObject.Find(trap) == null);
    }

    [Fact]
    public void ColissionSwitchesCameras()
    {
        var colission = Player("Cameras");
        colission.camera2.SetActive(false);
        colission.camera3.SetActive(false);

        Touch(colission.gameObject, "Camera_Top");
        Assert.Equal(new[] { false, true, false }, Active(colission));
        Touch(colission.gameObject, "Camera_B");
        Assert.Equal(new[] { true, false, false }, Active(colission));
        // Camera_B is expected to remove the plank as well.
        Assert.Null(GameObject.Find("Cameras plank"));
        Touch(colission.gameObject, "Camera_Top");
        Touch(colission.gameObject, "Rope");
        Assert.Equal(new[] { false, false, true }, Active(colission));
    }

    [Fact]
    public void KapkanSpringsBothHalvesWhenBobEnters()
    {
        var trap = new GameObject("trap");
        var kapkan = trap.AddComponent<Kapkan_b>();
        kapkan.someObject = new GameObject("trap left");
        kapkan.someObject2 = new GameObject("trap right");
        var left = kapkan.someObject.AddComponent<Kapkan_L>();
        var right = kapkan.someObject2.AddComponent<Kapkan_R>();
        var leftClip = kapkan.someObject.AddComponent<Animation>();
        var rightClip = kapkan.someObject2.AddComponent<Animation>();

        // A touch from Bill changes nothing; after Bob, the clips start only once each half runs
        // Update, and go is expected to be false again afterwards.
        Touch(trap, "Bill");
        Assert.False(left.go || right.go);
        Touch(trap, "Bob");
        Assert.False(leftClip.IsPlaying("kapkan_l"));
        kapkan.someObject.SendMessage("Update");
        kapkan.someObject2.SendMessage("Update");
        Assert.True(leftClip.IsPlaying("kapkan_l"));
        Assert.True(rightClip.IsPlaying("kapkan_r"));
        Assert.False(left.go || right.go);
    }

    [Fact]
    public void MayatnikFollowsTheSine()
    {
        var pendulum = new GameObject("pendulum");
        pendulum.AddComponent<Mayatnik>().offset = 0.3f;
        pendulum.SendMessage("Start");
        // Only Time.time is set, so the expected angle depends on the last time, 20/60 s, and not
        // on deltaTime.
        for (int frame = 1; frame <= 20; frame++)
        {
            Time.time = frame / 60f;
            pendulum.SendMessage("Update");
        }

        // A turn about Vector3.back by a carries (1, 0, 0) to (cos a, -sin a, 0).
        var right = pendulum.transform.right;
        double angle = System.Math.Atan2(-right.y, right.x) * 180 / System.Math.PI;
        // Expected angle: sin(0.3 + 20/60 * 5) * 30 = sin(1.967) * 30, about 27.7 degrees, checked
        // to two decimals.
        Assert.Equal(System.Math.Sin(0.3 + 20 / 60.0 * 5) * 30, angle, 2);
    }

    [Fact]
    public void LanguageBaseStartsInEnglishAndTranslatesOnlyToRussian()
    {
        var language = new GameObject("language").AddComponent<LanguageBase>();
        language.gameObject.SendMessage("Start");
        Assert.Equal("Play", language.NewGame);
        Assert.Equal("Joe", language.ch2);

        language.Translate("rus");
        Assert.Equal("Играть", language.NewGame);
        Assert.Equal("Чувстви-\nтельность", language.sensitivity);
        Assert.NotEqual(language.LanguageRus, language.LanguageEng);
        // ENG and null leave the Russian texts in place; only rus is expected to translate.
        language.Translate("ENG");
        language.Translate(null);
        Assert.Equal("Играть", language.NewGame);
    }
}
