/*
 * Drives the level selection screen: it unlocks buttons up to the unlocked level and highlights a
 * chosen level. It then saves the choice and loads the play scene in the background. Selecting a
 * level starts the load at once through OnPlay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Z;

public class LevelSelection : MonoBehaviour
{
    int lastno;
    public GameObject[] Level;
    public GameObject[] LockButtons;
    public GameObject Loading;
    public AudioClip buttonaudio;
    Sprite NormelImg;
    public Text _progressText;
    private void Awake()
    {
       
    }
    // Use this for initialization
    void Start () {
        lastno = 0;
        int currentlevel =   GameManager.Instance.UnlockedLevel;
        print("Level Number "+currentlevel);
        // Each hidden lock overlay opens one button; UnlockedLevel 3 hides the first three, and
        // the length check stops at the number of buttons.
        for (int i = 0; i < currentlevel && i < LockButtons.Length; i++)
        {
            LockButtons[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
        
               
    }
    public void OnLevelSelect(int no)
    {
        // Level numbers are 1-based; an active lock overlay means the level is still locked.
        if(!LockButtons[no-1].gameObject.activeInHierarchy)
        {
            print("OnLevelSelect " + no);
            Camera.main.GetComponent<AudioSource>().PlayOneShot(buttonaudio);

            // lastno holds the previous 1-based choice, so it is shifted to an index before its
            // highlight is cleared; with no earlier choice, index 0 is cleared. For example
            // choosing 2 after 4 resets index 3 and grays index 1.
            if (lastno != 0)
            {
                lastno -= 1;
            }
            Level[lastno].gameObject.GetComponent<Image>().color = Color.white;
            Level[no-1].gameObject.GetComponent<Image>().color = Color.gray;
            lastno = no;
            OnPlay();
        }
        else
        {
            print("Level Is  Locked");
        }
        
        
      
    }
    public void OnPlay()
    {
        // Zero means nothing was chosen yet, so nothing is loaded.
        if (lastno != 0)
        {
            print("OnPlayCall");
            print(lastno);

            Loading.SetActive(true);
            PlayerPrefs.SetInt(GameConstants.keyForLevel, lastno);
             PlayerPrefs.Save();
            GameManager.Instance.SelectedLevel = lastno;
            
            StartCoroutine(LoadNextScene());

        }
    }


    IEnumerator LoadNextScene()
    {
       
       AsyncOperation m_asyncOperation = SceneManager.LoadSceneAsync(2,LoadSceneMode.Single);
       m_asyncOperation.allowSceneActivation = false;
        // Unity stops reporting progress at 0.9 while activation is held back, so passing 0.89
        // means everything but activation is done.
        while(m_asyncOperation.progress <= 0.89f){
            _progressText.text = m_asyncOperation.progress.ToString();
            yield return null;
        }
        m_asyncOperation.allowSceneActivation= true;

    }

    public void OnBack()
    {
        Loading.SetActive(true);
        Camera.main.GetComponent<AudioSource>().PlayOneShot(buttonaudio);
        Application.LoadLevel(0);
    }
}
