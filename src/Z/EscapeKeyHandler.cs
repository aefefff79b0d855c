/*
 * On the frame Escape is pressed, enables one list of objects and then disables another, so an
 * object in both lists ends disabled.
 */
using UnityEngine;

namespace Z{
    public class EscapeKeyHandler : MonoBehaviour {

        public GameObject[] _ObjectsToEnable;
        public GameObject[] _ObjectsToDisable;
        

        // Update is called once per frame
        void Update () {
            if(Input.GetKeyDown(KeyCode.Escape)){
                foreach(GameObject go in _ObjectsToEnable){
                 go.SetActive(true);
                }
                foreach(GameObject go in _ObjectsToDisable){
                 go.SetActive(false);
                }
            }
        }

     
    }
}
