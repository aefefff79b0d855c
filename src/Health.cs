/*
 * Holds a current and a maximum health value. Every change, up or down, raises HealthChangeEvent
 * so bars and the health check can react. Values are not clamped, so current health can drop below
 * zero or rise above the maximum.
 */
using System;
using UnityEngine;

public class Health : MonoBehaviour
{
    [SerializeField]
    private float _currentPoint;
    [SerializeField]
    private float _healthPoint = 1;
    [SerializeField]

    private float _DecreaseHelathPoints = 5;

    public event Action HealthChangeEvent;

    void Start()
    {
    
        // Start fills health to the maximum, so reads before Start return the serialized current
        // value.
        _currentPoint = _healthPoint;
    }

    

    public void DecreaseHealth()
    {
        _currentPoint = _currentPoint - _DecreaseHelathPoints;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }

    public void DecreaseHealth(float m_healthToDecrease)
    {
        _currentPoint = _currentPoint - m_healthToDecrease;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }

    public void increaseDefaulatHealth()
    {

        // Uses the same default step as the parameterless DecreaseHealth, so one call undoes one
        // default hit.
        _currentPoint = _currentPoint + _DecreaseHelathPoints;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }

    public void increaseHealth(float m_healthToIncrease)
    {
        _currentPoint = _currentPoint + m_healthToIncrease;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }

    public float getHealth()
    {
        return _currentPoint;
    }

    public float getTotalHealth()
    {
        return _healthPoint;
    }

    public void ResetHealth()
    {
        _currentPoint = _healthPoint;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }



}
