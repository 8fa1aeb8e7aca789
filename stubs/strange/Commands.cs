// Stand-in for StrangeIoC's signal command binder: a signal's dispatch runs its commands, each new and injected; a sequence waits for a retained one.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    public abstract class Command
    {
        private Action onRelease;

        public Context context { get; internal set; }
        public bool retain { get; private set; }

        public abstract void Execute();

        public void Retain() => retain = true;

        public void Release()
        {
            retain = false;
            var next = onRelease;
            onRelease = null;
            next?.Invoke();
        }

        internal bool WaitsFor(Action next)
        {
            if (retain) onRelease = next;
            return retain;
        }
    }

    public class CommandBinder
    {
        private readonly Context context;
        private readonly Dictionary<Type, CommandBinding> bindings = new();
        private readonly HashSet<Type> heard = new();

        public CommandBinder(Context context)
        {
            this.context = context;
        }

        // Listens to the signal instance the context injects (a singleton of its own if none is bound) and replaces any earlier binding.
        public CommandBinding Bind<T>() where T : BaseSignal
        {
            var key = typeof(T);
            if (heard.Add(key))
            {
                var injectionBinder = context.injectionBinder;
                if (injectionBinder.GetBinding(key) == null) injectionBinder.Bind(key).ToSingleton();
                injectionBinder.GetInstance<T>().commandListener += payload => ReactTo(key, payload);
            }
            return bindings[key] = new CommandBinding();
        }

        public CommandBinding GetBinding<T>() where T : BaseSignal => bindings.GetValueOrDefault(typeof(T));

        // Runs the commands bound to the signal type; done follows the last one (for a sequence, after its retained commands are released).
        public void ReactTo(Type key, Dictionary<Type, object> payload = null, Action done = null)
        {
            if (bindings.TryGetValue(key, out var binding)) Run(binding, 0, payload, done);
            else done?.Invoke();
        }

        private void Run(CommandBinding binding, int index, Dictionary<Type, object> payload, Action done)
        {
            for (; index < binding.commands.Count; index++)
            {
                var command = (Command)Activator.CreateInstance(binding.commands[index]);
                command.context = context;
                context.injectionBinder.Inject(command, payload);
                command.Execute();
                var next = index + 1;
                if (binding.isSequence && command.WaitsFor(() => Run(binding, next, payload, done))) return;
            }
            done?.Invoke();
        }
    }

    public class CommandBinding
    {
        internal readonly List<Type> commands = new();
        internal bool isSequence;

        public CommandBinding To<T>() where T : Command
        {
            commands.Add(typeof(T));
            return this;
        }

        public CommandBinding InSequence()
        {
            isSequence = true;
            return this;
        }
    }
}
