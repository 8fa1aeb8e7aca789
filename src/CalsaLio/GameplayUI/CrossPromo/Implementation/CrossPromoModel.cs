/*
 * Holds the currently promoted game, chosen from the config list in rotation, and forwards its
 * icon-loaded event. Each Setup call or SetWatched call picks a game when promos are enabled and
 * starts loading its icon. The first pick takes the list's first entry. Later picks advance to the
 * next entry and wrap around, stepping past an entry whose bundle ID is this app.
 */
using System.Collections.Generic;
using System.Linq;
using CalsaLio.GameplayUI.CrossPromo.API;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using CalsaLio.Utils.Extensions;

namespace CalsaLio.GameplayUI.CrossPromo.Implementation
{
    [UsedImplicitly]
    public class CrossPromoModel : ICrossPromo, ICrossPromoSetup
    {
        public event UnityAction<API.CrossPromoGame> OnLoaded;
        
        private CrossPromoConfig crossPromoConfig;

        private API.CrossPromoGame promoGameData;
        public API.CrossPromoGame GameData
        {
            get => promoGameData;
            // Moves the icon-loaded subscription from the old game to the new one, so only the
            // current game's load is forwarded.
            private set
            {
                if (promoGameData != null)
                {
                    promoGameData.OnLoaded -= OnIconLoaded; 
                }
                
                promoGameData = value;
                
                if (promoGameData != null)
                {
                    promoGameData.OnLoaded += OnIconLoaded; 
                }
            }
        }
        
        public bool IsReady()
        {
            return GameData != null && GameData.IsReady();
        }

        private void OnIconLoaded(API.CrossPromoGame game)
        {
            OnLoaded.Dispatch(game);
        }

        public void Setup(CrossPromoConfig config)
        {
            crossPromoConfig = config;

            ChooseAndPrepareGame();
        }

        private void ChooseAndPrepareGame()
        {
            if (crossPromoConfig.IsEnabled)
            {
                ChooseGame();
                PrepareGame();
            }
        }

        /// <summary>
        /// The first pick takes the first entry as is, without the own-app check. A null result
        /// leaves nothing to promote.
        /// </summary>
        private void ChooseGame()
        {
            if (GameData == null)
                GameData = crossPromoConfig.Games.FirstOrDefault();
            else
                GameData = GetNextGame();
        }

        private void PrepareGame()
        {
            if (GameData != null)
            {
                GameData.LoadSpritesForPromoGame();
            }
            else
            {
                Debug.LogWarning("CrossPromo Game missing");
            }
        }

        /// <summary>
        /// Example: with games A, B and C and B current, the next pick is C. If C is this app, the
        /// pick wraps to A. A current game no longer in the list gives index -1, which restarts at
        /// the first entry.
        /// </summary>
        private API.CrossPromoGame GetNextGame()
        {
            List<API.CrossPromoGame> listOfGames = crossPromoConfig.Games;
           
            if (listOfGames.Count == 0)
            {
                return null;
            }

            int max = listOfGames.Count - 1;
            int index = listOfGames.IndexOf(GameData);
            index = NextIndex(index, max);
            
            if (listOfGames[index].BundleId == Application.identifier)
            {
                // A single entry that is this app leaves nothing to promote.
                if (listOfGames.Count == 1)
                {
                    return null;
                }

                index = NextIndex(index, max);
            }

            return listOfGames[index];
        }

        /// <summary>
        /// Wraps from the last index, or from -1, back to 0. Otherwise it adds one.
        /// </summary>
        private static int NextIndex(int index, int maxIndex)
        {
            if (index == maxIndex || index == -1)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            return index;
        }

        public void SetWatched()
        {
            ChooseAndPrepareGame();
        }
    }
}
