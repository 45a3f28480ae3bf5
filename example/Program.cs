using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Does the engine's part: builds the scene, then walks the Player through it, a printed line a step.
Scene scene = Scene.Build();
Scene.Run(30);
Console.WriteLine($"Score after 3 s: {scene.scoreLabel.text}");

Engine.Contact(scene.player, scene.quiz.gameObject);
for (int i = 0; i < scene.quizGroups.Length; i++)
{
    Until(() => scene.quizGroups[i].activeSelf);
    string question = scene.quizText.text;
    bool groupShown = scene.quizGroups[i].activeSelf;
    scene.quiz.QuizTextButton(i);
    Until(() => scene.nextButton.activeSelf);
    Console.WriteLine($"Question {i + 1}: \"{question}\", Quiz{i + 1} shown: {groupShown}, answer {i}: \"{scene.quizText.text}\", NextButton shown: {scene.nextButton.activeSelf}");
    scene.quiz.QuizNextButton();
}
Console.WriteLine($"Quiz closed: {!scene.quizPanel.activeSelf}");

Engine.Contact(scene.player, scene.portal);
Console.WriteLine($"Portal: the Player lands at {scene.player.transform.position}");

MeshRenderer render = scene.hidden.GetComponent<MeshRenderer>();
bool shownBefore = render.enabled;
Engine.Contact(scene.player, scene.hidden);
Console.WriteLine($"Hidden object shown before: {shownBefore}, after the Player enters: {render.enabled}");

Rigidbody body = scene.player.GetComponent<Rigidbody>();
Engine.Contact(scene.player, scene.wall);
Console.WriteLine($"Wall: Player velocity {body.velocity}, lets it through now: {scene.wall.GetComponent<BoxCollider>().isTrigger}");

foreach (GameObject plane in new[] { scene.realPlane, scene.fakePlane })
{
    Engine.Contact(scene.player, plane);
    GameObject thorn = GameObject.Find("Thorn(Clone)");
    // Renamed, so that the next plane's thorn is the one found.
    thorn.name = plane.name + " thorn";
    Scene.Run(5);
    body.velocity = new Vector3();
    Engine.Contact(scene.player, thorn);
    Console.WriteLine($"{plane.name}: the thorn rises to {thorn.transform.position} in 5 frames; its touch gives the Player velocity {body.velocity}");
}

Engine.Contact(scene.player, scene.wallZone);
Scene.Run(20);
Vector3 early = scene.wallBody.velocity;
Scene.Run(15);
Console.WriteLine($"WallTrigger: wall velocity {early} after 2 s, {scene.wallBody.velocity} after 3.5 s");

void Until(Func<bool> done)
{
    for (int frame = 0; frame < 100 && !done(); frame++)
    {
        Scene.Run(1);
    }
}
