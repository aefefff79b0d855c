/*
 * Switches the scene between lit and dark looks, with or without fog, and announces each switch
 * through a static event. Start picks the look from the game mode, and the level-based switch
 * reads the saved level number. ChangeEnvironment applies the lighting first and the fog second.
 * It then stores the state in a static field before raising the event, so listeners reading
 * CurrentEnvironment already see the new value.
 */
using System;
using UnityEngine;

public class Environment : MonoBehaviour
{
    /// <summary>
    /// Static, so listeners subscribe without a reference to an instance and receive the state just
    /// applied.
    /// </summary>
    public static event Action<EnvironmentStates> EnvoirnmentStateChangeEvent;


    public enum EnvironmentStates
    {
        sunny,
        night,
        sunnyFoggy,
        nightFoggy
    }

    /// <summary>
    /// Static so other code can read the last applied state without finding this component; it
    /// holds sunnyFoggy until the first switch runs.
    /// </summary>
    static public EnvironmentStates CurrentEnvironment = EnvironmentStates.sunnyFoggy;

    public GameObject mainLight;
    public GameObject skydome;

    void Start()
    {   
       // Only night_mode gives the dark foggy look; any other mode gives the lit foggy look.
       ChangeEnvironment(Z.GameManager.Instance.gameMode == Z.GameMode.night_mode ? EnvironmentStates.nightFoggy : EnvironmentStates.sunnyFoggy);
    }

    public void SetEnvoinmentAccordingToLevel()
    {
        // A missing key reads as 0, which falls to the default case and gives the lit foggy look.
        // For example level 5 gives nightFoggy and level 7 gives sunnyFoggy.
        switch (PlayerPrefs.GetInt(GameConstants.keyForLevel))
        {
            case 1:
                ChangeEnvironment(EnvironmentStates.sunnyFoggy);
            break;
                case 2:
                ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
                    case 3:
                    ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                        break;
                        case 4:
                        ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                            break;
                            case 5:
                            ChangeEnvironment(EnvironmentStates.nightFoggy);
                            break;
                                case 6:
                                ChangeEnvironment(EnvironmentStates.nightFoggy);
                                break;
                                    case 7:
                                    ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                                    break;
                                        case 8:
                                        ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                                        break;
                                            case 9:
                                            ChangeEnvironment(EnvironmentStates.nightFoggy);
                                            break;
                                            case 10:
                                            ChangeEnvironment(EnvironmentStates.nightFoggy);
            break;
                                                case 11:
                                                
                                                break;
                                                    case 12:
                                                    
                                                    break;
                                                        case 13:
                                                        
                                                        break;
                                                            case 14:
                                                           
                                                            break;
                                                            case 15:
                
                                                            break;
                                                                case 16:
                                                                
                                                                break;
                                                                    case 17:
                                                                    
                                                                    break;
                                                                        case 18:
                                                                        
                                                                        break;
                                                                            case 19:
                                                                           
                                                                            break;
                                                                            case 20:
                                                                            
                                                                            break;
            default:
                            ChangeEnvironment(EnvironmentStates.sunnyFoggy);
            break;
        }
    }
    public void ChangeEnvironment(EnvironmentStates env_state)
    {
        // Night and day both turn fog off, so fog must be switched on after them; reversing the
        // order would leave the foggy states without fog.
        switch (env_state)
        {
            case EnvironmentStates.night:
                Night();
                break;
            case EnvironmentStates.nightFoggy:
                Night();
                FogyyEnvironment();
                break;
            case EnvironmentStates.sunny:
                day();
                break;
            case EnvironmentStates.sunnyFoggy:
                day();
                FogyyEnvironment();
                break;
            // Values outside the enum change no lighting here, yet they are still stored and
            // announced below.
            default:
                break;
        }
        CurrentEnvironment = env_state;

        if (EnvoirnmentStateChangeEvent != null)
        {
            EnvoirnmentStateChangeEvent(CurrentEnvironment);
        }
    }

 

    void FogyyEnvironment()
    {
        RenderSettings.fog = true;
    }

    /// <summary>
    /// Dark look: hides the main light and sky dome, and clears fog so the caller decides whether
    /// to add it.
    /// </summary>
    void Night()
    {        
        mainLight.SetActive(false);
        skydome.SetActive(false);
        RenderSettings.fog = false;
    }

    /// <summary>
    /// Lit look: shows the main light and sky dome, and clears fog for the same reason.
    /// </summary>
    void day()
    {
        mainLight.SetActive(true);
        skydome.SetActive(true);
        RenderSettings.fog = false;
    }
}
