/*
 * Each time the object is enabled, sets its local rotation to random Euler angles, each axis
 * uniform between angleFrom and angleTo.
 */
using UnityEngine;

public class RotateOnEnable : MonoBehaviour
{
    [Header("Settings")]
    [SerializeField] Vector3 angleFrom;
    [SerializeField] Vector3 angleTo;

    void OnEnable()
    {
        RotateAround();
    }

    void RotateAround()
    {
        var randomVector3 = new Vector3(UnityEngine.Random.Range(angleFrom.x, angleTo.x), UnityEngine.Random.Range(angleFrom.y, angleTo.y), UnityEngine.Random.Range(angleFrom.z, angleTo.z));
        transform.localRotation = Quaternion.Euler(randomVector3);
    }
}
