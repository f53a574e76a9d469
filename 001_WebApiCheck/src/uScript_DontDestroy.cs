/*
 * Marks its GameObject to survive scene loads as soon as the component wakes.
 */
using UnityEngine;

    public class uScript_DontDestroy : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(this.gameObject);
        }
    }
