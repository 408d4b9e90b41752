/*
 * Builds a three-point path under one parent and a car carrying a renderer, RandomMaterial and a
 * configured Car, then drives it by name: Start once, FixedUpdate 900 times, OnDrawGizmos every
 * hundredth step, and prints the final state.
 */
using UnityEngine;

GameObject path = new(), car = new();
foreach (Vector3 position in new Vector3[] { new(0, 2, 20), new(20, 0, 20), new(20, 2, 0) })
{
    Transform point = new GameObject().transform;
    point.position = position;
    point.SetParent(path.transform);
}
car.AddComponent<MeshRenderer>();
car.AddComponent<RandomMaterial>().mats = new[] { new Material { name = "Red" }, new Material { name = "Blue" } };
Car flyer = car.AddComponent<Car>();
flyer.path = path;
flyer.speed = 3.5f;
flyer.verticalSpeed = 10;
flyer.rotationSpeed = 5;
flyer.propellerSpeed = 270;
for (int i = 0; i < 4; i++)
{
    flyer.propellers[i] = new GameObject().transform;
}
// SendMessage calls the method on each component that declares it, in the order the components
// were added.
car.SendMessage("Start");
// At the stub's fixed 0.02 s step, 900 calls cover 18 simulated seconds.
for (int step = 1; step <= 900; step++)
{
    car.SendMessage("FixedUpdate");
    if (step % 100 == 0)
    {
        car.SendMessage("OnDrawGizmos");
    }
}
System.Console.WriteLine($"material {car.GetComponent<MeshRenderer>().material.name}\nposition {car.transform.position}\npropeller {flyer.propellers[0].rotation}");
