/*
 * Shows short-lived text pop-ups on this Canvas. Start loads the TIP prefab from Resources; each
 * ShowMessage clones it, puts the text on its first child, and destroys the clone 1.5 seconds
 * later. Start must run before ShowMessage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class TIP : MonoBehaviour
{
    public GameObject Msg;

    public Transform _Canvas;
    // Use this for initialization
    void Start()
    {
        Msg = Resources.Load("TIP", typeof(GameObject)) as GameObject;
        _Canvas = GetComponent<Canvas>().transform;
    }


    public void ShowMessage(string msg)
    {
        GameObject temp = Instantiate(Msg, _Canvas);
        temp.transform.GetChild(0).GetComponent<Text>().text = msg;
        // Moving it last among its siblings draws it above earlier messages.
        temp.transform.SetAsLastSibling();

        if (!temp.activeInHierarchy)
        {
            temp.SetActive(true);
        }
        StartCoroutine(_OnDestroy(temp));
    }

    public IEnumerator _OnDestroy(GameObject obj)
    {
        yield return new WaitForSeconds(1.5f);
        DestroyImmediate(obj);

    }
}
