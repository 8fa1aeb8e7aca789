using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

namespace Tests.Jobs
{
    // Plays the host program (Host.dll, built beside the tests) as a fresh process: the script on its standard input,
    // its own data folder, and what it printed returned line by line.
    public static class HostRun
    {
        public static string NewData() => Directory.CreateTempSubdirectory("jj-job-").FullName;

        public static string[] Play(params string[] script) => PlayIn(NewData(), script);

        public static string[] PlayIn(string data, params string[] script)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
            { RedirectStandardInput = true, RedirectStandardOutput = true };
            start.Environment["GAME_DATA_PATH"] = data;
            using var host = Process.Start(start);
            host.StandardInput.Write(string.Join("\n", script) + "\n");
            host.StandardInput.Close();
            var output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        // The lines of the n-th `screen` dump, without their indent.
        public static string[] Screen(this string[] output, int n)
        {
            var at = -1;
            for (var i = 0; i <= n; i++) Assert.True((at = Array.IndexOf(output, "> screen", at + 1)) >= 0, "no screen " + n);
            return output.Skip(at + 1).TakeWhile(l => l.StartsWith("  ")).Select(l => l.Trim()).ToArray();
        }

        public static string Line(this string[] output, string start) => output.FirstOrDefault(l => l.StartsWith(start));

        // The value of key=value in a logged line.
        public static string Param(this string line, string key) => line.Split(' ').First(p => p.StartsWith(key + "=")).Substring(key.Length + 1);

        // Each line (by its start) is printed, after the one before it.
        public static void InOrder(this string[] output, params string[] starts)
        {
            var at = 0;
            foreach (var start in starts)
            {
                at = Array.FindIndex(output, at, l => l.StartsWith(start));
                Assert.True(at >= 0, "not printed in order: " + start);
                at++;
            }
        }
    }

    // The host booted inside this process, in a collectible load context with its own copies of Stubs, Game and Host,
    // so the engine's, the contexts' and the prefs' static state is this play's alone; reached by reflection.
    public sealed class InProcessHost : IDisposable
    {
        private sealed class Copies : AssemblyLoadContext
        {
            public Copies() : base(true) { }

            protected override Assembly Load(AssemblyName name) => name.Name is "Stubs" or "Game" or "Host"
                ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }

        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly Copies copies = new Copies();
        private readonly StringWriter printed = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private readonly string oldData = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
        public readonly string Data = HostRun.NewData();

        public InProcessHost(params string[] script)
        {
            foreach (var name in new[] { "Stubs", "Game", "Host" }) copies.LoadFromAssemblyName(new AssemblyName(name));
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, script);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", Data);
            Console.SetOut(printed);
            try { Call(Type("Host.Program"), "Main", (object)new[] { file }); }
            catch { Dispose(); throw; }
            File.Delete(file);
        }

        public string[] Output => printed.ToString().Split(Environment.NewLine);

        public void Play(params string[] script) => Call(Type("UnityEngine.PlayScript"), "Run", new StringReader(string.Join("\n", script)));

        public Type Type(string name) => copies.Assemblies.Select(a => a.GetType(name)).First(t => t != null);

        // A method (by name and arguments), else a property or field, of an object or, given a Type, of that type.
        public object Call(object target, string name, params object[] args)
        {
            var (type, self) = target is Type t ? (t, null) : (target.GetType(), target);
            for (; type != null; type = type.BaseType)
            {
                var method = type.GetMethods(All).FirstOrDefault(m => m.Name == name && !m.IsGenericMethod && m.GetParameters().Length == args.Length
                    && m.GetParameters().Zip(args).All(p => p.Second == null || p.First.ParameterType.IsInstanceOfType(p.Second)));
                if (method != null) return method.Invoke(self, args);
                if (args.Length > 0) continue;
                if (type.GetProperty(name, All | BindingFlags.DeclaredOnly) is PropertyInfo property) return property.GetValue(self);
                if (type.GetField(name, All | BindingFlags.DeclaredOnly) is FieldInfo field) return field.GetValue(self);
            }
            throw new MissingMemberException(target.ToString(), name);
        }

        // A bound instance of the named type from the core context's injection binder.
        public object Core(string type)
        {
            var core = Type("CalsaLio.Strange.HContext").GetMethod("GetContext").MakeGenericMethod(Type("CalsaLio.Core.CoreContext")).Invoke(null, null);
            return Call(Call(core, "injectionBinder"), "GetInstance", Type(type), null);
        }

        // The first game object of that name in the loaded scenes.
        public object Find(string name)
        {
            var open = new Stack<object>(((IEnumerable)Call(Type("UnityEngine.Engine"), "Roots")).Cast<object>());
            while (open.Count > 0)
            {
                var go = open.Pop();
                if ((string)Call(go, "name") == name) return go;
                var transform = Call(go, "transform");
                for (var i = 0; i < (int)Call(transform, "childCount"); i++) open.Push(Call(Call(transform, "GetChild", i), "gameObject"));
            }
            return null;
        }

        public object Component(object gameObject, string type) => Call(gameObject, "GetComponent", Type(type));

        public void Dispose()
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", oldData);
            copies.Unload();
        }
    }
}
