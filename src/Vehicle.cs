/*
 * Vehicle with an on/off state; subclasses override the two protected methods to act on switching.
 * Start applies the serialized starting state through Activate, so those overrides run once.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour
{
    [SerializeField]
    private bool _isActive;

    // Use this for initialization
    void Start()
    {
        Activate(_isActive);
    }

    public bool IsActive
    {
        get
        {
            return _isActive;
        }
    }

    public void Activate(bool m_ActiveVehicle)
    {
        if (m_ActiveVehicle)
            ActivateVehicle();
        else
            DeactivateVehicle();        
    }

    protected virtual void ActivateVehicle()
    {
        _isActive = true;
    }
    
    protected virtual void DeactivateVehicle()
    {
        _isActive = false;
    }

}
