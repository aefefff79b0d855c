/*
 * Mirrors a Health component on a fill bar and optional percent text, updating on each health
 * change while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleBarByHealth : MonoBehaviour {

    public Image _bar;

    public Health _health;
    public TextMesh _text;

    private void OnEnable()
    {
        _health.HealthChangeEvent += ScaleBar;
    }

    void Start()
    {    
        if(_text)
        _text.text = _bar.fillAmount*100 + " %";
    }
    public void ScaleBar()
    {
        Debug.Log("ScalBAr");
        // For example health 0.5 of 1 fills half the bar and shows "50 %".
        _bar.fillAmount = _health.getHealth()/ _health.getTotalHealth();
        if (_text){
                _text.text = _bar.fillAmount*100 + " %";
        }
    }

    private void OnDisable()
    {
        _health.HealthChangeEvent -= ScaleBar;
    }


}
