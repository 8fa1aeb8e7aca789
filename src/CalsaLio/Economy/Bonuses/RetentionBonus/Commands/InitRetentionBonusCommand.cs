using System;
using CalsaLio.Config;
using CalsaLio.Statistics.API;
using CalsaLio.Strange;
using CalsaLio.Utils.PlayerPrefs;

namespace CalsaLio.Economy.Bonuses.RetentionBonus.Commands
{
    /// <summary>
    /// A returning player gets the retention bonus at launch once the configured hours have passed
    /// since the last one; the first launch only starts the count.
    /// </summary>
    public class InitRetentionBonusCommand : HCommand
    {
        [Inject]
        private IConfigService configService;
        [Inject]
        private IEconomyModel economy;
        [Inject]
        private IEconomyStatistics statistics;
        [Inject]
        private RetentionBonusCollectedSignal onCollected;

        private readonly LongPP lastBonusTime = new LongPP("CalsaLio.Economy.RetentionBonus.lastBonusTime");

        public override void Execute()
        {
            var config = configService.GetConfig<RetentionBonusConfig>();
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long last = lastBonusTime.Value;

            if (last != 0 && now - last < config.hoursBetweenBonuses * 3600L)
            {
                return;
            }

            lastBonusTime.Value = now;
            if (last != 0)
            {
                config.bonus.CollectingStrategy.Collect(config.bonus, economy);
                statistics.RetentionBonusesClaimed++;
                onCollected.Dispatch(config.bonus);
            }
        }
    }
}
