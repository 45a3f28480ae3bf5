/*
 * Builds each object the game's scripts expect, with the names, tags, colliders and parents they
 * look up, and keeps handles to them in public fields for the example and the tests. Build empties
 * the engine first, so each Scene starts with no objects, scripts or coroutines. The scripts'
 * Awake and Start run only when Run advances the first frame.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The scene that a scene file would hold, built in code with the names that the scripts look up.
public class Scene
{
    public GameObject player;
    public Text scoreLabel;
    public Quiz quiz;
    public GameObject quizPanel;
    public GameObject nextButton;
    public Text quizText;
    public GameObject[] quizGroups = new GameObject[8];
    public GameObject portal;
    public GameObject hidden;
    public GameObject wall;
    public GameObject realPlane;
    public GameObject fakePlane;
    public GameObject wallZone;
    public Rigidbody wallBody;

    /// <summary>
    /// Private, so every Scene comes through Build and the engine is cleared before these objects
    /// are made.
    /// </summary>
    Scene()
    {
        player = Solid("Player");
        // The tests show that touches from an object without this tag change nothing.
        player.tag = "Player";
        player.AddComponent<Rigidbody>();

        GameObject label = Make("ScoreText");
        scoreLabel = label.AddComponent<Text>();
        // Score sits beside the Text it writes; on an object without a Text it logs and pauses the
        // game.
        label.AddComponent<Score>();

        // A trigger, so a touch reaches the scripts as OnTriggerEnter.
        quiz = Solid("QuizZone", true).AddComponent<Quiz>();
        quizPanel = Make("Quiz", Make("QuizCanvas"));
        quizPanel.SetActive(false);
        GameObject background = Make("TextBackGround", quizPanel);
        nextButton = Make("NextButton", background);
        quizText = Make("QuizText", background).AddComponent<Text>();
        GameObject manager = Make("QuizManager", quizPanel);
        // One group per question, all hidden until the quiz shows them.
        for (int i = 0; i < quizGroups.Length; i++)
        {
            quizGroups[i] = Make($"Quiz{i + 1}", manager);
            quizGroups[i].SetActive(false);
        }

        GameObject destination = Make("Destination");
        destination.transform.position = new Vector3(100f, 0f, 0f);
        portal = Solid("Portal");
        portal.AddComponent<Portal>().destination = destination.transform;

        hidden = Solid("HiddenObject", true);
        hidden.AddComponent<MeshRenderer>();
        hidden.AddComponent<ShowObjs>();

        wall = Solid("Wall");
        wall.AddComponent<Wall>();

        // The prefab is an asset, not in play: it stays inactive, and only its copies run.
        GameObject thorn = Solid("Thorn", true);
        thorn.AddComponent<Thorn>();
        thorn.SetActive(false);
        realPlane = Plane("ThornPlane", thorn, true);
        fakePlane = Plane("FakeThornPlane", thorn, false);

        GameObject movingWall = Make("MovingWall");
        wallBody = movingWall.AddComponent<Rigidbody>();
        // The trigger zone is a child of MovingWall, whose Rigidbody is the one that gets pushed.
        wallZone = Solid("WallTriggerZone", true, movingWall);
        wallZone.AddComponent<WallTrigger>();
    }

    public static Scene Build()
    {
        Engine.Clear();
        return new Scene();
    }

    /// <summary>
    /// With the default 0.1 s, 30 frames make 3 s; while the engine is paused, frames do nothing.
    /// </summary>
    public static void Run(int frames, float deltaTime = 0.1f)
    {
        for (int frame = 0; frame < frames; frame++)
        {
            Engine.Frame(deltaTime);
        }
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        return gameObject;
    }

    static GameObject Solid(string name, bool isTrigger = false, GameObject parent = null)
    {
        GameObject gameObject = Make(name, parent);
        // Engine.Contact ignores any pair where either side lacks an enabled Collider, so each
        // touchable object is made here.
        gameObject.AddComponent<BoxCollider>().isTrigger = isTrigger;
        return gameObject;
    }

    static GameObject Plane(string name, GameObject thorn, bool real)
    {
        GameObject plane = Solid(name);
        // The plane's thorn appears 20 below it, at (0, -15, 50).
        plane.transform.position = new Vector3(0f, 5f, 50f);
        ThornPlane thornPlane = plane.AddComponent<ThornPlane>();
        thornPlane.real = real;
        // A serialized private field, handed in as a scene file would.
        typeof(ThornPlane).GetField("thorn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thornPlane, thorn);
        return plane;
    }
}
