// Does the engine's part for the game's scripts: builds a short level in code, sends Start once,
// then each frame feeds input and time and sends Update, and sends OnTriggerEnter on contact.
using System;
using UnityEngine;

// Bob carries a Collider for Contact to pass on; camera2, camera3 and poof start inactive, so
// GameObject.Find, and with it Play, passes over them.
var bob = new GameObject("Bob");
bob.AddComponent<Collider>();
var animator = bob.AddComponent<Animator>();
bob.AddComponent<Controller>().player = bob;
var colission = bob.AddComponent<Colission>();
colission.camera = new GameObject("camera");
// As a child of Bob's transform, the camera leaves the scene with him, since the stub's Destroy
// recurses over transform children.
colission.camera.transform.parent = bob.transform;
colission.camera2 = new GameObject("camera2");
colission.camera2.SetActive(false);
colission.camera3 = new GameObject("camera3");
colission.camera3.SetActive(false);
colission.poof = new GameObject("poof");
colission.poof.SetActive(false);
colission.plank = new GameObject("plank");

var trap = new GameObject("kapkan");
trap.transform.position = new Vector3(0f, 0f, 3f);
trap.AddComponent<Collider>();
var kapkan = trap.AddComponent<Kapkan_b>();
kapkan.someObject = new GameObject("kapkan left");
var leftClip = kapkan.someObject.AddComponent<Animation>();
kapkan.someObject.AddComponent<Kapkan_L>();
kapkan.someObject2 = new GameObject("kapkan right");
var rightClip = kapkan.someObject2.AddComponent<Animation>();
kapkan.someObject2.AddComponent<Kapkan_R>();

var pendulum = new GameObject("pendulum");
var mayatnik = pendulum.AddComponent<Mayatnik>();
var language = new GameObject("language").AddComponent<LanguageBase>();

var objects = new[] { bob, trap, kapkan.someObject, kapkan.someObject2, pendulum, language.gameObject };
foreach (var gameObject in objects)
{
    gameObject.SendMessage("Start");
}
// Counts frames across all Play calls; Time.time is rebuilt from it, not summed, so after the 152
// frames of key presses it is about 2.53 s.
int frame = 0;

Console.WriteLine($"language after Start: {language.NewGame} / {language.Options} / {language.Exit}");
language.Translate("rus");
Console.WriteLine($"language after Translate(\"rus\"): {language.NewGame} / {language.Options} / {language.Exit}");

// On the first frame of each new key, the previous key shows up in Input.released; Play(2) below
// first releases LeftShift, then holds nothing.
foreach (var key in new[] { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D, KeyCode.LeftShift })
{
    Play(30, key);
    Console.WriteLine($"{key} held 30 frames: {Player()}");
}
Play(2);
Console.WriteLine($"released: {Player()}");

// A Collider on each trigger lets Contact hand Bob a non-null collider.
foreach (var name in new[] { "Camera_Top", "Camera_B", "Rope" })
{
    var trigger = new GameObject(name);
    trigger.AddComponent<Collider>();
    Contact(bob, trigger);
    Console.WriteLine($"after {name}: active camera {ActiveCamera()}, plank {(GameObject.Find("plank") == null ? "gone" : "standing")}");
}

// atan2(-y, x) of the right vector gives the pendulum's turn in degrees, printed beside the sine
// formula at the same Time.time.
var right = pendulum.transform.right;
Console.WriteLine($"pendulum at {Time.time:F2} s: {Math.Atan2(-right.y, right.x) * 180 / Math.PI:F2} degrees"
    + $" (sin(offset + time * speed) * amp = {Math.Sin(mayatnik.offset + Time.time * mayatnik.speed) * mayatnik.amp:F2})");

while (bob.transform.position.z < trap.transform.position.z)
{
    Play(1, KeyCode.W);
}
var position = bob.transform.position;
Contact(bob, trap);
// One more frame lets the trap halves run Update after the contact; poof(Clone) is the name the
// stub gives a copy of poof.
Play(1, KeyCode.W);
Console.WriteLine($"Bob walks into the trap at {position}: kapkan_l {leftClip.IsPlaying("kapkan_l")}, kapkan_r {rightClip.IsPlaying("kapkan_r")}, "
    + $"Bob {(GameObject.Find("Bob") == null ? "gone" : "standing")}, poof at {GameObject.Find("poof(Clone)").transform.position}");

void Play(int frames, params KeyCode[] keys)
{
    for (int i = 0; i < frames; i++)
    {
        // released becomes last frame's keys minus this frame's, so held {W} followed by keys {S}
        // gives released {W}; then held becomes exactly the keys passed in.
        Input.released.Clear();
        Input.released.UnionWith(Input.held);
        Input.released.ExceptWith(keys);
        Input.held.Clear();
        Input.held.UnionWith(keys);
        frame++;
        Time.deltaTime = 1f / 60f;
        Time.time = frame * Time.deltaTime;
        foreach (var gameObject in objects)
        {
            // Destroyed or inactive objects are not returned by Find, so they get no Update.
            if (GameObject.Find(gameObject.name) == gameObject)
            {
                gameObject.SendMessage("Update");
            }
        }
    }
}

void Contact(GameObject a, GameObject b)
{
    // Each side receives the other's Collider, or null if it has none.
    a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
    b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
}

string Player()
{
    return $"position {bob.transform.position}, z scale {bob.transform.localScale.z:F2}, "
        + $"idle {animator.GetBool("idle")}, walk {animator.GetBool("walk")}, run {animator.GetBool("run")}";
}

string ActiveCamera()
{
    // Names the first active camera; if none is active, Array.Find yields null and reading name
    // throws.
    return Array.Find(new[] { colission.camera, colission.camera2, colission.camera3 }, camera => camera.activeSelf).name;
}
