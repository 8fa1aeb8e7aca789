using System.Linq;
using CalsaLio.LetterCollection.Implementation.Game;
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Player;
using H.Games.JetpackJump.Scripts.GameConfig;
using H.Games.JetpackJump.Scripts.Pool;
using TMPro;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The runner: its configs, its prefabs and the Gameplay scene. The first section spawns 8 units ahead of
    /// the player on the first press; its pickups sit at running height and its obstacle stands on the ground
    /// 6 units further, so a run that is not held high enough dies there about 3 s after the press.
    /// </summary>
    public static class GameplayScene
    {
        // The materials the colour switchers recolour: the ground and walls show the theme, pickups and rocks the glow.
        static readonly Material theme = new Material(Shader.Find("Theme")), glow = new Material(Shader.Find("Glow"));

        public static void Register()
        {
            Build.Config<JetpackJumpCustomConfig>(
                ("playerSpeed", Range(0, 5, 100, 8)),
                ("playerPower", Range(0, 1200)),
                ("gravityScale", Range(0, 1.2f)),
                ("distanceBetweenLevels", Range(0, 12)),
                ("xDistanceSpawn", 8f),
                ("randDelay", new Vector2(0.5f, 1)),
                ("randSpeed", new Vector2(1, 2)),
                ("minMaxPositionX", new Vector2(-6, 6)));
            Build.Config<ParticleEffectsConfig>(("pointsParticle", Effect("PointsParticle")));

            var player = Player();
            var camera = Following("Main Camera", new Vector3(4, 2, -10));
            camera.tag = "MainCamera";
            Engine.Prefab(Build.Add<Camera>(camera).gameObject);
            var level = Level();
            var levelManager = Following("LevelManager");
            Build.Add<LevelManager>(levelManager, ("pool", Pool(levelManager, Section("PickupsSection", true), Section("ChargingSection", false))));
            Engine.Prefab(levelManager);
            var comboLabel = ComboLabel();

            Engine.RegisterScene("Gameplay", () =>
            {
                // Awakened first: GameController's Awake resets the input.
                Build.Add<GameInputController>(Build.Object("GameInput"));
                var levelParent = Build.Object("LevelParent").transform;
                var game = Build.Object("GameController");
                var score = Build.Add<ScoreController>(game);
                Build.Add<GameController>(game, ("mainCameraPrefab", camera), ("levelPrefab", level), ("levelManager", levelManager),
                    ("levelParent", levelParent), ("playerPrefab", player));
                var sound = Build.Object("SoundController");
                var engine = Build.Add<AudioSource>(Build.Object("Engine", sound.transform));
                engine.clip = Clip("Engine");
                Build.Add<SoundController>(sound, ("music", Clip("Music")), ("explosion", Clip("Explosion")), ("coins", Clip("Coins")),
                    ("engineAudioSource", engine));
                Build.Add<PointComboCounter>(Build.Object("PointComboCounter"), ("comboTimeLength", 0.5f), ("comoLabel", comboLabel));
                Build.Add<ObjectPool>(Build.Object("ObjectPool"));
                Build.Add<DevCustomActions>(Build.Object("DevCustomActions"));
                var tutorial = Build.Object("StartTutorial");
                Build.Add<Animator>(tutorial);
                Build.Add<StartTutorialController>(tutorial);
                Windows.Label("HoldToFly", tutorial, "Hold to fly");
                // Two themes a switcher, the next one every 2 points.
                var switchers = Build.Object("ColorSwitchers");
                Build.Add<MaterialColorSwitcher>(switchers, ("ScoreController", score), ("themeScoreInterval", 2), ("numOfColors", 2),
                    ("colorThemes", Themes(Color.white, Color.green, new Color(0, 1, 1), new Color(0, 0, 1))), ("materials", new[] { theme }));
                Build.Add<EmitMaterialColorSwitcher>(switchers, ("ScoreController", score), ("themeScoreInterval", 2), ("numOfColors", 1),
                    ("colorThemes", Themes(new Color(1, 1, 0), new Color(1, 0, 1))), ("materials", new[] { glow }));
            });
        }

        static GameObject Player()
        {
            var player = Build.Object("Player");
            Build.Add<BoxCollider2D>(player);
            Build.Add<Animator>(player);
            Build.Add<JetTrailBehaviour>(player, ("trail", Build.Add<TrailRenderer>(Build.Object("JetTrail", player.transform))));
            Build.Add<PlayerController>(player, ("explosion", Effect("Explosion").gameObject));
            // The body: what obstacles, pickups and the ground meet.
            var body = Build.Object("Body", player.transform);
            body.tag = "Player";
            Build.Add<BoxCollider2D>(body);
            Build.Add<PlayerGroundingController>(body);
            return Engine.Prefab(player);
        }

        // The ground and background move along with the player; the floating rocks drift past and turn when they wrap.
        static GameObject Level()
        {
            var level = Following("Level");
            Box("Ground", level, new Vector2(0, -1), new Vector2(60, 1));
            var background = Build.Object("Background", level.transform);
            background.transform.localPosition = new Vector3(0, 2, 10);
            Build.Add<MeshRenderer>(background).sharedMaterial = new Material(Shader.Find("Background"));
            Build.Add<MaterialDynamicOffset>(background);
            for (var i = 0; i < 2; i++)
            {
                var rock = Build.Object("Rock", level.transform);
                rock.transform.localPosition = new Vector3(3 * i, 4, 5);
                Build.Add<MeshRenderer>(rock).sharedMaterial = glow;
                Build.Add<RotateOnEnable>(rock, ("angleTo", new Vector3(0, 0, 360)));
                Build.Add<MoveOnSin>(rock);
            }
            return Engine.Prefab(level);
        }

        // Pickups: two points, a points line and the letters J, E (T comes from the free-letter ad) at running height, then a turning wall on the ground.
        // Charging: a charging-obstacle pair, a wall that slides up after a delay and a point above it.
        static GameObject Section(string name, bool pickups)
        {
            var section = Build.Object(name);
            if (pickups)
            {
                Pickup<Points>(section, new Vector2(0, 0));
                Pickup<Points>(section, new Vector2(1.5f, 0));
                Pickup<PointsLine>(section, new Vector2(3, 0.5f));
                for (var i = 0; i < 2; i++)
                {
                    var letter = Build.Object("Letter" + "JE"[i], section.transform);
                    letter.transform.localPosition = new Vector2(3.75f + 0.5f * i, 0.5f);
                    var box = Build.Add<BoxCollider2D>(letter);
                    box.size = new Vector2(0.5f, 0.5f);
                    box.isTrigger = true;
                    Build.Add<LetterGame2DAsset>(letter, ("text", Build.Add<TextMeshPro>(Build.Object("Char", letter.transform))),
                        ("background", Build.Add<SpriteRenderer>(letter))).Letter = "JE"[i];
                }
                Build.Add<Rotator>(Obstacle("Wall", section, new Vector2(6, 0.5f), new Vector2(1, 3)), ("angle", new Vector3(0, 0, 2)));
            }
            else
            {
                var charging = Build.Object("ChargingObstacles", section.transform);
                Build.Add<ChargingObstacleController>(charging, ("offsetPosition", new Vector3(2, 0, 0)));
                var obstacles = new GameObject[2];
                for (var i = 0; i < 2; i++)
                {
                    var obstacle = Build.Object("ChargingObstacle");
                    obstacle.transform.position = new Vector3(0, 4 * i, 0);
                    Build.Add<BoxCollider2D>(obstacle);
                    Build.Add<MeshRenderer>(obstacle).sharedMaterial = glow;
                    Build.Add<ChargingObstacle>(obstacle);
                    obstacles[i] = Engine.Prefab(obstacle);
                }
                Pool(charging, obstacles);
                Build.Add<MoveTo>(Obstacle("SlidingWall", section, new Vector2(6, -2), new Vector2(1, 2)), ("to", new Vector3(6, 3, 0)));
                Pickup<Points>(section, new Vector2(6, 5));
            }
            return Engine.Prefab(section);
        }

        static GameObject Box(string name, GameObject parent, Vector2 position, Vector2 size)
        {
            var box = Build.Object(name, parent.transform);
            box.transform.localPosition = position;
            Build.Add<BoxCollider2D>(box).size = size;
            Build.Add<MeshRenderer>(box).sharedMaterial = theme;
            return box;
        }

        static GameObject Obstacle(string name, GameObject parent, Vector2 position, Vector2 size)
        {
            var box = Box(name, parent, position, size);
            Build.Add<Obstacle>(box);
            return box;
        }

        static void Pickup<T>(GameObject section, Vector2 position) where T : Points
        {
            var pickup = Build.Object(typeof(T).Name, section.transform);
            pickup.transform.localPosition = position;
            Build.Add<BoxCollider2D>(pickup).size = new Vector2(0.5f, 0.5f);
            Build.Add<MeshRenderer>(pickup).sharedMaterial = glow;
            Build.Add<T>(pickup);
        }

        static Pool Pool(GameObject owner, params GameObject[] entries) =>
            Build.Add<Pool>(owner, ("gameObjects", entries.Select(e => new PoolData { gameObject = e }).ToList()));

        // GameController points its follower at itself; it follows the player's x.
        static GameObject Following(string name, Vector3 offset = default) =>
            Build.Add<Follower>(Build.Object(name), ("followMatrix", new Vector2(1, 0)), ("offset", offset)).gameObject;

        // A particle that removes itself after a second.
        static ParticleSystem Effect(string name)
        {
            var effect = Build.Object(name);
            Build.Add<RemoveAfter>(effect, ("destroyAfter", 1f));
            var particle = Build.Add<ParticleSystem>(effect);
            Engine.Prefab(effect);
            return particle;
        }

        // The floating "+N" over the run; it pays its points into the score when it hides. Its type is internal to the game.
        static Component ComboLabel()
        {
            var label = Build.Object("ComboLabel");
            label.transform.localScale = Vector3.zero;
            var text = Windows.Label("ComboText", label);
            var combo = label.AddComponent(typeof(ScoreController).Assembly.GetType("H.Games.JetpackJump.Game.ComboLabel"));
            Build.Set(combo, ("scoreText", text), ("duration", 0.3f));
            Engine.Prefab(label);
            return combo;
        }

        static ExtendedFloatRange Range(params float[] keysAndValues) =>
            Build.Set(new ExtendedFloatRange(), ("resultFloat", Enumerable.Range(0, keysAndValues.Length / 2)
                .Select(i => new TwoFloatDigits { key = keysAndValues[2 * i], value = keysAndValues[2 * i + 1] }).ToArray()));

        // Themes of colours: the first half of the given colours is the first theme, the rest the second.
        static ColorThemeData[] Themes(params Color[] colors) =>
            colors.Chunk(colors.Length / 2).Select(c => Build.Set(new ColorThemeData(), ("colors", c))).ToArray();

        static AudioClip Clip(string name) => new AudioClip { name = name };
    }
}
