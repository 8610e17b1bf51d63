/*
 * Moves the player sideways toward where the mouse is held and counts the coins it hits. Update
 * records the target, FixedUpdate moves toward it, and each coin hit raises score and has
 * GameManager refresh the text.
 */
using UnityEngine;


public class Player : MonoBehaviour
{
    public float speed;
    public Vector2 movePosition;

    private Vector3 targetPosition;

    public int score;

    public Rigidbody2D rigidBody;

    public GameManager gameManager;
    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        rigidBody = GetComponent<Rigidbody2D>();

        movePosition = (Vector2)transform.position; 
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            targetPosition.z = 10f;
            
            targetPosition.y = -3.5f;

            movePosition = (Vector2)targetPosition;
        }
        
    }

    void FixedUpdate()
    {
        // speed is the distance moved per physics step, not per second. With Unity's default 0.02
        // s fixed step, a speed of 0.1 gives 5 units per second.
        transform.position = Vector2.MoveTowards(transform.position, movePosition, speed);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Coin")
        {
            score++;
            gameManager.UpdateScore();

            Destroy(collision.gameObject);
        }
    }
}
