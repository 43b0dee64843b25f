/*
 * Creates each scene's objects as it loads, through Build, which Program hooks to
 * SceneManager.sceneLoaded before loading the first scene. Build always adds a tagged main camera,
 * then picks the contents by scene name: mainMenu, any name starting with world as a level, or
 * touchToCountinue, while any other name gets the camera alone. Each of those three branches ends
 * with Loading, so each also holds a loading screen. Make creates every object and places a child
 * relative to its parent's position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when the engine reports the scene loaded, as Unity would read them from the scene
/// files: only what the scripts look up or are given, with placeholder sprites and the inspector values they need.
/// </summary>
public static class Scenes
{
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        // Every scene's camera sits at z = -10, which stays fixed in levels since
        // CameraController2 copies only the player's x and y.
        GameObject camera = Make("Main Camera", 0, 0, -10);
        // Camera.main finds the camera by this tag alone, so without it Camera.main is null.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        if (scene.name == "mainMenu")
        {
            MainMenu();
        }
        else if (scene.name.StartsWith("world"))
        {
            // Only levels follow the player; in its Start, CameraController2 finds the
            // PlayerController that Level adds.
            camera.AddComponent<CameraController2>();
            Level();
        }
        else if (scene.name == "touchToCountinue")
        {
            Make("TouchToContinue").AddComponent<OpenLevelInTouchToc>().levelToOpen2 = "mainMenu";
            Loading();
        }
    }

    static void MainMenu()
    {
        GameObject music = Make("MainMusic");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicPlayer>();
        Make("SoundsController").AddComponent<SoundsCountroller>();
        Make("Menu").AddComponent<MainMenu>().levelSelect = "levelSelect";
        NewGameButton newGame = Make("NewGame").AddComponent<NewGameButton>();
        // A name starting with world, so Build gives this scene the level objects when it loads.
        newGame.startLevel = "world1Level1";
        newGame.playerLives = 3;
        newGame.playerHealth = 3;
        newGame.level1Tag = "world1Level1";
        newGame.world1Tag = "world1";
        MuteButton("MutAllSounds").AddComponent<MuteSounds>();
        MuteButton("MuteMusicLevel").AddComponent<MuteSpecificAudio>();
        Make("GuiManager").AddComponent<MyGuiManager>().guiSkin = new GUISkin { name = "MenuSkin" };
        Loading();
    }

    static void Level()
    {
        Make("LevelMusic").AddComponent<AudioSource>();
        GameObject ground = Make("Ground", 0, -1);
        // With the ground on layer 8, whatIsGround below becomes 1 << 8 = 256, a mask that matches
        // only this object's layer.
        ground.layer = 8;
        ground.AddComponent<EdgeCollider2D>();

        // Prefabs are assets, not scene objects: an inactive holder keeps them from running and being found.
        GameObject prefabs = Make("Prefabs");
        // Set inactive before any child exists, so DeathParticle's JumpOnDeath is attached without
        // Awake, and Engine.Frame never starts or updates it.
        prefabs.SetActive(false);
        GameObject fireBall = Make("FireBall", parent: prefabs);
        fireBall.AddComponent<CircleCollider2D>();
        GameObject deathParticle = Make("DeathParticle", parent: prefabs);
        deathParticle.AddComponent<JumpOnDeath>();

        GameObject player = Make("Player");
        // FindshootBall only hands its power to a trigger from an object with this tag.
        player.tag = "Player";
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody2D>();
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.edgeCol = player.AddComponent<EdgeCollider2D>();
        controller.jumpSoundEffect = player.AddComponent<AudioSource>();
        // Made relative to the player at the origin, GroundCheck sits at (0, -1, 0), level with
        // Ground.
        controller.groundCheck = Make("GroundCheck", 0, -1, parent: player).transform;
        controller.groundCheckRadius = 0.2f;
        controller.whatIsGround = 1 << ground.layer;
        controller.firePoint = Make("FirePoint", 0.5f, 0, parent: player).transform;
        controller.fireBall = fireBall;
        controller.headCollider = Make("HeadCollider", 0, 0.5f, parent: player);
        Make("Head Stomper", 0, -0.5f, parent: player);

        Make("TouchController").AddComponent<TouchController>();
        GameObject pause = Make("Pause");
        pause.AddComponent<Animator>();
        pause.AddComponent<PauseMenu>().mainMenu = "mainMenu";
        Make("Pause Canvas");
        MuteButton("MuteMusicLevel").AddComponent<MuteSpecificAudio>();
        Make("PauseSound").AddComponent<AudioSource>();
        Make("ResumSound").AddComponent<AudioSource>();
        Make("LevelManager").AddComponent<LevelManager>().deathParticle = deathParticle;
        Make("HealthManager").AddComponent<HealthManager>();
        Make("LifeManager").AddComponent<LifeManager>();
        // 300 seconds: with Program's 0.02 s frames and a time scale of 1, TimeManager reaches 0
        // after 15000 frames.
        Make("TimeManager").AddComponent<TimeManager>().countingTime = 300;
        GameObject score = Make("Score");
        score.AddComponent<Text>();
        score.AddComponent<ScoreManager>();

        Make("theFlag").AddComponent<AudioSource>();
        GameObject end = Make("EndFlag", 20, 0);
        end.AddComponent<EdgeCollider2D>().isTrigger = true;
        LevelLoader loader = end.AddComponent<LevelLoader>();
        // Sprites here are empty placeholders told apart only by name, which the show command
        // prints.
        loader.idleSprite = new Sprite { name = "PlayerIdle" };
        loader.idleSprite2 = new Sprite { name = "PlayerIdleCanFire" };
        Make("flag", 0, 2, parent: end).AddComponent<Animator>();
        Make("stop collider", 21, 0).AddComponent<EdgeCollider2D>();

        GameObject box = Make("QuestionBox", 2, 2);
        box.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "QuestionBox" };
        box.AddComponent<Animator>();
        QuestionBox question = box.AddComponent<QuestionBox>();
        question.SoundEffect = box.AddComponent<AudioSource>();
        question.soundEffect2 = Make("QuestionBoxSound", parent: box).AddComponent<AudioSource>();
        question.OnBoxedHited = new Sprite { name = "QuestionBoxHit" };
        question.MoveTo = Make("MoveTo", 0, 1, parent: box).transform;
        // An active child of the box, not a prefab; its canTake starts false, so a trigger from
        // the player does nothing until it is set.
        question.shotBall = Make("Ball", parent: box);
        question.shotBall.AddComponent<CircleCollider2D>();
        question.shotBall.AddComponent<FindshootBall>();

        GameObject platform = Make("Platform", 5, 0);
        platform.tag = "MovingPlatform";
        platform.AddComponent<EdgeCollider2D>();
        MovingPlatform moving = platform.AddComponent<MovingPlatform>();
        moving.platform = platform;
        moving.moveSpeed = 2;
        // The first point is the platform's own position, (5, 0), and the second is three units to
        // the right, at (8, 0).
        moving.points = new[] { Make("PlatformStart", 5, 0).transform, Make("PlatformEnd", 8, 0).transform };
        Make("Path").AddComponent<PathDefinition>().Points = new[] { Make("PathA", 10, 0).transform, Make("PathB", 12, 0).transform, Make("PathC", 14, 0).transform };

        Make("bgLayer0", 0, 0, 1).tag = "ParallaxLayer";
        Make("bgLayer1", 0, 0, 2).tag = "ParallaxLayer";
        // An array of two null slots, as many as the ParallaxLayer objects above.
        Make("Parallax").AddComponent<Parallaxing>().backgrounds = new Transform[2];
        Loading();
    }

    /// <summary>
    /// Gives a button a sprite renderer and two looks named after it, such as MutAllSoundsUp and
    /// MutAllSoundsDown; the caller adds the mute script.
    /// </summary>
    static GameObject MuteButton(string name)
    {
        GameObject button = Make(name);
        button.AddComponent<SpriteRenderer>();
        ButtonOnClick looks = button.AddComponent<ButtonOnClick>();
        looks.buttonUp = new Sprite { name = name + "Up" };
        looks.buttonDown = new Sprite { name = name + "Down" };
        return button;
    }

    /// <summary>
    /// The four parts are children of the screen and, with no offset, share its position at the
    /// origin.
    /// </summary>
    static void Loading()
    {
        LoadingScreen loading = Make("LoadingScreen").AddComponent<LoadingScreen>();
        loading.background = Make("LoadingBackground", parent: loading.gameObject);
        loading.text = Make("LoadingText", parent: loading.gameObject).AddComponent<Text>();
        loading.progressBar = Make("ProgressBar", parent: loading.gameObject);
        loading.progressBarBg = Make("ProgressBarBg", parent: loading.gameObject);
    }

    /// <summary>
    /// A new object at x, y, z from its parent, or from the origin.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent ? parent.transform : null;
        // The world position is the parent's plus the offset: the flag at (0, 2) under EndFlag at
        // (20, 0) lands at (20, 2, 0).
        go.transform.position = (parent ? parent.transform.position : Vector3.zero) + new Vector3(x, y, z);
        return go;
    }
}
