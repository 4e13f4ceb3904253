/*
 * Tests drive both zone scripts the way the engine would: each builds a moving object, sends
 * OnTriggerEnter to the zone with its Collider, then checks what the engine classes recorded, such
 * as Destroy delays, clips played, coin copies, Rigidbody state and load's static score and ball
 * count. xUnit makes a new ZoneTests for each test, so the fields and constructor give every test
 * fresh zones, while load's statics have to be reset by hand.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share load's static members, run one after another.
public class ZoneTests
{
    readonly Yellow_Zone_trigger yellowZone = new GameObject("yellow zone").AddComponent<Yellow_Zone_trigger>();
    readonly freeze freezeZone = new GameObject("freeze zone").AddComponent<freeze>();

    public ZoneTests()
    {
        // These are statics, so without this reset a score, a count or a sound setting from an
        // earlier test, such as setsound 0 from the last one, would carry into the next.
        load.setsound = 1;
        load.allballcount = 10;
        load.score = 0;
        yellowZone.gameObject.AddComponent<AudioSource>();
        yellowZone.gameObject.AddComponent<ParticleSystem>();
        yellowZone.deletey = new AudioClip();
        yellowZone.coin_voronka = new AudioClip();
        yellowZone.coin = new GameObject("coin");
        freezeZone.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0f, -1f, 0f);
        freezeZone.stop = new AudioClip();
    }

    // Sends a moving object into the zone, with an AudioSource unless silent.
    static GameObject Enter(Component zone, string name, string tag, bool silent = false)
    {
        GameObject entering = new GameObject(name) { tag = tag };
        // The rounding cases come from this start point: the freeze test expects x 2.6 and z -0.4
        // to end as 3 and 0, with y at 0.73.
        entering.transform.position = new Vector3(2.6f, 1.1f, -0.4f);
        entering.AddComponent<Rigidbody>().velocity = new Vector3(1f, 0f, 2f);
        if (!silent)
        {
            entering.AddComponent<AudioSource>();
        }
        zone.gameObject.SendMessage("OnTriggerEnter", entering.AddComponent<Collider>());
        return entering;
    }

    [Fact]
    public void YellowBallIsDestroyedScoredAndLeavesACoinForTwoSeconds()
    {
        GameObject ball = Enter(yellowZone, "ball", "yellow");

        Assert.Equal(0f, ball.destroyedAfter);
        Assert.True(yellowZone.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(new[] { yellowZone.deletey, yellowZone.coin_voronka }, yellowZone.GetComponent<AudioSource>().clipsPlayed);
        // One yellow ball is expected to add 100 points and take 0.5 off the count, so 10 becomes
        // 9.5.
        Assert.Equal((100, 9.5), (load.score, load.allballcount));
        GameObject coin = Assert.Single(yellowZone.coin.copies);
        Assert.Equal(new Vector3(3f, 2f, 0f), coin.transform.position);
        Assert.Equal(2f, coin.destroyedAfter);
    }

    [Fact]
    public void BallIsSnappedToTheGridAndFrozenOnAllAxes()
    {
        GameObject ball = Enter(freezeZone, "ball_1", "Untagged");

        Vector3 position = ball.transform.position;
        Assert.Equal((3f, 0.73f, 0f), (position.x, position.y, position.z));
        Rigidbody rb = ball.GetComponent<Rigidbody>();
        Assert.Equal((Vector3.zero, true), (rb.velocity, rb.isKinematic));
        Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ, rb.constraints);
        Assert.True(ball.GetComponent<AudioSource>().stopped);
        Assert.Equal(new[] { freezeZone.stop }, ball.GetComponent<AudioSource>().clipsPlayed);
        Rigidbody zoneBody = freezeZone.GetComponent<Rigidbody>();
        // Entry of ball_1 is expected to stop the zone's own Rigidbody too, which starts with
        // velocity (0, -1, 0) from the constructor.
        Assert.Equal((Vector3.zero, true), (zoneBody.velocity, zoneBody.isKinematic));
    }

    [Fact]
    public void OtherObjectsPassBothZonesUntouched()
    {
        GameObject red = Enter(yellowZone, "ball", "red");
        GameObject platform = Enter(freezeZone, "platform", "Untagged");

        Assert.Null(red.destroyedAfter);
        Assert.Equal((0, 10.0), (load.score, load.allballcount));
        Assert.Equal(new Vector3(2.6f, 1.1f, -0.4f), platform.transform.position);
        // The zone's body stays non-kinematic, which shows the platform set off no freezing.
        Assert.False(freezeZone.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void WithSoundOffNoClipPlaysYetTheYellowZoneScoresAndASilentBallFreezes()
    {
        load.setsound = 0;

        Enter(yellowZone, "ball", "yellow");
        // silent leaves the ball with no AudioSource, and the test expects it to be frozen all the
        // same.
        GameObject ball = Enter(freezeZone, "ball_1", "Untagged", silent: true);

        Assert.Empty(yellowZone.GetComponent<AudioSource>().clipsPlayed);
        Assert.Equal((100, 9.5), (load.score, load.allballcount));
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
    }
}
