using UnityEngine;

[System.Serializable]
public partial class Pause : MonoBehaviour
{

    // Scipt to show quit button when paused with Escape

    // Update is called once per frame
    public virtual void Update()
    {
        // Each Escape press flips the paused state.
        if (Input.GetKeyDown(KeyCode.Escape))
            if (paused) paused = false;
            else paused = true;

        // The QUIT text and its collider switch together, so the button is clickable only while it
        // is visible.
        if (paused == true)
        {
            ((TextMesh)GameObject.Find("QUIT").GetComponent(typeof(TextMesh))).renderer.enabled = true;
            GameObject.Find("QUIT").collider.enabled = true;
        }

        if (paused == false)
        {
            ((TextMesh)GameObject.Find("QUIT").GetComponent(typeof(TextMesh))).renderer.enabled = false;
            GameObject.Find("QUIT").collider.enabled = false;
        }


    }

    public virtual void Main()
    {
    }
}
