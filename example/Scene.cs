using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that a scene file would hold, with the objects that the scripts look up
/// by name, and runs its frames.
/// </summary>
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

    public static Scene Build()
    {
        Engine.Clear();
        Scene scene = new Scene();
        scene.player = Solid("Player");
        scene.player.tag = "Player";
        scene.player.AddComponent<Rigidbody>();

        GameObject label = Make("ScoreText");
        scene.scoreLabel = label.AddComponent<Text>();
        label.AddComponent<Score>();

        scene.quiz = Solid("QuizZone", true).AddComponent<Quiz>();
        scene.quizPanel = Make("Quiz", Make("QuizCanvas"));
        scene.quizPanel.SetActive(false);
        GameObject background = Make("TextBackGround", scene.quizPanel);
        scene.nextButton = Make("NextButton", background);
        scene.quizText = Make("QuizText", background).AddComponent<Text>();
        GameObject manager = Make("QuizManager", scene.quizPanel);
        for (int i = 0; i < scene.quizGroups.Length; i++)
        {
            scene.quizGroups[i] = Make($"Quiz{i + 1}", manager);
            scene.quizGroups[i].SetActive(false);
        }

        GameObject destination = Make("Destination");
        destination.transform.position = new Vector3(100f, 0f, 0f);
        scene.portal = Solid("Portal");
        scene.portal.AddComponent<Portal>().destination = destination.transform;

        scene.hidden = Solid("HiddenObject", true);
        scene.hidden.AddComponent<MeshRenderer>();
        scene.hidden.AddComponent<ShowObjs>();

        scene.wall = Solid("Wall");
        scene.wall.AddComponent<Wall>();

        // The prefab is an asset, not in play: it stays inactive, and only its copies run.
        GameObject thorn = Solid("Thorn", true);
        thorn.AddComponent<Thorn>();
        thorn.SetActive(false);
        scene.realPlane = Plane("ThornPlane", thorn, true);
        scene.fakePlane = Plane("FakeThornPlane", thorn, false);

        GameObject movingWall = Make("MovingWall");
        scene.wallBody = movingWall.AddComponent<Rigidbody>();
        scene.wallZone = Solid("WallTriggerZone", true, movingWall);
        scene.wallZone.AddComponent<WallTrigger>();
        return scene;
    }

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
        gameObject.AddComponent<BoxCollider>().isTrigger = isTrigger;
        return gameObject;
    }

    static GameObject Plane(string name, GameObject thorn, bool real)
    {
        GameObject plane = Solid(name);
        plane.transform.position = new Vector3(0f, 5f, 50f);
        ThornPlane thornPlane = plane.AddComponent<ThornPlane>();
        thornPlane.real = real;
        // A serialized private field, handed in as a scene file would.
        typeof(ThornPlane).GetField("thorn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thornPlane, thorn);
        return plane;
    }
}
