/*
 * Jitters the object's transform while a shake counter is positive. shakeCamera records the
 * current world pose and sets the counter. Each Update then offsets position and rotation randomly
 * around that pose and lowers the counter. Once the counter is no longer positive, the local pose
 * is reset every frame.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    #region Variables

    [SerializeField]
    private float _shakeIntensity;

    [SerializeField]
    private float _shakeDecay;

    private Vector3 _originalPosition;
    private Quaternion _originalRotation;

    private float _initializeShake = 0;

    #endregion

    #region Unity Callbacks

    private void Update()
    {
        if(_initializeShake > 0)
        {
            shake();
        } else
        {
            resetPosition();
        }
    }

    #endregion

    #region Custom Methods

    private void resetPosition()
    {
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }

    private void shake()
    {
        // The offset is a random point inside a sphere of radius _shakeIntensity, centred on the
        // recorded position.
        transform.position = _originalPosition + Random.insideUnitSphere * _shakeIntensity;
        transform.rotation = new Quaternion(_originalRotation.x + Random.Range(-_shakeIntensity, _shakeIntensity) * .2f,
                                            _originalRotation.y + Random.Range(-_shakeIntensity, _shakeIntensity) * .2f,
                                            _originalRotation.z + Random.Range(-_shakeIntensity, _shakeIntensity) * .2f,
                                            _originalRotation.w + Random.Range(-_shakeIntensity, _shakeIntensity) * .2f);
        // Subtracted once per frame, so with the default start of 1 and a decay of 0.1 the shake
        // lasts about ten frames.
        _initializeShake -= _shakeDecay;
    }

    /// <summary>
    /// Captures the pose the shake centres on, so calling it mid-shake records the jittered pose as
    /// the new centre.
    /// </summary>
    public void shakeCamera(float _shakeInitialization = 1)
    {
        _originalPosition = transform.position;
        _originalRotation = transform.rotation;
        _initializeShake = _shakeInitialization;
    }
    #endregion
}
