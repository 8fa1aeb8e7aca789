/*
 * Base for in-game letter objects. Subclasses supply the shown letter and the background colour,
 * and collecting passes the letter to the gameplay API.
 */
#region Usings

using CalsaLio.API;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Game
{
    public abstract class LetterGameBaseAsset : MonoBehaviour
    {
        public abstract char Letter { get; set; }
        
        public abstract Color BackgroundColor { set; }

        public virtual void Collect()
        {
            HApi.Gameplay.CollectLetter(Letter);
        }
    }
}
