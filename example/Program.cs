// The start: plays the scene CoinCollector on the engine stand-in, one line of input a second.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// LoadScene builds the scene by calling this delegate, so it must be set before the load below.
SceneManager.load = CoinCollector;
SceneManager.LoadScene("CoinCollector");
for (string line; (line = Console.ReadLine()) != null;)
{
    var gameManager = GameObject.FindObjectOfType<GameManager>();
    if (line == "over") gameManager.GameOver();
    if (line == "restart" && gameManager.restartBtn.activeSelf) gameManager.RestartGame();
    // A numeric line holds the button at that x. Any other line releases the button, and the
    // failed parse leaves x at 0. For example, "1.5" presses at 1.5.
    Input.mouseButton = float.TryParse(line, out float x);
    Input.mousePosition = new(x, 0f, 0f);
    // Fifty steps of 0.02 s make one second of play for each input line.
    for (int i = 0; i < 50; i++) GameObject.Step();
    gameManager = GameObject.FindObjectOfType<GameManager>();
    var coins = GameObject.scene.Where(o => o.tag == "Coin" && o.transform.position.y > -5f).Select(o => $" {o.transform.position.x:0.0}");
    Console.WriteLine($"{gameManager.scoreText.text}, catcher {gameManager.player.transform.position.x:0.0}, coins{string.Concat(coins)}, over {gameManager.gameOver.activeSelf}");
}

static void CoinCollector(string sceneName)
{
    var coin = new GameObject { tag = "Coin" };
    // Taken out of the scene at once, so Step never moves or collides it. Instantiate reads only
    // its tag.
    GameObject.Destroy(coin);
    new Player { speed = 0.1f, transform = { position = new(0f, -3.5f, 0f) } };
    new GameManager { coin = coin, gameOver = new() { activeSelf = false }, restartBtn = new() { activeSelf = false }, scoreText = new() { text = "Coins: 0" }, coinPosition = new() { position = new(0f, 5f, 0f) } };
}
