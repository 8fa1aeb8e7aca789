// Stand-in for StrangeIoC's mediation: a View registers with its context when it wakes; the context adds the bound mediators to its GameObject, injected.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    public class View : MonoBehaviour
    {
        internal readonly List<Mediator> mediators = new();
        private bool registered;

        protected virtual void Awake() => Register();

        // Registers here when a subclass's own Awake hid the one above.
        protected virtual void Start() => Register();

        protected virtual void OnDestroy()
        {
            if (registered) Context.RemoveView(this);
        }

        private void Register()
        {
            if (registered) return;
            registered = true;
            Context.AddView(this);
        }
    }

    public class Mediator : MonoBehaviour
    {
        internal static Action<Mediator> onAwake;

        public View mediatedView { get; internal set; }

        public virtual void OnRegister() { }

        public virtual void OnRemove() { }

        protected virtual void Awake()
        {
            var register = onAwake;
            onAwake = null;
            register?.Invoke(this);
        }
    }

    public class MediationBinder
    {
        private readonly Context context;
        private readonly Dictionary<Type, MediationBinding> bindings = new();

        public MediationBinder(Context context)
        {
            this.context = context;
        }

        public MediationBinding BindView<T>() where T : View => bindings[typeof(T)] = new MediationBinding();

        public MediationBinding GetBinding<T>() where T : View => bindings.GetValueOrDefault(typeof(T));

        internal bool Binds(View view) => bindings.ContainsKey(view.GetType());

        internal void Mediate(View view)
        {
            if (!bindings.TryGetValue(view.GetType(), out var binding)) return;
            foreach (var type in binding.mediators)
            {
                // Registered from the mediator's Awake when AddComponent wakes it at once, so its OnEnable finds the injections.
                Mediator.onAwake = mediator => Register(mediator, view);
                var added = (Mediator)view.gameObject.AddComponent(type);
                if (Mediator.onAwake == null) continue;
                Mediator.onAwake = null;
                Register(added, view);
            }
        }

        private void Register(Mediator mediator, View view)
        {
            mediator.mediatedView = view;
            view.mediators.Add(mediator);
            context.injectionBinder.Inject(mediator);
            mediator.OnRegister();
        }
    }

    public class MediationBinding
    {
        internal readonly List<Type> mediators = new();

        public MediationBinding ToMediator<T>() where T : Mediator
        {
            mediators.Add(typeof(T));
            return this;
        }
    }
}
