// Stand-in for Unity's Playables API (UnityEngine.Playables) and exposed references: graphs with a resolver, playables with input counts (nothing is evaluated).
namespace UnityEngine
{
    public struct PropertyName
    {
        private readonly string name;

        public PropertyName(string name)
        {
            this.name = name;
        }

        public static implicit operator PropertyName(string name) => new PropertyName(name);

        public override string ToString() => name;
    }

    public interface IExposedPropertyTable
    {
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    // A scene object that an asset names through a resolver (a PlayableDirector in Unity).
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver == null) return null;
            var value = resolver.GetReferenceValue(exposedName, out bool valid);
            return valid ? value as T : null;
        }
    }
}

namespace UnityEngine.Playables
{
    public struct PlayableGraph
    {
        private Holder holder;

        private sealed class Holder
        {
            public IExposedPropertyTable resolver;
        }

        public static PlayableGraph Create() => new PlayableGraph { holder = new Holder() };

        public IExposedPropertyTable GetResolver() => holder.resolver;

        public void SetResolver(IExposedPropertyTable resolver) => holder.resolver = resolver;
    }

    public struct Playable
    {
        private Node node;

        private sealed class Node
        {
            public int inputCount;
        }

        /// <summary>
        /// The graph is ignored here, so the playable joins no graph; Unity's Create adds it to the
        /// given graph.
        /// </summary>
        public static Playable Create(PlayableGraph graph, int inputCount = 0) =>
            new Playable { node = new Node { inputCount = inputCount } };

        public int GetInputCount() => node.inputCount;

        public void SetInputCount(int value) => node.inputCount = value;
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        private Playable playable;

        public static ScriptPlayable<T> Create(PlayableGraph graph, int inputCount = 0) =>
            new ScriptPlayable<T> { playable = Playable.Create(graph, inputCount) };

        public void SetInputCount(int value) => playable.SetInputCount(value);

        public static implicit operator Playable(ScriptPlayable<T> p) => p.playable;
    }

    public abstract class PlayableBehaviour
    {
    }

    public abstract class PlayableAsset : ScriptableObject
    {
    }
}
