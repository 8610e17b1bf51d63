// Stands in for the Unity engine: a plain list of game objects that the start steps.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject() => scene.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public static T FindObjectOfType<T>() where T : GameObject => (T)scene.Find(o => o is T);
    public static void Destroy(GameObject gameObject) => scene.Remove(gameObject);
    /// <summary>
    /// Copies only the tag and the position and ignores rotation, unlike Unity, which clones the
    /// whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { tag = original.tag, transform = { position = position } };
    public void SendMessage(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    // One physics step of 0.02 s.
    public static void Step()
    {
        // Inactive objects are still updated here, unlike Unity.
        foreach (var gameObject in scene.ToArray())
        {
            gameObject.SendMessage("FixedUpdate");
            gameObject.SendMessage("Update");
            (gameObject as MonoBehaviour)?.InvokeIfDue();
        }
        foreach (var coin in scene.ToArray())
        {
            if (coin.tag != "Coin") continue;
            coin.transform.position.y -= 0.1f;
            foreach (var gameObject in scene.ToArray())
                if (Vector2.Distance(coin.transform.position, gameObject.transform.position) <= 0.5f)
                    gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = coin });
        }
    }
}

public class MonoBehaviour : GameObject
{
    string invokeName;
    float invokeTime, invokeRate;

    public T GetComponent<T>() where T : class => this as T;
    public void InvokeRepeating(string methodName, float time, float repeatRate) => (invokeName, invokeTime, invokeRate) = (methodName, time, repeatRate);
    public void CancelInvoke(string methodName) { if (invokeName == methodName) invokeName = null; }

    internal void InvokeIfDue()
    {
        if (invokeName == null || (invokeTime -= 0.02f) > 0.01f) return;
        invokeTime += invokeRate;
        SendMessage(invokeName);
    }
}

public class Transform { public Vector3 position; }
public class Rigidbody2D { }
public class Collision2D { public GameObject gameObject; }
public struct Quaternion { public static Quaternion identity; }

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// Returns the position unchanged, unlike Unity, which converts screen pixels to world
    /// coordinates.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseButton;
    /// <summary>
    /// Ignores which button is asked for, unlike Unity.
    /// </summary>
    public static bool GetMouseButton(int button) => mouseButton;
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;

    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0f);
    public static float Distance(Vector2 a, Vector2 b) => System.MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
    {
        float distance = Distance(current, target);
        if (distance <= maxDistanceDelta) return target;
        return new(current.x + (target.x - current.x) / distance * maxDistanceDelta, current.y + (target.y - current.y) / distance * maxDistanceDelta);
    }
}
