// Stand-in for Unity's coroutines and yield instructions: resumed after Update (null, WaitForSeconds, nested, AsyncOperation) or at frame end.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float s;
        public WaitForSeconds(float seconds) { s = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Only isDone exists here; Unity's AsyncOperation also has progress, priority,
        /// allowSceneActivation and a completed event.
        /// </summary>
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        static readonly List<Coroutine> all = new List<Coroutine>();
        static bool inEnd;
        internal MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly List<Coroutine> waiters = new List<Coroutine>();
        object wait;
        int frame;
        double until;
        bool done;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            all.Add(c);
            c.Step();
            return c;
        }

        // Runs until the next yield; a yielded IEnumerator runs nested at once, and its end resumes the parent.
        void Step()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                wait = y;
                frame = Time.frames + (inEnd && y is WaitForEndOfFrame ? 1 : 0);
                if (y is WaitForSeconds w) until = Time.t + w.s;
                if (y is Coroutine c && !c.done) c.waiters.Add(this);
                return;
            }
        }

        internal void Stop()
        {
            if (done) return;
            done = true;
            all.Remove(this);
            foreach (var w in waiters) w.Step();
        }

        internal static void StopWhere(Predicate<Coroutine> match)
        {
            foreach (var c in all.ToArray()) if (match(c)) c.Stop();
        }

        // Coroutines waiting on an operation go on as it completes, as Unity continues them from its completion.
        internal static void Resume(AsyncOperation op)
        {
            foreach (var c in all.ToArray()) if (!c.done && c.wait == op) c.Step();
        }

        internal static void Resume(bool end)
        {
            inEnd = end;
            foreach (var c in all.ToArray())
            {
                if (c.done) continue;
                bool ready = c.wait is WaitForEndOfFrame
                    ? end && Time.frames >= c.frame
                    : !end && Time.frames > c.frame && c.wait switch
                    {
                        WaitForSeconds _ => Time.t >= c.until - 1e-9,
                        Coroutine o => o.done,
                        AsyncOperation op => op.isDone,
                        _ => true
                    };
                if (ready) c.Step();
            }
            inEnd = false;
        }
    }
}
