/*
 * Routes the Escape key to registered back handlers. Registering adds a handler once and lazily
 * starts one endless CoroutineManager coroutine that polls input every frame. On an Escape key-up
 * with any handler registered, the list is sorted by BackHandler.Compare and only the first
 * handler gets Back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CalsaLio.Utils;

namespace CalsaLio.Back {
    public static class BackManager {
        private static readonly List<BackHandler> handlers = new List<BackHandler>();

        private static Coroutine coroutine;

        public static void RegisterHandler(BackHandler handler) {
            if (!handlers.Contains(handler)) {
                handlers.Add(handler);
            }

            TryStartUpdate();
        }

        public static void RemoveHandler(BackHandler handler) {
            handlers.Remove(handler);
        }

        private static void Refresh() {
            handlers.Sort(BackHandler.Compare);
        }

        /// <summary>
        /// Once set, coroutine is reused by later registrations; removing handlers never stops the
        /// loop.
        /// </summary>
        private static void TryStartUpdate() {
            if (coroutine == null) {
                coroutine = CoroutineManager.StartCoroutine(Update());
            }
        }

        private static IEnumerator Update() {
            while (true) {
                CheckInput();
                yield return null;
            }
        }

        private static void CheckInput() {
            if (Input.GetKeyUp(KeyCode.Escape) && handlers.Count > 0) {
                // Sorting at press time makes the order reflect each handler's state at that
                // moment.
                Refresh();

                handlers[0].Back();
            }
        }
    }
}
