/*
 * Keeps obstacleCount objects taken from the Pool on this object active, lined up with this
 * object's x position. Unity calls OnEnable before Start on the first activation, so firstTime
 * keeps OnEnable and OnDisable from touching the list before Start creates it. After that first
 * time, each re-enable clears the list and fills it again, and each disable deactivates every
 * tracked object. Filling waits 0.4 seconds of scaled time in a coroutine before drawing from the
 * pool.
 */
using System.Collections;
using System.Collections.Generic;
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Player;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class ChargingObstacleController : MonoBehaviour
    {
        [SerializeField]
        private int obstacleCount = 2;
        private List<GameObject> chargingObstacles;
        private Pool pool;
        private IEnumerator coroutine;
        private bool firstTime = true;
        [SerializeField]
        private Vector3 offsetPosition = Vector3.zero;
        void Start()
        {
            chargingObstacles = new List<GameObject>();
            pool = GetComponent<Pool>();
            coroutine = WaitForPoolLoad();
            StartCoroutine(coroutine);
            firstTime = false;
        }

        void OnEnable()
        {
            if (!firstTime)
            {
                chargingObstacles.Clear();
                coroutine = WaitForPoolLoad();
                StartCoroutine(coroutine);
            }
        }

        void OnDisable()
        {
            if (!firstTime)
            {
                foreach (var obstacle in chargingObstacles)
                {
                    obstacle.SetActive(false);
                }
            }
        }

        IEnumerator WaitForPoolLoad()
        {
            // The delay runs in scaled time, so it stretches or stalls if Time.timeScale changes.
            yield return new WaitForSeconds(0.4f);
            PrepareObstacles();
        }

        void PrepareObstacles()
        {
            // If the pool returns an element that is already tracked, that element is only
            // reactivated and nothing is added. The loop keeps drawing until obstacleCount
            // distinct objects are tracked.
            while (chargingObstacles.Count < obstacleCount)
            {
                var temp = pool.GetElement();
                bool spawned = false;
                for (int i = 0; i < chargingObstacles.Count; i++)
                {
                    if (chargingObstacles[i] == temp)
                    {
                        spawned = true;
                        chargingObstacles[i].SetActive(true);
                    }
                }
                if (!spawned)
                {
                    var tempPosition = temp.transform.position;
                    // Only x is taken from the controller. The pooled object keeps its own y and
                    // z, and then offsetPosition is added on top.
                    tempPosition.x = transform.position.x;
                    temp.transform.position = tempPosition + offsetPosition;
                    temp.SetActive(true);
                    chargingObstacles.Add(temp);
                    chargingObstacles[chargingObstacles.Count - 1].SetActive(true);
                }
            }
        }
    }
}
