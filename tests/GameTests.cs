/*
 * Checks each game script by touching the built scene and advancing frames, then asserting on
 * positions, velocities, texts and what is shown. xunit makes a new instance for each test, so
 * every test gets a fresh Scene from Build and one frame that runs every script's Awake and Start
 * before it acts.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scene is shared, so the tests stay in this one class, which xunit runs one at a time.
public class GameTests
{
    readonly Scene scene = Scene.Build();
    Rigidbody body => scene.player.GetComponent<Rigidbody>();

    public GameTests()
    {
        Scene.Run(1);
    }

    /// <summary>
    /// Reports the touch on a plane and returns the thorn it spawned, found by its clone name, or
    /// null if none was spawned.
    /// </summary>
    GameObject Step(GameObject plane)
    {
        Engine.Contact(scene.player, plane);
        return GameObject.Find("Thorn(Clone)");
    }

    [Fact]
    public void ScoreShowsRoundedSecondsAndInitScoreCountsAgainFromZero()
    {
        // With the constructor's frame, 30 frames of 0.1 s make 3 s.
        Scene.Run(29);
        Assert.Equal("Score : 3", scene.scoreLabel.text);
        // Resets the count to zero before the half-second frames.
        scene.scoreLabel.GetComponent<Score>().InitScore();
        Scene.Run(5, 0.5f);
        // 2.5 s: halves round to even.
        Assert.Equal("Score : 2", scene.scoreLabel.text);
    }

    [Fact]
    public void ScoreWithoutTextLogsAndPausesTheGame()
    {
        StringWriter console = new StringWriter();
        Console.SetOut(console);
        // A Score with no Text beside it logs and pauses the game, so the later frames do nothing
        // and the scene's label keeps what the constructor's frame wrote.
        new GameObject("Bare").AddComponent<Score>();
        Scene.Run(10);
        Assert.Contains("UnityEngine.UI.Text이 존재하지 않습니다.", console.ToString());
        Assert.Equal("Score : 0", scene.scoreLabel.text);
    }

    [Fact]
    public void QuizTypesQuestionThenAnswerThenNextQuestion()
    {
        Engine.Contact(scene.player, scene.quiz.gameObject);
        // After 0.3 s only the start of the question is shown, and no answer group yet.
        Scene.Run(3);
        Assert.Equal("아래", scene.quizText.text);
        Assert.False(scene.quizGroups[0].activeSelf);
        Engine.Contact(scene.player, scene.quiz.gameObject);
        Scene.Run(40);
        Assert.EndsWith("뽑으시오.", scene.quizText.text);
        Assert.True(scene.quizGroups[0].activeSelf);
        // Answering hides the group at once, before any frame runs.
        scene.quiz.QuizTextButton(3);
        Assert.False(scene.quizGroups[0].activeSelf);
        Scene.Run(1);
        Assert.Equal("3", scene.quizText.text);
        Assert.True(scene.nextButton.activeSelf);
        scene.quiz.QuizNextButton();
        // Another 4 s types the next question and shows its group.
        Scene.Run(40);
        Assert.True(scene.quizGroups[1].activeSelf);
    }

    [Fact]
    public void QuizClosesAfterTheEighthQuestionAndDoesNotReopen()
    {
        Engine.Contact(scene.player, scene.quiz.gameObject);
        for (int i = 0; i < 8; i++)
        {
            Scene.Run(40);
            scene.quiz.QuizTextButton(i);
            Scene.Run(1);
            scene.quiz.QuizNextButton();
        }
        Assert.False(scene.quizPanel.activeSelf);
        // After the eighth question, a new touch leaves the panel closed.
        Engine.Contact(scene.player, scene.quiz.gameObject);
        Assert.False(scene.quizPanel.activeSelf);
    }

    [Fact]
    public void PortalMovesThePlayerToTheDestination()
    {
        Engine.Contact(scene.player, scene.portal);
        Assert.Equal(new Vector3(100f, 0f, 0f), scene.player.transform.position);
    }

    [Fact]
    public void ShowObjsIsHiddenUntilThePlayerEntersAndStaysShown()
    {
        MeshRenderer render = scene.hidden.GetComponent<MeshRenderer>();
        // Already hidden after the constructor's frame.
        Assert.False(render.enabled);
        Engine.Contact(scene.player, scene.hidden);
        Scene.Run(5);
        Assert.True(render.enabled);
    }

    [Fact]
    public void ThornPlaneSpawnsAThornTwentyUnitsBelow()
    {
        Assert.Equal(new Vector3(0f, -15f, 50f), Step(scene.realPlane).transform.position);
    }

    [Fact]
    public void ThornRisesAUnitAFrameAndPushesThePlayerBackAndUp()
    {
        GameObject thorn = Step(scene.realPlane);
        // From -15, two frames raise it to -13.
        Scene.Run(2);
        Assert.Equal(-13f, thorn.transform.position.y);
        Engine.Contact(scene.player, thorn);
        Assert.True(body.velocity.x < 0f && body.velocity.y > 0f);
    }

    [Fact]
    public void FakePlaneThornRisesButDoesNotPush()
    {
        GameObject thorn = Step(scene.fakePlane);
        Scene.Run(2);
        // The fake plane's thorn rises the same way, but touching it leaves the velocity at zero.
        Engine.Contact(scene.player, thorn);
        Assert.Equal(-13f, thorn.transform.position.y);
        Assert.Equal(new Vector3(), body.velocity);
    }

    [Fact]
    public void WallPushesTheFirstHitOnlyAndThenLetsThrough()
    {
        // The wall is solid at first, so this is a collision that pushes the Player back and up
        // and turns the wall into a trigger.
        Engine.Contact(scene.player, scene.wall);
        Vector3 pushed = body.velocity;
        Assert.True(pushed.x < 0f && pushed.y > 0f);
        Assert.True(scene.wall.GetComponent<BoxCollider>().isTrigger);
        // This is now a trigger contact, which adds nothing to the velocity.
        Engine.Contact(scene.player, scene.wall);
        Assert.Equal(pushed, body.velocity);
    }

    [Fact]
    public void WallTriggerPushesTheParentOnceAfterTriggerTime()
    {
        Engine.Contact(scene.player, scene.wallZone);
        // 2.9 s after the touch nothing has moved; 20 more frames give exactly one push of -2 on
        // x.
        Scene.Run(29);
        Assert.Equal(0f, scene.wallBody.velocity.x);
        Scene.Run(20);
        Assert.Equal(new Vector3(-2f, 0f, 0f), scene.wallBody.velocity);
    }

    [Fact]
    public void NonPlayerTouchesChangeNothing()
    {
        GameObject thorn = Step(scene.realPlane);
        // Renamed so that the final Find only sees a thorn spawned by the untagged touches.
        thorn.name = "FirstThorn";
        scene.player.tag = "Untagged";
        foreach (GameObject target in new[] { scene.quiz.gameObject, scene.portal, scene.hidden, scene.wall, thorn, scene.fakePlane, scene.wallZone })
        {
            Engine.Contact(scene.player, target);
        }
        // Lets any delayed effect, such as the wall trigger's push, come due before the checks.
        Scene.Run(40);
        Assert.False(scene.quizPanel.activeSelf);
        Assert.Equal(0f, scene.player.transform.position.x);
        Assert.False(scene.hidden.GetComponent<MeshRenderer>().enabled);
        Assert.False(scene.wall.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal(new Vector3(), body.velocity);
        Assert.Null(GameObject.Find("Thorn(Clone)"));
        Assert.Equal(new Vector3(), scene.wallBody.velocity);
    }
}
