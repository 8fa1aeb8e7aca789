/*
 * Creates the challenges window through WindowFactory with its constructor type and shows it,
 * passing no challenge data.
 */
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Challenges.Implementation.Commands {
    public class ShowChallengesWindowCommand : HCommand {
        [Inject] private WindowFactory windowFactory;

        public override void Execute() {
            windowFactory.CreateWindow<ChallengesWindow, ChallengesWindowConstructor>().Show();
        }
    }
}
