using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject gameOverPanel;
    public GameObject levelCompletePanel;

    void Awake()
    {
        instance = this;
    }

    public void GameOver()
    {
        gameOverPanel.SetActive(true);
    }

    /// <summary>
    /// The next level's order is taken once the scene is loaded again.
    /// </summary>
    public void LevelComplete()
    {
        Preferences.Instance.Level += 1;
        levelCompletePanel.SetActive(true);
    }
}
