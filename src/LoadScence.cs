/*
 * Loads the scene saved under the PlayerPrefs key "last", or "lv1" if none is saved, after waiting
 * WaitTime seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadScence : MonoBehaviour
{
    [SerializeField]
    private float WaitTime;
    private string ScenceName;

    private void Start()
    {
        ScenceName = PlayerPrefs.GetString("last", "lv1");
        // A scene that is already active is not loaded again.
        if (SceneManager.GetActiveScene().name != ScenceName)
            StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        yield return new WaitForSeconds(WaitTime);
        SceneManager.LoadScene(ScenceName);
    }
}
