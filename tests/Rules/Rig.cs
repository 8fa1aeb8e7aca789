using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;
using CalsaLio.Config;
using Host;
using strange.extensions.command.impl;
using strange.extensions.injector.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Rules
{
    // One test's share of the program: an injection binder as a context's, its configs served by type, empty PlayerPrefs.
    public abstract class Rig : IDisposable
    {
        [ModuleInitializer]
        internal static void UseTempData() =>
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "jj-tests-" + Environment.ProcessId));

        protected readonly InjectionBinder binder = new InjectionBinder(new InjectionBinder(null));
        private readonly Configs configs = new Configs();

        protected Rig()
        {
            PlayerPrefs.DeleteAll();
            binder.Bind<IConfigService>().ToValue(configs);
        }

        protected T Get<T>() => binder.GetInstance<T>();

        protected void Singletons(params Type[] types)
        {
            foreach (var type in types) binder.Bind(type).ToSingleton();
        }

        protected T Config<T>(params (string field, object value)[] fields) where T : AbstractConfig =>
            (T)(configs.all[typeof(T)] = Build.Set(ScriptableObject.CreateInstance<T>(), fields));

        // As the command binder runs a command: new, injected with the signal's payload, executed.
        protected void Run<T>(object payload = null) where T : Command, new()
        {
            var command = new T();
            binder.Inject(command, payload == null ? null : new Dictionary<Type, object> { [payload.GetType()] = payload });
            command.Execute();
        }

        public virtual void Dispose()
        {
            foreach (var config in configs.all.Values) UnityEngine.Object.Destroy(config);
            Engine.Frame();
            PlayerPrefs.DeleteAll();
        }

        private class Configs : IConfigService
        {
            internal readonly Dictionary<Type, AbstractConfig> all = new Dictionary<Type, AbstractConfig>();
            public T GetConfig<T>() where T : AbstractConfig => all.TryGetValue(typeof(T), out var c) ? (T)c : null;
            public void Init() { }
        }
    }

    // The ad network as the models see it: ready or not, and the ads it showed.
    public class Ads : IFullscreenAdsModel
    {
        public bool ready = true;
        public readonly List<AdPlacement> shown = new List<AdPlacement>();
        public OnAdCompleteSignal OnAdComplete { get; } = new OnAdCompleteSignal();
        public bool IsAdReady(AdPlacement placement) => ready;

        public bool TryShowAd(AdPlacement placement)
        {
            if (ready) shown.Add(placement);
            return ready;
        }
    }

    // A scene of the test's own, active while it lasts: what is made in it goes when it is unloaded.
    public sealed class Stage : IDisposable
    {
        private readonly string name;
        private readonly Scene previous = SceneManager.GetActiveScene();

        public Stage(string name = "rules")
        {
            this.name = name;
            Engine.RegisterScene(name, () => { });
            SceneManager.LoadScene(name, LoadSceneMode.Additive);
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(name));
        }

        public void Dispose()
        {
            SceneManager.SetActiveScene(previous);
            SceneManager.UnloadSceneAsync(name);
            Engine.Frame();
        }
    }
}
