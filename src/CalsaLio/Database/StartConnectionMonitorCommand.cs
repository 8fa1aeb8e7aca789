/*
 * Command that starts ConnectionMonitor; CoreContext runs it in its post-binding sequence.
 */
using CalsaLio.Strange;

namespace CalsaLio.Database
{
    public class StartConnectionMonitorCommand : HCommand
    {
        public override void Execute()
        {
            ConnectionMonitor.Start();
        }
    }
}
