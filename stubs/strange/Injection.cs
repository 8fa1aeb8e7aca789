// Stand-in for StrangeIoC's injection binder: bindings by type and name to a type, a value or a lazy singleton; cross-context bindings; [Inject] filling.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace strange.extensions.injector.impl
{
    public class InjectionBinder
    {
        internal readonly Dictionary<(Type, object), InjectionBinding> bindings = new();
        // Shared by every context: bindings marked CrossContext live here and are seen by all.
        internal readonly InjectionBinder cross;

        public InjectionBinder(InjectionBinder cross)
        {
            this.cross = cross;
        }

        public InjectionBinder injector => this;

        public InjectionBinding Bind<T>() => Bind(typeof(T));

        public InjectionBinding Bind(Type type) => new InjectionBinding(this).Bind(type);

        public InjectionBinding GetBinding(Type type, object name = null) =>
            bindings.TryGetValue((type, name), out var binding) ? binding : cross?.GetBinding(type, name);

        public T GetInstance<T>(object name = null) => (T)GetInstance(typeof(T), name);

        /// <summary>
        /// A missing binding throws InvalidOperationException in this stub, where StrangeIoC throws
        /// its own InjectionException with a null-binding type.
        /// </summary>
        public object GetInstance(Type type, object name = null) =>
            (GetBinding(type, name) ?? throw new InvalidOperationException($"No injection binding for {type.Name} {name}")).Resolve();

        // Fills the [Inject] fields and properties of the target and its base classes; payload values (a signal's) go first by type.
        public void Inject(object target, Dictionary<Type, object> payload = null)
        {
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (var member in type.GetMembers(flags))
                {
                    var inject = member.GetCustomAttribute<InjectAttribute>();
                    if (inject == null) continue;
                    var field = member as FieldInfo;
                    var property = member as PropertyInfo;
                    var valueType = field?.FieldType ?? property.PropertyType;
                    var value = inject.name == null && payload != null && payload.TryGetValue(valueType, out var given)
                        ? given
                        : GetInstance(valueType, inject.name);
                    if (field != null) field.SetValue(target, value);
                    else property.SetValue(target, value);
                }
            }
        }
    }

    public class InjectionBinding
    {
        // The binder that made the binding injects what it creates, even when the binding went cross-context.
        private readonly InjectionBinder owner;
        private InjectionBinder holder;
        private readonly List<Type> keys = new();
        private object name, value;
        private Type concrete;
        private bool singleton, hasValue;

        internal InjectionBinding(InjectionBinder owner)
        {
            this.owner = holder = owner;
        }

        public InjectionBinding Bind<T>() => Bind(typeof(T));

        internal InjectionBinding Bind(Type key)
        {
            keys.Add(key);
            holder.bindings[(key, name)] = this;
            return this;
        }

        public InjectionBinding To<T>()
        {
            concrete = typeof(T);
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            singleton = true;
            return this;
        }

        public InjectionBinding ToValue(object instance)
        {
            value = instance;
            hasValue = true;
            return this;
        }

        public InjectionBinding ToName(object bindingName) => Move(holder, bindingName);

        public InjectionBinding CrossContext() => Move(owner.cross, name);

        private InjectionBinding Move(InjectionBinder to, object newName)
        {
            foreach (var key in keys)
            {
                if (holder.bindings.GetValueOrDefault((key, name)) == this) holder.bindings.Remove((key, name));
            }
            (holder, name) = (to, newName);
            foreach (var key in keys) to.bindings[(key, name)] = this;
            return this;
        }

        internal object Resolve()
        {
            if (hasValue) return value;
            var instance = Activator.CreateInstance(concrete ?? keys[0], true);
            if (singleton) ToValue(instance);
            owner.Inject(instance);
            return instance;
        }
    }
}
