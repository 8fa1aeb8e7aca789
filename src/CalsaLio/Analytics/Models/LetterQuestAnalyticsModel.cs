/*
 * Logs letter-quest progress under bonus and letters. Each collected letter and each claimed word
 * becomes one event that carries it as a parameter.
 */
using CalsaLio.LetterCollection.Implementation.Signals;

namespace CalsaLio.Analytics.Models {
	public class LetterQuestAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private OnLetterCollectedSignal letterCollected;
		[Inject]
		private OnWordClaimedSignal wordClaimed;

		public void Init() {
			// The letter is turned into a string so both events share the string parameter path.
			letterCollected.AddListener(letter => Log("letter_collected", "letter", letter.ToString()));
			wordClaimed.AddListener(word => Log("word_claimed", "word", word));
		}

		private void Log(string eventName, string parameter, string value) {
			analytics.LogEvent(factory.CreateEvent(eventName)
				.ST1("bonus")
				.ST2("letters")
				.Parameter(parameter, value));
		}
	}
}
