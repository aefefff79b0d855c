/*
 * Shows parking progress for one area as a fill image and a looping sound. On success it swaps the
 * sprite, plays a finish sound, hides the cash objects and destroys the area's parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingArea : MonoBehaviour
{

    private bool _AreaParked;
    public bool AreaParked
    {
        get
        {
            return _AreaParked;
        }set{
            _AreaParked = value;
            if(_AreaParked){
                AreaIsParked();
            }
            else{
                AreaParkingFailed();
            }
        }
    }
    public Sprite _ParkedSprite;
    public Image m_ParkingImage;
    public AudioSource m_ParkingAudioSource;
    public AudioClip _ParkingSound;
    public AudioClip _ParkedSound;

    public GameObject _CashObjects;
    public float parkingTime = 5;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void RunningTimer(float m_timer)
    {
        // Fill is elapsed time over required time; 2.5 of 5 seconds gives half.
        float timer = m_timer / parkingTime;
        m_ParkingImage.fillAmount = timer;
        // Starts the loop only when nothing is playing, so repeated calls each frame do not
        // restart it.
        if (!m_ParkingAudioSource.isPlaying)
        {
            m_ParkingAudioSource.clip = _ParkingSound;
            m_ParkingAudioSource.Play();
        }
    }

    public void StoppingTimer(float m_timer)
    {
        m_ParkingImage.fillAmount = 1;
        m_ParkingAudioSource.Stop();
    }

    void AreaIsParked(){
        m_ParkingAudioSource.Stop();
        m_ParkingImage.overrideSprite = _ParkedSprite;
        m_ParkingAudioSource.PlayOneShot(_ParkedSound);
        _CashObjects.SetActive(false);
        // Destroys the parent after one second, which removes this component with it.
        Destroy(transform.parent.gameObject,1);
    }

    void AreaParkingFailed(){
        
    }

}
