/*
 * Drives the built scene the way play would, advancing frames with Scene.Run, reporting touches
 * with Engine.Contact and printing what each script changed. Each step reads the state the earlier
 * steps left behind, so their order matters.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Does the engine's part: builds the scene, then walks the Player through it, a printed line a step.
Scene scene = Scene.Build();
// 30 frames at the default 0.1 s each make the 3 s that the printed line names.
Scene.Run(30);
Console.WriteLine($"Score after 3 s: {scene.scoreLabel.text}");

Engine.Contact(scene.player, scene.quiz.gameObject);
for (int i = 0; i < 8; i++)
{
    // 40 frames, 4 s in all, give the question time to appear before it is answered.
    Scene.Run(40);
    Console.Write($"\"{scene.quizText.text}\": Quiz{i + 1} shown {scene.quizGroups[i].activeSelf}; ");
    scene.quiz.QuizTextButton(i);
    // One frame lets the answer and the Next button appear.
    Scene.Run(1);
    Console.WriteLine($"answer {i}: \"{scene.quizText.text}\", NextButton shown {scene.nextButton.activeSelf}");
    scene.quiz.QuizNextButton();
}
Console.WriteLine($"Quiz closed: {!scene.quizPanel.activeSelf}");

Engine.Contact(scene.player, scene.portal);
Console.WriteLine($"Portal: the Player lands at {scene.player.transform.position}");

MeshRenderer render = scene.hidden.GetComponent<MeshRenderer>();
bool shown = render.enabled;
Engine.Contact(scene.player, scene.hidden);
Console.WriteLine($"Hidden object shown: {shown}, after the Player enters: {render.enabled}");

Rigidbody body = scene.player.GetComponent<Rigidbody>();
Engine.Contact(scene.player, scene.wall);
Console.WriteLine($"Wall: Player velocity {body.velocity}, lets it through: {scene.wall.GetComponent<BoxCollider>().isTrigger}");

foreach (GameObject plane in new[] { scene.realPlane, scene.fakePlane })
{
    Engine.Contact(scene.player, plane);
    GameObject thorn = GameObject.Find("Thorn(Clone)");
    // Renamed, so that the next plane's thorn is the one found.
    thorn.name = plane.name;
    Scene.Run(5);
    // Cleared so that the printed velocity is this thorn's push alone, not the wall's or the
    // previous thorn's.
    body.velocity = new Vector3();
    Engine.Contact(scene.player, thorn);
    Console.WriteLine($"{plane.name}: its thorn rises to {thorn.transform.position}; its touch: Player velocity {body.velocity}");
}

Engine.Contact(scene.player, scene.wallZone);
Scene.Run(20);
Console.Write($"WallTrigger: wall velocity {scene.wallBody.velocity} after 2 s, ");
Scene.Run(15);
Console.WriteLine($"{scene.wallBody.velocity} after 3.5 s");
