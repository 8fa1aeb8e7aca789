using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

namespace Cinemachine.Timeline
{
    /// <summary>
    /// The runtime instance of a CinemachineShot.  This is the Playable that 
    /// gets evaluated at runtime.
    /// </summary>
    sealed class CinemachineShotPlayable : PlayableBehaviour
    {
        public CinemachineVirtualCameraBase VirtualCamera;
    }

    /// <summary>
    /// A timeline track that holds CinemachineShot clips and drives a CinemachineBrain.
    /// </summary>
    [TrackClipType(typeof(CinemachineShot))]
    [TrackMediaType(TimelineAsset.MediaType.Script)]
    [TrackBindingType(typeof(CinemachineBrain))]
    [TrackColor(0.53f, 0f, 0.08f)]
    [System.Serializable]
    public class CinemachineTrack : TrackAsset
    {
        public CinemachineTrack()
        {
        }

        /// <summary>
        /// Implementation of UnityEngine.Playables.PlayableAsset.CreateTrackMixer.
        /// Creates a runtime mixer for the clips.  The mixer blends between clips.
        /// </summary>
        /// <param name="graph">The PlayableGraph that will own the playable</param>
        /// <param name="go">The GameObject that the graph is attached to.  This is required because one of the
        /// steps when creating a PlayableGraph is to set the Playable as a PlayableOutput, typically through
        /// AnimationPlayableOutput.SetTarget</param>
        /// <param name="inputCount">The number of input ports to the mixer.  This is the same as the number of clips</param>
        /// <returns>The runtime instance of a track mixer.  The instance must be a ScriptPlayable<T> where T is an IPlayableBehaviour.</returns>
        public override Playable CreateTrackMixer(PlayableGraph graph, GameObject go, int inputCount)
        {
            // Update clip UI names to match CinemachineVirtualCamera names
            var clips = GetClips();
            // Only clip display names change here; a clip whose camera does not resolve keeps the
            // name it had.
            foreach (var c in clips)
            {
                // TrackClipType limits this track's clips to CinemachineShot, and the next line
                // relies on this cast succeeding.
                var shot = c.asset as CinemachineShot;
                // The exposed reference is looked up through the graph's resolver, so the camera
                // comes from the scene this graph plays in.
                var vcam = shot.VirtualCamera.Resolve(graph.GetResolver());
                if (vcam != null)
                    c.displayName = vcam.Name;
            }

            // Create the playable 
            var mixer = ScriptPlayable<CinemachineMixer>.Create(graph, 0);
            // The mixer is created with no inputs and then given one port per clip, so each clip's
            // playable can connect to it.
            mixer.SetInputCount(inputCount);
            return mixer;
        }
    }
}
