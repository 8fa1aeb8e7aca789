using UnityEngine;

namespace CalsaLio.Profile.Avatars
{
    /// <summary>
    /// The avatar pictures; a profile's avatar is an index into them.
    /// </summary>
    public class AvatarsFactory : MonoBehaviour
    {
        [SerializeField]
        private Sprite[] avatars = new Sprite[0];

        public int Count => avatars.Length;

        public Sprite GetAvatar(int index)
        {
            return avatars[index];
        }
    }
}
