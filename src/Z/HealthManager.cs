/*
 * Watches player health and ends the round as a failure when it reaches zero or less. ResetHealth
 * restores full health and unpauses, which restores the time scale and the level timer.
 */
using UnityEngine;

namespace Z{
public class HealthManager : MonoBehaviour {

    public GamePlayManager _GamePlayManager;
	
    public Health _PlayerHealth;

    private void OnEnable()
    {
        _PlayerHealth.HealthChangeEvent += CheckPlayerHealth;
    }
    private void OnDisable()
    {
        _PlayerHealth.HealthChangeEvent -= CheckPlayerHealth;
    }

    public void CheckPlayerHealth()
    {
        Debug.Log("Player Health Decreased: " + _PlayerHealth.getHealth());
        if (_PlayerHealth.getHealth() <= 0)
        {
            _GamePlayManager.GameOver(GameOverState.Fail);
        }
    }

    public void ResetHealth()
    {
        _PlayerHealth.ResetHealth();
        _GamePlayManager.PauseGamePlay = false;
    }
	
	
	
}
}
