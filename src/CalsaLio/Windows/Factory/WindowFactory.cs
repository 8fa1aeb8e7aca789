using System;
using CalsaLio.Strange;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CalsaLio.Windows.Factory
{
    /// <summary>
    /// Makes windows from the prefabs in Resources under "Windows/" and the window's type name,
    /// under the window context's root, where they get their mediators.
    /// </summary>
    public class WindowFactory
    {
        private const string PREFABS_PATH = "Windows/";

        private readonly HContext windowContext;

        public WindowFactory(HContext windowContext)
        {
            this.windowContext = windowContext;
        }

        public TWindow CreateWindow<TWindow>() where TWindow : Window
        {
            var prefab = Resources.Load<GameObject>(PREFABS_PATH + typeof(TWindow).Name);
            return Object.Instantiate(prefab, windowContext.contextView.transform).GetComponent<TWindow>();
        }

        /// <summary>
        /// Without a constructor given, one is made; either way it gets its injections, then fills
        /// the window.
        /// </summary>
        public TWindow CreateWindow<TWindow, TConstructor>(TConstructor constructor = null)
            where TWindow : Window
            where TConstructor : class, IWindowConstructor<TWindow>
        {
            var window = CreateWindow<TWindow>();
            constructor = constructor ?? Activator.CreateInstance<TConstructor>();
            windowContext.injectionBinder.injector.Inject(constructor);
            constructor.Construct(window);
            return window;
        }
    }
}
