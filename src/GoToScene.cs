/*
 * Going starts a coroutine that waits Time seconds of scaled game time, then loads the scene named
 * by Scene.
 */
using System.Collections;
using UnityEngine;

public class GoToScene : MonoBehaviour
{
    public float Time;
    public string Scene;


 public void Going ()
    {
        StartCoroutine(Use());
    }
    public IEnumerator Use ()
    {
        yield return new WaitForSeconds(Time);
        Application.LoadLevel(Scene);
    }
    
}
