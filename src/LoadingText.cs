using UnityEngine;
using System.Collections;

// Shows the menu level's load progress and reveals the escape prompt once it is loaded
[System.Serializable]
public class LoadingText : MonoBehaviour
{
    public float percentageLoaded;
    private GameObject textMeshObject;

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // Cleared on every start so IsLoaded reads 1 only once the Menu level has fully streamed
        // in.
        PlayerPrefs.SetInt("IsLoaded", 0);
        textMeshObject = GameObject.Find("LoadingText");
        yield return new WaitForSeconds(1);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Stream progress runs from 0 to 1; only an exact 1 counts as loaded and shows the Escape
        // prompt.
        if (Application.GetStreamProgressForLevel("Menu") == 1)
        {
            GameObject.Find("Escape").renderer.enabled = true;
            ((TextMesh)textMeshObject.GetComponent(typeof(TextMesh))).text = "100";
            PlayerPrefs.SetInt("IsLoaded", 1);
        }
        else
        {
            // Example: progress 0.42 is shown as 42.
            percentageLoaded = Application.GetStreamProgressForLevel("Menu") * 100;
            ((TextMesh)textMeshObject.GetComponent(typeof(TextMesh))).text = percentageLoaded.ToString();
        }


    }

    public virtual void Main()
    {
    }
}
