/*
 * Keeps one persistent music object across scene loads; any later copy destroys its own GameObject
 * in Awake.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    static MusicPlayer _instance;

    // Use this for initialization
    void Awake()
    {
        if (!_instance)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }
}
