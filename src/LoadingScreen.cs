/*
 * Shows a loading overlay while a scene loads asynchronously: GotoLevel stores the scene name and
 * sets Go, Update starts DisplayLoadingScreen on the next frame and clears Go, and the coroutine
 * updates the bar and percentage text until the load is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
    public string levelToLoad;
    public GameObject background;
    public Text text;
    public GameObject progressBar;
    public GameObject progressBarBg;
    int loadProgress;
    public bool Go;

    void Start()
    {
        background.SetActive(false);
        text.enabled = false;
        progressBar.SetActive(false);
        progressBarBg.SetActive(false);
    }

    void Update()
    {
        if(Go){
            StartCoroutine(DisplayLoadingScreen(levelToLoad));
            Go = false;
        }
    }

    public void GotoLevel(string level){
        levelToLoad = level;
        Go = true;
    }

    IEnumerator DisplayLoadingScreen(string level)
    {
        background.SetActive(true);
        text.enabled = true;
        progressBar.SetActive(true);
        progressBarBg.SetActive(true);
        progressBar.transform.localScale = new Vector3(loadProgress, progressBar.transform.localScale.y, progressBar.transform.localScale.z);
        text.text = "LOADING " + loadProgress + "%";

        AsyncOperation async = SceneManager.LoadSceneAsync(level);

        while (!async.isDone)
        {
            loadProgress = (int)(async.progress * 100);
            text.text = "LOADING " + loadProgress + "%";
            // The bar's x scale is the raw progress fraction, so 0.45 gives a bar at 45 percent
            // width while the text shows LOADING 45%.
            progressBar.transform.localScale = new Vector3(async.progress, progressBar.transform.localScale.y, progressBar.transform.localScale.z);
            // Yields one frame per pass so the UI redraws while loading continues.
            yield return null;
        }

        background.SetActive(false);
        text.enabled = false;
        progressBar.SetActive(false);
        progressBarBg.SetActive(false);
    }
}
