using UnityEngine.Events;

namespace CalsaLio.Back {
    /// <summary>
    /// One receiver of the back press. Higher priority sorts first.
    /// </summary>
    public class BackHandler {
        private readonly UnityAction onBack;

        public int Priority { get; }

        public BackHandler(UnityAction onBack, int priority) {
            this.onBack = onBack;
            Priority = priority;
        }

        public void Back() {
            onBack();
        }

        public static int Compare(BackHandler a, BackHandler b) {
            return b.Priority.CompareTo(a.Priority);
        }
    }
}
