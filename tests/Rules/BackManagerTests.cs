/*
 * Registers back handlers with priorities 1, 5 and 3 and sends Escape through PlayScript, checking
 * that only the highest-priority handler still registered runs each time.
 */
using System.Collections.Generic;
using System.IO;
using CalsaLio.Back;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class BackManagerTests
    {
        [Fact]
        public void EscapeGoesOnlyToTheHighestPriorityHandler()
        {
            var backs = new List<int>();
            var handlers = new List<BackHandler>();
            foreach (var priority in new[] { 1, 5, 3 })
            {
                var handler = new BackHandler(() => backs.Add(priority), priority);
                handlers.Add(handler);
                BackManager.RegisterHandler(handler);
            }
            // Registers priority 5 twice. One removal is still enough for the second Escape to
            // reach priority 3.
            BackManager.RegisterHandler(handlers[1]);

            void Escape() => PlayScript.Run(new StringReader("key Escape"));
            try
            {
                Escape();
                BackManager.RemoveHandler(handlers[1]);
                Escape();
                BackManager.RemoveHandler(handlers[2]);
                BackManager.RemoveHandler(handlers[0]);
                // With every handler removed, this Escape records nothing.
                Escape();
            }
            finally
            {
                // BackManager is static, so handlers are removed even when an assert fails.
                handlers.ForEach(BackManager.RemoveHandler);
            }
            Assert.Equal(new[] { 5, 3 }, backs);
        }
    }
}
