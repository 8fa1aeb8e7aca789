// Stand-in for StrangeIoC's contexts: three binders each; the first context's cross-context bindings are seen by all; views wait until their context is ready.
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
    public class ContextView : MonoBehaviour
    {
        public Context context { get; protected set; }

        protected virtual void OnDestroy() => context?.Remove();
    }

    public class Context
    {
        protected static readonly List<Context> contexts = new();
        // Views that woke before the context that mediates them was ready, with the context view above them, if any.
        private static readonly List<(View view, ContextView owner)> pendingViews = new();
        private bool started;

        public Context(MonoBehaviour view)
        {
            contextView = view;
            injectionBinder = new InjectionBinder(firstContext?.injectionBinder.cross ?? new InjectionBinder(null));
            commandBinder = new CommandBinder(this);
            mediationBinder = new MediationBinder(this);
            contexts.Add(this);
        }

        public static Context firstContext => contexts.Count > 0 ? contexts[0] : null;

        public MonoBehaviour contextView { get; }
        public InjectionBinder injectionBinder { get; }
        public CommandBinder commandBinder { get; }
        public MediationBinder mediationBinder { get; }
        // Set once the bindings are mapped and posted: views are mediated from then on, and Launch follows.
        public bool isReady { get; private set; }

        public void Start()
        {
            if (started) return;
            started = true;
            mapBindings();
            postBindings(() =>
            {
                isReady = true;
                foreach (var pending in pendingViews.ToArray())
                {
                    if (pending.owner != null ? pending.owner.context != this : !mediationBinder.Binds(pending.view)) continue;
                    pendingViews.Remove(pending);
                    mediationBinder.Mediate(pending.view);
                }
                Launch();
            });
        }

        protected virtual void mapBindings() { }

        protected virtual void postBindings(Action done) => done();

        public virtual void Launch() { }

        // A view belongs to the context view nearest above it; with none, to the first ready context that binds its type.
        public static void AddView(View view)
        {
            var owner = view.GetComponentInParent<ContextView>();
            var context = owner != null ? owner.context : contexts.Find(c => c.isReady && c.mediationBinder.Binds(view));
            if (context != null && context.isReady) context.mediationBinder.Mediate(view);
            else pendingViews.Add((view, owner));
        }

        public static void RemoveView(View view)
        {
            pendingViews.RemoveAll(pending => ReferenceEquals(pending.view, view));
            foreach (var mediator in view.mediators) mediator.OnRemove();
        }

        internal void Remove()
        {
            contexts.Remove(this);
            if (contexts.Count == 0) pendingViews.Clear();
        }
    }
}
