/*
 * Scene component whose empty Awake performs no work.
 */
using UnityEngine;

public class SplashScene : MonoBehaviour {

    void Awake()
    {
    }

}
