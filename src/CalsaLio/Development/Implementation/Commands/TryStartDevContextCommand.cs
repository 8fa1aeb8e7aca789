/*
 * Starts DevelopmentContext when GetContext finds one; the null-conditional call makes it a no-op
 * otherwise.
 */
using CalsaLio.Development.Context;
using CalsaLio.Strange;

namespace CalsaLio.Development.Implementation.Commands
{
    public class TryStartDevContextCommand : HCommand
    {
        public override void Execute()
        {
            var context = HContext.GetContext<DevelopmentContext>();
            context?.Start();
        }
    }
}
