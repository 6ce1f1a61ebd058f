/*
 * Keeps the score text and the game-over overlay; RestartGame reloads the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Logic : MonoBehaviour
{
    public int playerScore;
    public Text scoreText;
    public GameObject gameOverOverlay;

    [ContextMenu("Add one score")]
    public void AddScore(int scoreToAdd)
    {
        playerScore = playerScore + scoreToAdd;
        scoreText.text = playerScore.ToString();
    }

    [ContextMenu("Restart game")]
    public void RestartGame()
    {
        // Reloading by name rebuilds the scene from its saved state, so the score and spawned
        // objects reset.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void GameOver()
    {
        gameOverOverlay.SetActive(true);
    }
}
