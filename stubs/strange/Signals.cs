// Stand-in for StrangeIoC's signals: listeners called on Dispatch, then the commands a command binder bound to the signal, given its payload.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
    public abstract class BaseSignal
    {
        internal Action<Dictionary<Type, object>> commandListener;
    }

    public class Signal : BaseSignal
    {
        private Action listener;

        /// <summary>
        /// Adding the same callback twice makes it run twice on each Dispatch in this stub, here
        /// and in the generic signals, whereas StrangeIoC adds a listener only once.
        /// </summary>
        public void AddListener(Action callback) => listener += callback;

        public void RemoveListener(Action callback) => listener -= callback;

        public void Dispatch()
        {
            listener?.Invoke();
            commandListener?.Invoke(null);
        }
    }

    public class Signal<T> : BaseSignal
    {
        private Action<T> listener;

        public void AddListener(Action<T> callback) => listener += callback;

        public void RemoveListener(Action<T> callback) => listener -= callback;

        public void Dispatch(T a)
        {
            listener?.Invoke(a);
            commandListener?.Invoke(new Dictionary<Type, object> { [typeof(T)] = a });
        }
    }

    public class Signal<T, U> : BaseSignal
    {
        private Action<T, U> listener;

        public void AddListener(Action<T, U> callback) => listener += callback;

        public void RemoveListener(Action<T, U> callback) => listener -= callback;

        public void Dispatch(T a, U b)
        {
            listener?.Invoke(a, b);
            commandListener?.Invoke(new Dictionary<Type, object> { [typeof(T)] = a, [typeof(U)] = b });
        }
    }
}
