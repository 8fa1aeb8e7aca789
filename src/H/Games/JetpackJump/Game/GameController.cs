/*
 * Sets up the level and player, and runs the run's state machine: not started, started, paused,
 * and end. Awake creates the player, camera, level and level manager. The camera, level and level
 * manager follow this object, and this object follows the player through a Follower with an
 * offset. Update starts the run on a press and ends it by polling whether the player is still
 * living. Once the run is over, it asks the platform for a restart. The platform's continue and
 * pause events re-create the player at the point of death and switch the paused state. The game
 * state, the start position and IsInGameplay are static, so other classes can read them.
 */
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Player;
using H.Games.JetpackJump.Scripts.Pool;
using H.Games.JetpackJump.Scripts.Utils;
using CalsaLio.API;
using UnityEngine;
using UnityEngine.Events;

namespace H.Games.JetpackJump.Game
{
    public class GameController : Singleton<GameController>
    {
        [Header("Dependencies")]
        private ScoreController scoreController;
        private static Follower playerFollower;

        [Header("Game data")]
        [SerializeField]
        private GameObject mainCameraPrefab;

        [SerializeField]
        private GameObject levelPrefab;

        [SerializeField]
        private GameObject levelManager;

        [SerializeField]
        private Transform levelParent;

        [SerializeField]
        private Vector2 playerFollowerOffset = new Vector2(1, 0);


        [Header("Player data")]
        [SerializeField]
        private GameObject playerPrefab;

        private GameObject playerInstance;
        private Vector3 playerDiePosition;
        private static Vector3 startPosition;


        public UnityAction GameplayStart = () => { };
        private static GameState gameState;
        public bool IsContinue;
        private static UnityAction ew;

        public static bool IsInGameplay { get;  private set; }

        public static float StartPositionX => startPosition.x;


        private void Awake()
        {
            // Clears any press left over from an earlier scene, so the run does not start straight
            // away.
            GameInputController.GetInstance().ResetInput();
            playerFollower = gameObject.AddComponent<Follower>();
            playerFollower.SetFollowMatrix(playerFollowerOffset);
            playerInstance = Instantiate(playerPrefab, levelParent);

            // The prefab fields are replaced by their instances, and later calls use them as live
            // objects.
            mainCameraPrefab = Instantiate(mainCameraPrefab, levelParent);
            levelPrefab = Instantiate(levelPrefab, levelParent);
            levelManager = Instantiate(levelManager, levelParent);
            scoreController = gameObject.GetComponent<ScoreController>();

            mainCameraPrefab.GetComponent<Follower>().SetTarget(transform);
            levelPrefab.GetComponent<Follower>().SetTarget(transform);
            levelManager.GetComponent<Follower>().SetTarget(transform);
            playerFollower.SetTarget(playerInstance.transform);
            Time.timeScale = 1;
        }

        private void OnEnable()
        {
            HApi.Gameplay.OnGameContinue += ContinueGame;
            HApi.Gameplay.OnGamePause += Pause;
            // Marks the run as not started, so the first press in Update calls StartGame.
            IsInGameplay = false;
            gameState = GameState.NotStarted;
        }

        private void OnDestroy()
        {
            HApi.Gameplay.OnGameContinue -= ContinueGame;
            HApi.Gameplay.OnGamePause -= Pause;
        }


        private void Update()
        {
            // Once the run has ended, a press cannot start it again until a continue sets the
            // state back; it asks for a restart, which the platform refuses while a continue is
            // offered.
            if (!IsInGameplay && gameState != GameState.End)
            {
                if (GameInputController.IsPressed())
                {
                    StartGame();
                }
            }
            else if (gameState == GameState.End && GameInputController.IsPressed())
            {
                GameInputController.GetInstance().ResetInput();
                HApi.Gameplay.RestartGame();
            }

            if (!IsInGameplay)
            {
                return;
            }

            // Death is detected by polling the static life count, not through an event.
            if (!PlayerLiveController.IsPlayerLiving())
            {
                PlayerDied();
            }
        }

        private void StartGame()
        {
            IsInGameplay = true;
            playerInstance.GetComponent<PlayerLiveController>().SetPlayerLiving();
           
            gameState = GameState.Started;
            // After a continue, the recorded start is shifted by however far the new player sits
            // from the death point. Distance measured from StartPositionX then keeps counting from
            // the first run instead of resetting.
            if (IsContinue)
            {
                startPosition += playerInstance.transform.position - playerDiePosition;
            }
            else
            {
                startPosition = playerInstance.transform.position;
                // The platform is only told that the game has started on a fresh run, not on a
                // continue.
                HApi.Gameplay.StartGame();
            }

            // This is invoked on both fresh and continued starts, and LevelManager spawns its
            // first level only on a fresh one.
            GameplayStart.Invoke();
        }

        private void Pause(bool pauseState)
        {
            if (pauseState)
            {
                gameState = GameState.Paused;
            } else {
                gameState = GameState.Started;
            }
        }
        
        public void PlayerDied()
        {
            IsInGameplay = false;
            // The death point is kept so that ContinueGame can place the new player there.
            playerDiePosition = playerInstance.transform.position;
           // Any running combo is paid into the score before the loss is reported.
           PointComboCounter.Instance.OnDeath();
            Destroy(playerInstance);
            gameState = GameState.End;
            SoundController.GetInstance().PlayExplosion();
            SoundController.GetInstance().StopEngine();
            // Resets input so that a restart in the End state needs a new press.
            GameInputController.GetInstance().ResetInput();
            HApi.Gameplay.LoseGame(null);
        }

        private void ContinueGame()
        {
            // A continue sets the state back to Started but leaves IsInGameplay false. The player
            // is re-created at the death point and the level pool is cleared. The next press then
            // goes through StartGame again.
            IsContinue = true;
            playerInstance = Instantiate(playerPrefab, levelParent);
            playerInstance.transform.position = playerDiePosition;
            levelManager.GetComponent<LevelManager>().Restart();
            gameState = GameState.Started;
            mainCameraPrefab.GetComponent<Follower>().SetTarget(transform);
            levelPrefab.GetComponent<Follower>().SetTarget(transform);
            levelManager.GetComponent<Follower>().SetTarget(transform);
            playerFollower.SetTarget(playerInstance.transform);
        }


        public static bool IsGamePaused()
        {
            return gameState == GameState.Paused;
        }
    }
}
