/*
 * Instantiates one inactive copy of each configured prefab and hands the copies out in a cycle,
 * optionally shuffled. Only entries whose distance is at or below the last value passed to
 * SetDistance take part. Each time the cycle runs out, newly qualifying entries are added and the
 * order is reshuffled. The two most recently returned objects are remembered, and returning a
 * third deactivates the oldest.
 */
using System.Collections.Generic;
using H.Games.JetpackJump.Data;
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    public class Pool : MonoBehaviour
    {
        [SerializeField] bool isRandom;
        [Header("Dependencies")]
        [SerializeField] List<PoolData> gameObjects;

        float lastPoints = 0;
        /// <summary>
        /// Index of the next pool slot to hand out.
        /// </summary>
        int gameObjectCounter;

        List<GameObject> pool;
        List<GameObject> instantiatedPool;
        GameObject lastPoolObject;
        /// <summary>
        /// Holds up to two of the most recently handed-out objects.
        /// </summary>
        Queue<GameObject> trashController;

        void Start()
        {
            pool = new List<GameObject>();
            trashController = new Queue<GameObject>();

            if (gameObjects.Count < 1)
            {
                Debug.LogError("Pool with name \"" + name + "\" have no obstacle to spawn.");
                return;
            }

            NewPool();
        }

        void NewPool()
        {
            // instantiatedPool[i] pairs with gameObjects[i], an index match that CheckAndFixPool
            // relies on.
            instantiatedPool = new List<GameObject>();

            if (pool != null)
                pool.Clear();
            else
                pool = new List<GameObject>();


            for (int i = 0; i < gameObjects.Count; i++)
            {
                instantiatedPool.Add(Instantiate(gameObjects[i].gameObject));
                instantiatedPool[i].SetActive(false);

                // With no SetDistance before Start, lastPoints is 0, so only entries with distance
                // 0 or less start in the pool.
                if (gameObjects[i].distance <= lastPoints)
                    pool.Add(instantiatedPool[i]);

            }

            if (isRandom)
                Shuffle();

            // Indexing the last element requires at least one entry with distance at or below
            // lastPoints.
            lastPoolObject = pool[pool.Count - 1];
        }

        void CheckAndFixPool()
        {
            int amountOfGameObjects = 0;
            for (int i = 0; i < gameObjects.Count; i++)
            {
                if (gameObjects[i].distance <= lastPoints)
                    amountOfGameObjects++;
            }
                

            // The pool only grows: with distances 0, 0 and 100 it starts with two members, and
            // after SetDistance(150) the third joins at the next refresh.
            if (pool.Count < amountOfGameObjects)
            {

                for (int i = 0; i < gameObjects.Count; i++)
                {

                    if (gameObjects[i].distance <= lastPoints)
                    {
                        bool isInPool = false;

                        for (int j = 0; j < pool.Count && !isInPool; j++)
                        {
                            if (instantiatedPool[i] == pool[j])
                                isInPool = true;
                        }

                        if (!isInPool)
                            pool.Add(instantiatedPool[i]);
                    }
                }
            }
        }

        void Shuffle()
        {
            // Fisher–Yates shuffle: each slot swaps with a random slot at or after it.
            for (var i = 0; i < pool.Count - 1; i += 1)
            {
                GameObject temp = pool[i];

                int randomIndex = Random.Range(i, pool.Count);
                pool[i] = pool[randomIndex];
                pool[randomIndex] = temp;
            }

            if (pool.Count > 1)
            {
                // This stops the object just returned from also opening the next cycle, so it is
                // not handed out twice in a row.
                if (lastPoolObject == pool[0])
                {
                    GameObject temp = pool[0];

                    int randomIndex = Random.Range(1, pool.Count);
                    pool[0] = pool[randomIndex];
                    pool[randomIndex] = temp;
                }
            }
        }

        void RefreshPool()
        {
            CheckAndFixPool();

            if (isRandom)
                Shuffle();
        }

        public GameObject GetElement()
        {
            if (pool == null)
                return null;

            GameObject temp;
            // When all slots are used, refresh membership and order, then restart from the first
            // slot.
            if (gameObjectCounter > pool.Count - 1)
            {
                RefreshPool();
                gameObjectCounter = 0;
                temp = pool[gameObjectCounter++];
            }
            else
                temp = pool[gameObjectCounter++];
            lastPoolObject = temp;

            trashController.Enqueue(temp);

            // This deactivates the object handed out two calls earlier.
            if (trashController.Count > 2)
                trashController.Dequeue().SetActive(false);

            // The object is returned inactive whatever its previous state.
            temp.SetActive(false);

            return temp;
        }

        public void Clear()
        {
            // Requires at least one prior GetElement call; deactivates the most recently returned
            // object before refreshing.
            pool[gameObjectCounter - 1].SetActive(false);
            RefreshPool();
        }

        public void SetDistance(float distance)
        {
            lastPoints = distance;
        }
    }
}
