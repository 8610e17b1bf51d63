/*
 * Spawns coin prefabs on a repeating timer, shows the player's coin count and toggles the
 * game-over UI. Start finds the Player and starts spawning, GameOver stops the timer, and
 * RestartGame reloads the scene.
 */
using UnityEngine;
using TMPro;

public class GameManager : MonoBehaviour
{
    public GameObject coin;
    public GameObject gameOver;
    public GameObject restartBtn;

    public Player player;

    public TextMeshProUGUI scoreText;

    public Transform coinPosition;

    public float randomCoinX;

    void Awake()
    {
        
    }
    
    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<Player>();

        StartSpawning();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void StartSpawning()
    {
        // The first coin appears after 0.5 seconds and then one every 2 seconds. The method is
        // looked up by this name string, so it must match CoinSpawner or nothing spawns.
        InvokeRepeating("CoinSpawner", 0.5f, 2f);
    }

    public void UpdateScore()
    {
        scoreText.text = "Coins: " + player.score;
    }

    public void CoinSpawner() 
    {
        Vector3 coinSpawnPos = coinPosition.position;

        // Only x is randomised, within -2 to 2, while y and z come from coinPosition.
        coinSpawnPos.x = Random.Range(-2f, 2f);

        Instantiate(coin, coinSpawnPos, Quaternion.identity);
    }

    public void RestartGame()
    {
        gameOver.SetActive (false); 
        restartBtn.SetActive(false);
        UnityEngine.SceneManagement.SceneManager.LoadScene("CoinCollector"); 
        player.transform.position = new Vector3(0f, -3f, 0f); 
    }

    public void GameOver()
    {
        gameOver.SetActive(true);
        restartBtn.SetActive(true);
        CancelInvoke("CoinSpawner");
    }
}
