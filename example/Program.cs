/*
 * Builds a scene of plain objects that carry the game's scripts, then reads standard input line by
 * line. Each line plays one 0.1-second engine frame with its space-separated words held as keys,
 * and a status line is printed after each frame. Build empties the engine's object list first, so
 * calling it again starts a fresh scene. The objects it makes stay in static fields that Main and
 * the tests read back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene that the scripts sit on, then plays one 0.1 s frame a line of
/// standard input, holding the keys that the line names, and prints what the player sees.
/// </summary>
public class Program
{
	public static GameObject camera, cannon, body, top, purlepaus, bar, score, ship1, ship2, sphere;

	public static void Build()
	{
		Engine.Clear();
		camera = Place(286.56f, 9.6f, 81.4f);
		camera.AddComponent<Camera>();
		cannon = Place(286.56f, 5, 86);
		cannon.AddComponent<Rotation>();
		cannon.AddComponent<projectlie>();
		body = new GameObject();
		body.AddComponent<CannonBodyScript>();
		top = new GameObject();
		top.AddComponent<CannonTopScript>();
		// Rotating 345 degrees about x makes the barrel's reported x angle start at 345.
		top.transform.Rotate(Vector3.right, 345);
		purlepaus = new GameObject();
		purlepaus.AddComponent<RotPurlepaus>();
		bar = new GameObject();
		bar.AddComponent<Slider>();
		bar.AddComponent<powerbarscript>();
		score = new GameObject();
		score.AddComponent<Text>();
		score.AddComponent<scorescript>();
		ship1 = Ship(1, 140, 2.55514f, 210);
		ship2 = Ship(2, 380, 2.35514f, 240);
		sphere = new GameObject();
		sphere.AddComponent<Rigidbody>();
		sphere.AddComponent<spherescript>();
		// Once out of the engine's list, the sphere is only a template: it gets no Start, no
		// Update and no gravity, yet Resources.Load("Sphere") still returns it for copying.
		Engine.objects.Remove(sphere);
		Resources.assets["Sphere"] = sphere;
	}

	static GameObject Place(float x, float y, float z)
	{
		var g = new GameObject();
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Ship(int boot, float x, float y, float z)
	{
		var ship = Place(x, y, z);
		ship.AddComponent<Rigidbody>().useGravity = false;
		ship.AddComponent<MeshCollider>();
		ship.AddComponent<shipscript>().boot = boot;
		return ship;
	}

	static Vector3 Angles(GameObject g) => g.transform.localRotation.eulerAngles;

	public static void Main()
	{
		Build();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// A blank line still plays a frame, with no key held.
			Engine.Frame(0.1f, line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			Console.WriteLine($"cannon {Angles(cannon).x:0.#}/{Angles(cannon).y:0.#} base {Angles(body).y:0.#} barrel {Angles(top).x:0.#} " +
				$"purlepaus {Angles(purlepaus).x:0.#}/{Angles(purlepaus).y:0.#} power {powerbarscript.slider.value} " +
				$"ships {ship1.transform.position.x:0.#}/{ship2.transform.position.x:0.#} {score.GetComponent<Text>().text} camera {camera.transform.position}");
		}
	}
}
