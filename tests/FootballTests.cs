/*
 * Drives the football scripts through scene frames and trigger messages and checks what they
 * visibly do. Kick scripts push a ball's Rigidbody toward a target by an amount picked per
 * touching tag, goal scorers count and reset the ball, a comparer shows one result panel, and a
 * timer counts down. Trigger helpers hide and show objects, move a follower, play sounds and stop
 * or restore a NavMeshAgent's speed. Each test builds its own objects in the empty scene that
 * SceneTest sets up.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class FootballTests : SceneTest
{
    [Fact]
    public void KickSendsTheBallAtTheTargetWithTheRolledSize()
    {
        var ball = Obj();
        var rb = ball.AddComponent<Rigidbody>();
        var kick = ball.AddComponent<football>();
        kick.shot = Add<AudioSource>();
        // TAGG sits at x 10 and enTAGG at x -10, so the positive velocity asserted later shows
        // that the SHM kick aims at TAGG.
        kick.TAGG = Obj(x: 10).transform;
        kick.enTAGG = Obj(x: -10).transform;
        kick.PPlayer = Obj();
        kick.PlayerAnchor = Obj(x: 4);
        kick.ShotForce = 5;
        // The sound is started by hand so the first frame can show that the script stops it, while
        // the same frame moves the player onto the anchor at x 4.
        kick.shot.Play();
        Host.Frame();
        Assert.False(kick.shot.isPlaying);
        Assert.Equal(4, kick.PPlayer.transform.position.x);

        Host.Touch(ball, "OnTriggerEnter", Obj("SHM"));
        Assert.True(kick.shot.isPlaying);
        // The ball lies on the x axis with its target, so the whole picked amount lands in
        // velocity.x and z stays 0.
        Assert.Contains(rb.velocity.x, new[] { 1f, 2f, 3f });
        Assert.Equal(0, rb.velocity.z);

        // Velocity is cleared so the SHOOT push is measured alone; the expected 10 is twice
        // ShotForce 5, which the two stay messages must produce together.
        rb.velocity = Vector3.zero;
        var shooter = Obj("SHOOT");
        Host.Touch(ball, "OnTriggerStay", shooter);
        Host.Touch(ball, "OnTriggerStay", shooter);
        Assert.Equal(10, rb.velocity.x, 3);
    }

    [Fact]
    public void EachKickScriptRollsItsOwnSizeTowardItsOwnTarget()
    {
        var ball = Obj();
        var rb = ball.AddComponent<Rigidbody>();
        var target = Obj(x: 10).transform;
        // Five kick scripts share one ball and one target at x 10, so each touch below can be read
        // straight off velocity.x.
        var en = ball.AddComponent<footballEN>();
        en.KickTarget = target;
        en.shot = Add<AudioSource>();
        ball.AddComponent<footballFR>().FrontTarget = target;
        var kik = ball.AddComponent<footballkik>();
        kik.KickTransform = target;
        kik.shot = Add<AudioSource>();
        var enn = ball.AddComponent<FOOTBALLENN>();
        enn.target = target;
        enn.shot = Add<AudioSource>();
        ball.AddComponent<football>().enTAGG = target;

        void Roll(string tag, string message, params float[] sizes)
        {
            // Clearing velocity first keeps each roll from adding to the one before it.
            rb.velocity = Vector3.zero;
            Host.Touch(ball, message, Obj(tag));
            Assert.Contains(rb.velocity.x, sizes);
        }
        Roll("FRSH", "OnTriggerEnter", 22, 23);
        Roll("KIK", "OnTriggerEnter", 2, 3);
        Roll("enSHM", "OnTriggerEnter", 0, 1, 2);
        Roll("enSHOOT", "OnTriggerStay", 1);
        Roll("FRSHOOT", "OnTriggerStay", 0.7f);
        // footballEN and FOOTBALLENN both answer MKMK and eenSHOOT.
        Roll("MKMK", "OnTriggerEnter", 0, 1, 2, 3, 4);
        // Because two scripts answer, this 1.4 and the 0 to 4 range above are two pushes added
        // together.
        Roll("eenSHOOT", "OnTriggerStay", 1.4f);
    }

    [Fact]
    public void GoalCountsABallAndResetsIt()
    {
        // The ball is tagged balll and starts at x 30, so a reset to the shared point at x 1 is
        // visible.
        var ball = Obj("balll", 30);
        var a = Add<TeamAScore>();
        var b = Add<TeamBScore>();
        a.scoreText = Add<Text>();
        b.scoreText = Add<Text>();
        a.gole = Add<AudioSource>();
        b.gole = Add<AudioSource>();
        a.ball = b.ball = ball;
        a.resetPoint = b.resetPoint = Obj(x: 1);
        Host.Frame();

        Host.Touch(a.gameObject, "OnTriggerEnter", ball);
        // A touch by an SHM object must not score, so the count stays at 1.
        Host.Touch(a.gameObject, "OnTriggerEnter", Obj("SHM"));
        Assert.Equal(1, a.theSScore);
        Assert.Equal(1, ball.transform.position.x);
        Assert.True(a.gole.isPlaying);
        Assert.False(b.gole.isPlaying);
        // After a frame B's text still reads 0, because only A's trigger fired.
        Host.Frame();
        Assert.Equal("1", a.scoreText.text);
        Assert.Equal("0", b.scoreText.text);

        Host.Touch(b.gameObject, "OnTriggerEnter", ball);
        Host.Frame();
        Assert.Equal("1", b.scoreText.text);
    }

    [Fact]
    public void ExactlyOneResultPanelShows()
    {
        var board = Add<ScoreComparer>();
        board.teamA = Add<TeamAScore>();
        board.teamB = Add<TeamBScore>();
        // Both score components are disabled, so a frame runs only the comparer over the scores
        // set by hand; note that A keeps theSScore and B keeps score.
        board.teamA.enabled = board.teamB.enabled = false;
        board.teamAWinsPanel = Obj();
        board.teamBWinsPanel = Obj();
        board.tiePanel = Obj();

        // Asserts that exactly one panel is active: 0 to 0 shows the tie panel, 2 to 1 shows A's
        // and 2 to 3 shows B's.
        GameObject Shown(int a, int b)
        {
            board.teamA.theSScore = a;
            board.teamB.score = b;
            Host.Frame();
            var on = new[] { board.teamAWinsPanel, board.teamBWinsPanel, board.tiePanel };
            Assert.Single(on, p => p.activeSelf);
            return System.Array.Find(on, p => p.activeSelf);
        }
        Assert.Same(board.tiePanel, Shown(0, 0));
        Assert.Same(board.teamAWinsPanel, Shown(2, 1));
        Assert.Same(board.teamBWinsPanel, Shown(2, 3));
    }

    [Fact]
    public void ClockCountsDownAndGameoEndsIt()
    {
        var timer = Add<GameTimer>();
        timer.timeText = Add<Text>();
        // Time scale is set to zero so the first frame can show that the timer puts it back to 1.
        Time.timeScale = 0;
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        // A 2.5 s frame leaving 7.5 s means the clock starts at 10; 7.5 shows as 0:08, so the
        // shown seconds are not simply truncated.
        Host.Frame(2.5f);
        Assert.Equal(7.5f, timer.timeRemaining, 3);
        Assert.Equal("0:08", timer.timeText.text);

        // GAMEO does not stop the clock at once: 0.2 s later it still runs, and only the next
        // default frame stops it at 0.
        timer.GAMEO();
        Host.Frame(0.2f);
        Assert.True(timer.timerIsRunning);
        Host.Frame();
        Assert.False(timer.timerIsRunning);
        Assert.Equal(0, timer.timeRemaining);
    }

    [Fact]
    public void BallTriggersToggleFollowAndSound()
    {
        var ball = Obj("balll");
        var toggle = Add<BallGoalToggle>();
        toggle.goalIndicator = Obj();
        // A balll staying in the trigger hides the indicator and leaving it shows it again.
        Host.Touch(toggle.gameObject, "OnTriggerStay", ball);
        Assert.False(toggle.goalIndicator.activeSelf);
        Host.Touch(toggle.gameObject, "OnTriggerExit", ball);
        Assert.True(toggle.goalIndicator.activeSelf);

        var cacc = Add<CACC>();
        cacc.BALL = Obj();
        var enb = Obj("ENB");
        // An ENB object entering hides BALL and leaving shows it.
        Host.Touch(cacc.gameObject, "OnTriggerEnter", enb);
        Assert.False(cacc.BALL.activeSelf);
        Host.Touch(cacc.gameObject, "OnTriggerExit", enb);
        Assert.True(cacc.BALL.activeSelf);

        var follow = Add<FollowPosition>();
        follow.FollowerObject = Obj();
        follow.LeaderObject = Obj(x: 7);
        // A balll entering moves the follower onto the leader at x 7.
        Host.Touch(follow.gameObject, "OnTriggerEnter", ball);
        Assert.Equal(7, follow.FollowerObject.transform.position.x);

        var sound = Add<audiooo>();
        sound.TriggerSound = Add<AudioSource>();
        sound.TriggerSound.Play();
        // The script stops the hand-started sound on its first frame and plays it again when a
        // balll enters.
        Host.Frame();
        Assert.False(sound.TriggerSound.isPlaying);
        Host.Touch(sound.gameObject, "OnTriggerEnter", ball);
        Assert.True(sound.TriggerSound.isPlaying);
    }

    [Fact]
    public void SpeedZonesStopAndReleaseTheAgent()
    {
        var box = Add<BOOXFR>();
        box.navAgent = Add<NavMeshAgent>();
        Host.Frame();
        // The first frame sets the agent speed to 4.35.
        Assert.Equal(4.35f, box.navAgent.speed);
        Host.Touch(box.gameObject, "OnTriggerEnter", Obj("ofSPE"));
        // After an ofSPE entry the speed reads 0 only once a frame has run; an SPE stay restores
        // 4.35 within the trigger call itself.
        Host.Frame();
        Assert.Equal(0, box.navAgent.speed);
        Host.Touch(box.gameObject, "OnTriggerStay", Obj("SPE"));
        Assert.Equal(4.35f, box.navAgent.speed);

        var zone = Add<balll>();
        zone.Agent = Add<NavMeshAgent>();
        Host.Frame();
        // The zone works the other way round: a balll leaving stops the agent after a frame, and a
        // balll staying restores 4.35 at once.
        Host.Touch(zone.gameObject, "OnTriggerExit", Obj("balll"));
        Host.Frame();
        Assert.Equal(0, zone.Agent.speed);
        Host.Touch(zone.gameObject, "OnTriggerStay", Obj("balll"));
        Assert.Equal(4.35f, zone.Agent.speed);
    }
}
