using UnityEngine;

namespace Assets.Script.IntergrationTest
{
    public class TestXMLCom : MonoBehaviour {
        // Use this for initialization
        void Start()
        {
            
        }

        // Update is called once per frame
        void Update()
        {

        }
               
    }
}
