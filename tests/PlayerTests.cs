/*
 * Checks the player-side scripts through simulated input axes, keys, trigger and Unity messages,
 * pointer events and frames of a chosen length. It covers a third-person controller and its
 * animator flags, a first-person mover with mouse look, zoom, and the objects that are shown,
 * placed, switched and toggled when play starts. It also covers the menu actions and three
 * joystick kinds whose Direction is the drag offset over the background radius, capped at 1. The
 * numbers asserted are worked from frame length, speed and radius.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void ThirdPersonMovesJumpsSwimsAndFlagsTheAnimator()
    {
        var g = Obj();
        g.AddComponent<CharacterController>();
        var anim = g.AddComponent<Animator>();
        var move = g.AddComponent<playerMovement>();
        // Turning 90 degrees about y points forward along +x, and one 0.02 s frame at 2 units per
        // second gives the 0.04 asserted.
        g.transform.rotation = Quaternion.Euler(0, 90, 0);
        Host.SetAxis("Vertical", 1);
        Host.Frame();
        Assert.Equal(0.04f, g.transform.position.x, 4);
        Host.Press(KeyCode.W);
        Host.Press(KeyCode.Mouse0);
        Host.Press(KeyCode.Space);
        Host.Frame();
        Assert.True(anim.GetBool("Walk") && anim.GetBool("GO") && anim.GetBool("jumpz"));
        // (5 - 20 × 0.02) × 0.02 = 0.092: the jump gives an upward speed of 5, gravity 20 takes
        // its share of the frame, and the result is applied over that frame.
        Assert.Equal((5 - 20 * 0.02f) * 0.02f, g.transform.position.y, 4);

        var sea = Obj("Sea");
        // Staying in Sea sets jump to 0 and shows simW while W is held, or sim once W is released;
        // leaving sets jump to 13 and raises FFF.
        Host.Touch(g, "OnTriggerStay", sea);
        Assert.Equal(0, move.jump);
        Assert.True(anim.GetBool("simW"));
        Host.Release(KeyCode.W);
        Host.Touch(g, "OnTriggerStay", sea);
        Assert.False(anim.GetBool("simW"));
        Assert.True(anim.GetBool("sim"));
        Host.Touch(g, "OnTriggerExit", sea);
        Assert.Equal(13, move.jump);
        Assert.True(anim.GetBool("FFF"));

        // A hump stay sets hump, and leaving sets humpZ and clears hump.
        Host.Touch(g, "OnTriggerStay", Obj("hump"));
        Assert.True(anim.GetBool("hump"));
        Host.Touch(g, "OnTriggerExit", Obj("hump"));
        Assert.True(anim.GetBool("humpZ") && !anim.GetBool("hump"));
        // These messages set speed to 1 and 4 and gravity to 16.5.
        g.SendMessage("sss");
        Assert.Equal(1, move.speed);
        g.SendMessage("ssa");
        Assert.Equal(4, move.speed);
        g.SendMessage("gr");
        Assert.Equal(16.5f, move.gravity);
    }

    [Fact]
    public void FirstPersonMovesAndLooks()
    {
        var body = Obj();
        var move = body.AddComponent<PlayerMovement>();
        move.controller = body.AddComponent<CharacterController>();
        move.groundCheck = body.transform;
        var look = Add<MouseLook>();
        look.transform.parent = body.transform;
        look.playerBody = body.transform;
        // 1.8 over a 0.5 s frame turns the body 90 degrees to face +x, which fits 100 degrees per
        // unit of axis per second.
        Host.SetAxis("Mouse X", 1.8f);
        Host.Frame(0.5f);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.Equal(1, body.transform.forward.x, 4);

        Host.SetAxis("Mouse X", 0);
        // Facing +x, forward is +x and right is -z; each axis moves 2.5 in 0.5 s, so the diagonal
        // input is not scaled down.
        Host.SetAxis("Vertical", 1);
        Host.SetAxis("Horizontal", 1);
        Host.Frame(0.5f);
        Assert.Equal(2.5f, body.transform.position.x, 4);
        Assert.Equal(-2.5f, body.transform.position.z, 4);

        // 0.9 × 0.5 × 100 = 45 degrees up, and sin 45° ≈ 0.707.
        Host.SetAxis("Mouse Y", 0.9f);
        Host.Frame(0.5f);
        Assert.Equal(0.707f, (look.transform.localRotation * Vector3.forward).y, 3);
        // Three more frames would add 135 degrees, but the pitch stops at straight up; ten frames
        // at -1 likewise stop at straight down.
        Host.Run(3, 0.5f);
        Assert.Equal(1, (look.transform.localRotation * Vector3.forward).y, 4);
        Host.SetAxis("Mouse Y", -1);
        Host.Run(10, 0.5f);
        Assert.Equal(-1, (look.transform.localRotation * Vector3.forward).y, 4);

        Host.SetAxis("Vertical", 0);
        Host.SetAxis("Horizontal", 0);
        // Raised to y 5, the body falls within a frame and rests at 0 two frames later; Space then
        // lifts it above 1 in one frame.
        body.transform.position = new Vector3(0, 5, 0);
        Host.Frame(0.5f);
        Assert.True(body.transform.position.y < 5);
        Host.Run(2, 0.5f);
        Assert.Equal(0, body.transform.position.y);
        Host.Press(KeyCode.Space);
        Host.Frame(0.5f);
        Assert.True(body.transform.position.y > 1);
    }

    [Fact]
    public void RightMouseButtonZooms()
    {
        var zoom = Add<Zoom>();
        zoom.fpsZoom = Add<Camera>();
        // Holding the right mouse button narrows the field of view to 20, and releasing it returns
        // it to 60.
        Host.Press(KeyCode.Mouse1);
        Host.Frame();
        Assert.Equal(20, zoom.fpsZoom.fieldOfView);
        Host.Release(KeyCode.Mouse1);
        Host.Frame();
        Assert.Equal(60, zoom.fpsZoom.fieldOfView);
    }

    [Fact]
    public void EnteringPlayShowsAndPlacesThePlayer()
    {
        var sw = Add<CameraSwitch>();
        sw.PLANE = Obj(x: 5);
        sw.PPlayer = Obj();
        sw.cameraObject = Obj();
        var jump = Add<PlayerJump>();
        jump.PPlayer = Obj();
        jump.PPlayer.transform.parent = sw.PLANE.transform;
        jump.CameraObject = Obj();
        var placer = Add<PlayerPlacer>();
        placer.playerSpawnPoint = Obj(x: 3);
        placer.PPlayer = Obj();
        placer.PPlayer.SetActive(false);
        // The first frame puts the switch's player at PLANE's x 5 and hides both players, while
        // the placer shows its player at the spawn point, x 3.
        Host.Frame();
        Assert.Equal(5, sw.PPlayer.transform.position.x);
        Assert.False(sw.PPlayer.activeSelf || jump.PPlayer.activeSelf);
        Assert.True(placer.PPlayer.activeSelf);
        Assert.Equal(3, placer.PPlayer.transform.position.x);
        placer.PPlayer.transform.position = Vector3.zero;

        // With E and F pressed, both players appear, both cameras hide and the jump player leaves
        // PLANE.
        Host.Press(KeyCode.E);
        Host.Press(KeyCode.F);
        Host.Frame();
        Assert.True(sw.PPlayer.activeSelf && jump.PPlayer.activeSelf);
        Assert.False(sw.cameraObject.activeSelf || jump.CameraObject.activeSelf);
        Assert.Null(jump.PPlayer.transform.parent);
        // Moving the players back to 0 and running a frame shows that neither script places them
        // again after play starts.
        sw.PPlayer.transform.position = Vector3.zero;
        Host.Frame();
        Assert.Equal(0, sw.PPlayer.transform.position.x);
        Assert.Equal(0, placer.PPlayer.transform.position.x);
    }

    [Fact]
    public void WeaponsSwitchAndTabTogglesTheInventory()
    {
        var sw = Add<WeaponSwitcher>();
        sw.inventory = Obj();
        sw.inventory.SetActive(false);
        sw.Weapons = new[] { Obj(), Obj() };
        // The first frame shows the inventory and each Tab press flips it; a further frame with no
        // new press leaves it shown.
        Host.Frame();
        Assert.True(sw.inventory.activeSelf);
        Host.Press(KeyCode.Tab);
        Host.Frame();
        Assert.False(sw.inventory.activeSelf);
        Host.Press(KeyCode.Tab);
        Host.Frame();
        Assert.True(sw.inventory.activeSelf);
        Host.Frame();
        Assert.True(sw.inventory.activeSelf);

        // Selecting index 1 after index 0 leaves only the second weapon active.
        sw.SelectWeapon(0);
        sw.SelectWeapon(1);
        Assert.False(sw.Weapons[0].activeSelf);
        Assert.True(sw.Weapons[1].activeSelf);

        GameObject a = Obj(), b = Obj(), c = Obj();
        // Asserts that only the given object is active, then turns all three back on for the next
        // equip call.
        void Shown(GameObject on)
        {
            Assert.True(on.activeSelf);
            Assert.Single(new[] { a, b, c }, x => x.activeSelf);
            a.SetActive(true);
            b.SetActive(true);
            c.SetActive(true);
        }
        var db = Add<gundb>();
        (db.ActiveGun, db.InactiveGun) = (a, b);
        // c is turned off beforehand because gundb is only given two guns.
        c.SetActive(false);
        db.EquipGun();
        Shown(a);
        var gu = Add<gungu>();
        (gu.FirstGun, gu.SecondGun, gu.ThirdGun) = (a, b, c);
        gu.EquipFirstGun();
        Shown(a);
        var sh = Add<gunsh>();
        (sh.ShotgunModel, sh.ShotgunReserve, sh.ShotgunAlternate) = (b, a, c);
        sh.EquipShotgun();
        Shown(b);
        var sn = Add<gunsn>();
        (sn.SniperModel, sn.SniperAlternate, sn.SniperReserve) = (c, a, b);
        sn.EquipSniperRifle();
        Shown(c);
    }

    [Fact]
    public void SetupHelpersPickAndHoldObjects()
    {
        var pick = Add<harrbr>();
        pick.items = new[] { Obj(), Obj(), Obj() };
        foreach (var item in pick.items) item.SetActive(false);
        var toggler = Add<ObjectToggler>();
        toggler.OnObject = Obj();
        toggler.OffObject = Obj();
        // The first frame leaves exactly one of the three items active and hides OffObject.
        Host.Frame();
        Assert.Single(pick.items, i => i.activeSelf);
        Assert.False(toggler.OffObject.activeSelf);
        // After both objects are flipped by hand, the next frame puts them back.
        toggler.OnObject.SetActive(false);
        toggler.OffObject.SetActive(true);
        Host.Frame();
        Assert.True(toggler.OnObject.activeSelf);
        Assert.False(toggler.OffObject.activeSelf);
    }

    [Fact]
    public void MenusSetQualityVolumeAndQuit()
    {
        Add<QualityMenu>().ChangeQuality(2);
        Assert.Equal(2, QualitySettings.GetQualityLevel());

        var audio = Add<AUDIOAD>();
        audio.audioSource = Add<AudioSource>();
        // The volume stays at 1 until a frame applies the stored 0.3.
        audio.updateVolume(0.3f);
        Assert.Equal(1, audio.audioSource.volume);
        Host.Frame();
        Assert.Equal(0.3f, audio.audioSource.volume);

        // QuitGame is detected through the Application.quitting event.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Add<QuitButton>().QuitGame();
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    /// <summary>
    /// Builds a joystick on a RectTransform object with a 100 by 100 background, so the radius is
    /// 50, and a separate handle.
    /// </summary>
    static T Stick<T>() where T : Joystick, new()
    {
        var stick = Add<T>(Add<RectTransform>().gameObject);
        stick.background = Add<RectTransform>();
        stick.background.sizeDelta = new Vector2(100, 100);
        stick.handle = Add<RectTransform>();
        return stick;
    }

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void JoysticksGiveTheDragDirectionAtMostOne()
    {
        var stick = Stick<FixedJoystick>();
        var floating = Stick<FloatingJoystick>();
        Host.Frame();
        // A press 25 right of centre gives 25 / 50 = 0.5 and puts the handle at 25.
        stick.OnPointerDown(At(25, 0));
        Assert.Equal(0.5f, stick.Direction.x, 4);
        Assert.Equal(25, stick.handle.anchoredPosition.x, 4);
        // 300 below is six radii away, so Direction is capped at -1 and the handle stops at -50.
        stick.OnDrag(At(0, -300));
        Assert.Equal(-1, stick.Direction.y, 4);
        Assert.Equal(-50, stick.handle.anchoredPosition.y, 4);
        stick.OnPointerUp(At(0, -300));
        Assert.Equal(0, stick.Direction.magnitude);
        Assert.Equal(0, stick.handle.anchoredPosition.magnitude);

        Assert.False(floating.background.gameObject.activeSelf);
        // The background is hidden until a press moves it to the pointer; a press at the centre
        // gives no direction.
        floating.OnPointerDown(At(300, 200));
        Assert.True(floating.background.gameObject.activeSelf);
        Assert.Equal(300, floating.background.anchoredPosition.x);
        Assert.Equal(0, floating.Direction.magnitude);
        // 25 above the new centre gives 0.5.
        floating.OnDrag(At(300, 225));
        Assert.Equal(0.5f, floating.Direction.y, 4);
        floating.OnPointerUp(At(300, 225));
        Assert.False(floating.background.gameObject.activeSelf);
    }

    [Fact]
    public void DynamicJoystickDragsItsBackgroundPastTheThreshold()
    {
        var stick = Stick<DynamicJoystick>();
        // A threshold of -1 reads back as 1 after the first frame.
        Host.Set(stick, "moveThreshold", -1f);
        Host.Frame();
        Assert.Equal(1, stick.MoveThreshold);
        Assert.False(stick.background.gameObject.activeSelf);

        stick.OnPointerDown(At(100, 100));
        Assert.True(stick.background.gameObject.activeSelf);
        // 40 out is 0.8 of the radius, within the threshold, so the background stays at 100.
        stick.OnDrag(At(140, 100));
        Assert.Equal(100, stick.background.anchoredPosition.x, 4);
        // 75 out is 1.5 radii, so the background follows by (1.5 - 1) × 50 = 25 to x 125 and
        // Direction is 1.
        stick.OnDrag(At(175, 100));
        Assert.Equal(125, stick.background.anchoredPosition.x, 4);
        Assert.Equal(1, stick.Direction.x, 4);
    }
}
