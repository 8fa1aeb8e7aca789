using System;
using System.Linq;
using strange.extensions.context.impl;
using UnityEngine;

namespace CalsaLio.Strange
{
    /// <summary>
    /// Start runs mapBindings, the HMapContextBindingsSignal commands (bindings), the
    /// HPostContextBindingsSignal commands (init), then Launch, which runs the HLaunchContextSignal
    /// commands. A chain in sequence finishes, retained commands included, before the next begins.
    /// </summary>
    public class HContext : Context
    {
        public HContext(MonoBehaviour view) : base(view) { }

        public static T GetContext<T>() where T : HContext
        {
            return contexts.OfType<T>().FirstOrDefault();
        }

        protected override void postBindings(Action done)
        {
            commandBinder.ReactTo(typeof(HMapContextBindingsSignal), null,
                () => commandBinder.ReactTo(typeof(HPostContextBindingsSignal), null, done));
        }

        public override void Launch()
        {
            commandBinder.ReactTo(typeof(HLaunchContextSignal));
        }

        protected T FindObjectOfType<T>() where T : UnityEngine.Object
        {
            return UnityEngine.Object.FindObjectOfType<T>();
        }
    }
}
