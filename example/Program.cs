// Does the engine's part: builds both zones and what enters them, delivers OnTriggerEnter, prints what came of it.
using System;
using System.Linq;
using UnityEngine;

GameObject yellowZone = new GameObject("yellow zone");
yellowZone.AddComponent<AudioSource>();
yellowZone.AddComponent<ParticleSystem>();
Yellow_Zone_trigger trigger = yellowZone.AddComponent<Yellow_Zone_trigger>();
// The clips and the coin template are set before anything enters, since a yellow ball is expected
// to play both clips and copy the coin.
trigger.deletey = new AudioClip { name = "deletey" };
trigger.coin_voronka = new AudioClip { name = "coin_voronka" };
trigger.coin = new GameObject("coin");
Show(Enter(yellowZone, "yellow ball", "yellow", new Vector3(1.4f, 1f, 2.6f)));
Show(Enter(yellowZone, "red ball", "red", new Vector3(-2f, 1f, 0.5f)));
Show(yellowZone);
// load.allballcount is not set in this program, so it counts from its default 0, as the printed
// line notes.
Console.WriteLine($"score {load.score}, ball count {load.allballcount} (from 0), sparks played {yellowZone.GetComponent<ParticleSystem>().isPlaying}");
// Each Instantiate of the coin template adds its copy to trigger.coin.copies, so this lists every
// coin the zone made.
foreach (GameObject coin in trigger.coin.copies)
{
    Console.WriteLine($"coin at {coin.transform.position}, destroyed after {coin.destroyedAfter} s");
}

GameObject freezeZone = new GameObject("freeze zone");
freezeZone.AddComponent<Rigidbody>().velocity = new Vector3(0f, -1f, 0f);
freezeZone.AddComponent<freeze>().stop = new AudioClip { name = "stop" };
Show(Enter(freezeZone, "ball_1", "Untagged", new Vector3(2.6f, 1.1f, -0.4f)));
Show(Enter(freezeZone, "platform", "Untagged", new Vector3(0.3f, 0f, 0.6f)));
Show(freezeZone);

// A moving object with a Rigidbody and an AudioSource, sent into the zone.
GameObject Enter(GameObject zone, string name, string tag, Vector3 position)
{
    GameObject entering = new GameObject(name) { tag = tag };
    entering.transform.position = position;
    entering.AddComponent<Rigidbody>().velocity = new Vector3(1f, 0f, 2f);
    entering.AddComponent<AudioSource>();
    // SendMessage finds OnTriggerEnter by reflection on each script of the zone, private or not,
    // and passes the new Collider, whose gameObject is the entering object.
    zone.SendMessage("OnTriggerEnter", entering.AddComponent<Collider>());
    return entering;
}

void Show(GameObject o)
{
    Rigidbody rb = o.GetComponent<Rigidbody>();
    AudioSource audio = o.GetComponent<AudioSource>();
    // destroyedAfter stays null unless Destroy was called; the physics and sound parts print only
    // when the object has those components.
    Console.WriteLine($"{o.name}: destroyed {(o.destroyedAfter is float t ? $"after {t} s" : "no")}, position {o.transform.position}"
        + (rb == null ? "" : $", velocity {rb.velocity}, isKinematic {rb.isKinematic}, constraints {rb.constraints}")
        + (audio == null ? "" : $", sound stopped {audio.stopped}, clips played [{string.Join(", ", audio.clipsPlayed.Select(c => c.name))}]"));
}
