/*
 * Flips the remote object's active state each time the chosen key is pressed; Toggle is public, so
 * other code can flip it as well.
 */
using UnityEngine;

public class DisableObjectOnKey : MonoBehaviour
{
    public GameObject remote;
    public KeyCode key;

    // Use this for initialization
    void Start()
    {

    }

    public void Toggle()
    {
        if (remote.activeSelf)
        {
            remote.SetActive(false);
        } else
        {
            remote.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Without a remote, key presses are ignored.
        if (remote == null) return;
        if (Input.GetKeyDown(key))
        {
            Toggle();
        }
    }
}
