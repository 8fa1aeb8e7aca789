/*
 * Keeps the challenges' runtime state. Init merges the configured challenges with the saved
 * completed ids, building one ChallengeData per unique id. Start, Complete, Fail and Cancel move a
 * single active challenge in and out, and each announces the change with a signal carrying the id.
 * Only Complete writes to saved storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalsaLio.Challenges.API.Configs;
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Config;
using CalsaLio.Statistics.API;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Challenges.Implementation.Models {
    [UsedImplicitly]
    public class ChallengesModel : IChallengesModel {
        private const string CHALLENGES_BASE_KEY = "CalsaLio.Challenges.";
        private const string COMPLETED_KEY = "completed";
        
        /// <summary>
        /// Persistent list of completed ids under the key "CalsaLio.Challenges.completed"; Init
        /// reads it and Complete appends to it.
        /// </summary>
        private readonly StringArrayPP completedChallengesIds = new StringArrayPP(CHALLENGES_BASE_KEY + COMPLETED_KEY);

        [Inject] private IConfigService configService;
        [Inject] private ILifetimeStatistics lifetimeStatistics;
        [Inject] private OnChallengeStartedSignal onChallengeStartedSignal;
        [Inject] private OnChallengeCompletedSignal onChallengeCompletedSignal;
        [Inject] private OnChallengeFailedSignal onChallengeFailedSignal;
        [Inject] private OnChallengeCanceledSignal onChallengeCanceledSignal;

        /// <summary>
        /// Keyed by challenge id; stays null until Init, so the counts and lookups need Init first.
        /// </summary>
        private Dictionary<string, ChallengeData> challenges;

        public void Init() {
            string[] completedChallengesIdsSaved = completedChallengesIds.Value;
            // A null saved value gives an empty set, so no challenge starts completed.
            HashSet<string> completedChallengesIdsSet = completedChallengesIdsSaved == null ? new HashSet<string>() : new HashSet<string>(completedChallengesIdsSaved);

            challenges = new Dictionary<string, ChallengeData>();
            foreach (ChallengeConfigData configData in ChallengesConfig.Challenges) {
                if (!challenges.ContainsKey(configData.Id)) {
                    // Index is the count before insertion, so skipped duplicates leave no gaps:
                    // ids A, B, A, C get indexes 0, 1 and 2, with C at 2.
                    ChallengeData data = new ChallengeData(configData, challenges.Count, completedChallengesIdsSet.Contains(configData.Id));
                    challenges.Add(configData.Id, data);
                }
                else {
                    Debug.LogWarningFormat("[ChallengesModel] Init() duplicated Id found: {0}", configData.Id);
                }
            }
        }
        
        public bool IsEnabled => ChallengesConfig.IsEnabled;
        /// <summary>
        /// GamesPlayed must reach GameplaysToFirstShow: with 3 required, 2 games give false and 3
        /// give true.
        /// </summary>
        public bool CanBeShown => IsEnabled && !(lifetimeStatistics.GamesPlayed < ChallengesConfig.GameplaysToFirstShow);
        public int AllChallengesCount => challenges.Count;
        public int CompletedChallengesCount => challenges.Values.Count(data => data.IsCompleted);
        
        public bool IsChallengeActive => ActiveChallenge != null;
        public ChallengeData ActiveChallenge { get; private set; }
        
        public List<string> GetChallengesIds() => challenges.Keys.ToList();
        public ChallengeData GetChallenge(string challengeId) => challenges.ContainsKey(challengeId) ? challenges[challengeId] : null;

        public void Start(string challengeId) {
            // An unknown id leaves ActiveChallenge null, yet the started signal is still
            // dispatched with that id.
            ActiveChallenge = GetChallenge(challengeId);
            onChallengeStartedSignal.Dispatch(challengeId);
        }

        public void Complete() {
            // Requires an active challenge; the id is read before ActiveChallenge is cleared so
            // the signal can still carry it.
            string challengeId = ActiveChallenge.ConfigData.Id;
            
            completedChallengesIds.AddUnique(challengeId);
            ActiveChallenge.SetCompleted(true);
            ActiveChallenge = null;
            
            onChallengeCompletedSignal.Dispatch(challengeId);
        }

        public void Fail() {
            string challengeId = ActiveChallenge.ConfigData.Id;

            // Fail and Cancel differ only in the signal they dispatch; neither touches saved or
            // completion state.
            ActiveChallenge = null;
            
            onChallengeFailedSignal.Dispatch(challengeId);
        }

        public void Cancel() {
            string challengeId = ActiveChallenge.ConfigData.Id;
            
            ActiveChallenge = null;
            
            onChallengeCanceledSignal.Dispatch(challengeId);
        }

        public bool IsCompleted(string challengeId) {
            ChallengeData challengeData = GetChallenge(challengeId);
            if (challengeData != null) {
                return challengeData.IsCompleted;
            }

            // Unknown ids log a warning and count as not completed.
            Debug.LogWarningFormat("[ChallengesModel] IsCompleted() failed, can't find challenge with Id = {0}", challengeId);
            return false;
        }

        /// <summary>
        /// Looked up on every use, so each property reads whatever config IConfigService returns at
        /// that moment.
        /// </summary>
        private ChallengesConfig ChallengesConfig => configService.GetConfig<ChallengesConfig>();
    }
}
