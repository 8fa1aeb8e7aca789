/*
 * Binds IScoreModel to one ScoreModel that every context shares.
 */
using CalsaLio.Strange;

namespace CalsaLio.Score
{
    public class BindScoreCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<IScoreModel>().To<ScoreModel>().ToSingleton().CrossContext();
        }
    }
}
