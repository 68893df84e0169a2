using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ArenaTests : SceneTest
{
    static CharacterStats Player(float x = 0)
    {
        var g = Obj("Player", x);
        g.AddComponent<Animator>();
        var stats = g.AddComponent<CharacterStats>();
        stats.playerRef = g.AddComponent<playersd>();
        stats.gameOverScreen = Obj();
        stats.gameOverScreen.SetActive(false);
        stats.bloodImage = Add<Image>();
        stats.damageSounds = new[] { Add<AudioSource>() };
        stats.cbull = new[] { Add<ParticleSystem>() };
        return stats;
    }

    static int Count<T>() => Host.objects.Count(g => g.GetComponent<T>() != null);

    [Fact]
    public void PlayerHealthFallsByEachWayAndTheRoundEndsAtZero()
    {
        var stats = Player();
        Host.Frame();
        Assert.Equal(99, stats.currentHealth);

        Host.Touch(stats.gameObject, "OnCollisionEnter", Obj("Na"));
        Assert.Equal(96, stats.currentHealth);
        Host.Touch(stats.gameObject, "OnTriggerEnter", Obj("ED"));
        Assert.Equal(93, stats.currentHealth);
        Assert.True(stats.damageSounds[0].isPlaying && stats.cbull[0].isPlaying);
        Assert.True(stats.GetComponent<Animator>().GetBool("DAM"));
        stats.ChangeHealth(-10);
        stats.UpdateBloodImage();
        Assert.Equal(0.1f, stats.bloodImage.color.a, 4);

        Host.Touch(stats.gameObject, "OnTriggerEnter", Obj("dedm"));
        Host.Frame();
        Assert.True(stats.gameOverScreen.activeSelf);
        Assert.True(stats.playerRef.onn);
        Assert.True(stats.GetComponent<Animator>().GetBool("Die"));
        Time.timeScale = 0.5f;
        Host.Run(3.9f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Host.Run(0.2f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RegenerationAddsFourEveryFifteenSecondsUpToOneHundred()
    {
        var stats = Player();
        Host.Frame();
        for (int i = 0; i < 3; i++)
            Host.Touch(stats.gameObject, "OnCollisionEnter", Obj("Na"));
        Host.Run(14.9f);
        Assert.Equal(90, stats.currentHealth);
        Host.Run(0.2f);
        Assert.Equal(94, stats.currentHealth);
        Host.Run(30);
        Assert.Equal(100, stats.currentHealth);
        stats.ChangeHealth(-10);
        Host.Frame();
        Assert.Equal(90, stats.currentHealth);
    }

    [Fact]
    public void TheRoundEndsOnlyWhenCurrentHealthReachesZero()
    {
        var stats = Player();
        Host.Frame();
        stats.ChangeHealth(-98);
        Host.Frame();
        Assert.False(stats.gameOverScreen.activeSelf);
        stats.ChangeHealth(-1);
        Host.Frame();
        Assert.True(stats.gameOverScreen.activeSelf);
    }

    [Fact]
    public void HealthBarsFindTheirHealthAndFill()
    {
        var stats = Player();
        var bar = Add<healthUI>();
        bar.gameObject.AddComponent<Image>();
        var kido = Add<KidoHealth>();
        var kidoBar = Add<KidoHealthBar>();
        kidoBar.gameObject.AddComponent<Image>();
        Host.Run(0.04f);
        Assert.Same(stats, bar.characterStats);
        Assert.Equal(0.99f, bar.GetComponent<Image>().fillAmount, 4);
        kido.maxHealthK = 70;
        Host.Frame();
        Assert.Equal(0.7f, kidoBar.GetComponent<Image>().fillAmount, 4);
    }

    [Fact]
    public void VehicleEjectsThePlayerAtFifty()
    {
        var kido = Add<KidoHealth>();
        kido.bloodImage = Add<Image>();
        kido.PLANE = Obj(x: 9);
        kido.PPlayer = Obj();
        kido.PPlayer.SetActive(false);
        kido.mainBody = Obj();
        kido.maxHealthK = 51.5f;
        Host.Frame();
        kido.ChangeHealthH(-20);
        kido.UpdateBloodImage();
        Assert.Equal(0.2f, kido.bloodImage.color.a, 4);

        Host.Touch(kido.gameObject, "OnTriggerEnter", Obj("maa"));
        Host.Frame();
        Assert.Equal(50.1f, kido.maxHealthK, 4);
        Assert.False(kido.PPlayer.activeSelf);
        Host.Touch(kido.gameObject, "OnCollisionEnter", Obj("maa"));
        Host.Frame();
        Assert.True(kido == null);
        Assert.True(kido.PPlayer.activeSelf);
        Assert.Equal(9, kido.PPlayer.transform.position.x);
        Assert.False(kido.mainBody.activeSelf);
    }

    [Fact]
    public void FiveHitsKillAnEnemyAndCountOnTheGh()
    {
        var gh = Add<GH>();
        var g = Obj(x: 4);
        g.AddComponent<Animator>();
        g.AddComponent<CapsuleCollider>();
        g.AddComponent<NavMeshAgent>();
        var enemy = g.AddComponent<Enemy>();
        enemy.muzzleFlash = Add<ParticleSystem>();
        enemy.Death_Effect = Add<ParticleSystem>();
        enemy.Death_Effect.Play();
        enemy.items = new[] { Add<Rigidbody>().gameObject };
        Host.Frame();
        Assert.False(enemy.Death_Effect.isPlaying);

        for (int i = 0; i < 5; i++)
        {
            var shot = Obj("maa");
            Host.Touch(g, "OnCollisionEnter", shot);
            Host.Frame();
            Assert.True(shot == null);
        }
        Assert.True(enemy.muzzleFlash.isPlaying);
        Assert.False(g.GetComponent<CapsuleCollider>().enabled);
        Assert.True(g.GetComponent<NavMeshAgent>().isStopped);
        Assert.True(g.GetComponent<Animator>().GetBool("Die"));
        Assert.Equal(1, gh.theSScore);
        Assert.Equal(2, Host.objects.Count(o => o.GetComponent<Rigidbody>() != null));
        Assert.Equal(4, Host.objects.Last().transform.position.x);
        Assert.Equal(3, Count<ParticleSystem>());
        Host.Run(4.9f);
        Assert.False(enemy == null);
        Host.Run(0.2f);
        Assert.True(enemy == null);
    }

    static EnemySK MeleeEnemy(CharacterStats player)
    {
        Add<LevelManager>().player = Obj().transform;
        Add<LevelManager>().player = player.transform;
        var g = Obj();
        g.AddComponent<Animator>();
        g.AddComponent<NavMeshAgent>().stoppingDistance = 1;
        var own = g.AddComponent<CharacterStats>();
        own.bloodImage = Add<Image>();
        own.powerr = 7;
        var enemy = g.AddComponent<EnemySK>();
        enemy.firePoint = Obj(x: 2).transform;
        enemy.buletC = Add<ForwardMover>().gameObject;
        enemy.playerC = player.gameObject;
        foreach (var part in new[] { "Gun", "Gung", "shr", "shrB" })
            Host.Set(enemy, part, Obj());
        return enemy;
    }

    static GameObject Part(EnemySK enemy, string name) =>
        (GameObject)typeof(EnemySK).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(enemy);

    [Fact]
    public void MeleeEnemyChasesAttacksHurtsThePlayerAndDies()
    {
        var player = Player(3);
        var enemy = MeleeEnemy(player);
        var agent = enemy.GetComponent<NavMeshAgent>();
        var anim = enemy.GetComponent<Animator>();
        Host.Run(0.04f);
        Assert.Equal(3, agent.destination.x);
        Assert.Equal(agent.speed, anim.GetFloat("Speed"), 4);
        Assert.False(anim.GetBool("Attack"));
        player.transform.position = new Vector3(0.5f, 0, 0);
        Host.Frame();
        Assert.True(anim.GetBool("Attack"));

        enemy.gameObject.SendMessage("DamagePlayer");
        enemy.gameObject.SendMessage("GiveDamage");
        Assert.Equal(99 - 17, player.currentHealth);
        Assert.Equal(0.17f, player.bloodImage.color.a, 4);
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        enemy.gameObject.SendMessage("FireBullet");
        var bullet = Host.objects.Last();
        Assert.Equal(2, bullet.transform.position.x);
        Assert.Equal(1, bullet.transform.forward.x, 4);
        enemy.gameObject.SendMessage("EnableGun");
        Assert.True(Part(enemy, "Gun").activeSelf);
        enemy.gameObject.SendMessage("DisableGun");
        Assert.False(Part(enemy, "Gun").activeSelf);

        for (int i = 0; i < 5; i++)
            Host.Touch(enemy.gameObject, "OnTriggerEnter", Obj("Player"));
        Assert.True(anim.GetBool("Die"));
        Assert.False(agent.enabled);
        Host.Run(2.2f);
        Assert.False(enemy == null);
        Host.Run(0.1f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void MeleeAttackWaitsThreeSecondsBetweenTriggers()
    {
        var player = Player();
        var anim = MeleeEnemy(player).GetComponent<Animator>();
        Host.Frame();
        Assert.True(anim.GetBool("Attack"));
        anim.SetBool("Attack", false);
        Host.Run(2.9f);
        Assert.False(anim.GetBool("Attack"));
        Host.Run(0.2f);
        Assert.True(anim.GetBool("Attack"));
    }

    [Fact]
    public void EquipmentTimersRepeat()
    {
        var enemy = MeleeEnemy(Player(10));
        bool On(string part) => Part(enemy, part).activeSelf;
        foreach (var part in new[] { "Gung", "shr", "shrB" })
            Part(enemy, part).SetActive(false);
        Host.Frame(1);
        Host.Run(45.5f, 0.5f);
        Assert.True(On("Gung"));
        Host.Run(1, 0.5f);
        Assert.False(On("Gung"));
        Host.Run(24, 0.5f);
        Assert.True(On("shr") && On("shrB"));
        Host.Run(4.5f, 0.5f);
        Assert.False(On("shr") || On("shrB"));
        Host.Run(16.5f, 0.5f);
        Assert.True(On("Gung"));
        Host.Run(54, 0.5f);
        Assert.True(On("shr"));
    }

    [Fact]
    public void AkHitsKillWithoutStoppingTheAgent()
    {
        var enemy = MeleeEnemy(Player(10));
        Host.Frame();
        for (int i = 0; i < 10; i++)
            Host.Touch(enemy.gameObject, "OnTriggerEnter", Obj("Ak"));
        Assert.Equal(0, enemy.helth);
        Assert.True(enemy.GetComponent<Animator>().GetBool("Die"));
        Assert.True(enemy.GetComponent<NavMeshAgent>().enabled);
        Host.Run(2.3f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void PlayerAttackFiresAndPlaysUntilThePlayerDies()
    {
        var sd = Add<playersd>();
        var ch = sd.gameObject.AddComponent<AnimeCH>();
        ch.playerRef = sd;
        sd.bullet = Add<ForwardMover>().gameObject;
        sd.firePoint = Obj(x: 1).transform;
        sd.shotEffect = Add<ParticleSystem>();
        sd.shotSound = Add<AudioSource>();

        sd.gameObject.SendMessage("PlayAttack");
        Assert.Equal(1, Count<ForwardMover>());
        Assert.True(sd.shotEffect.isPlaying && sd.shotSound.isPlaying);
        sd.gameObject.SendMessage("PlayerAttack");
        Assert.Equal(2, Count<ForwardMover>());
        Assert.Equal(1, Host.objects.Last().transform.position.x);

        sd.shotEffect.Stop();
        sd.onn = true;
        sd.gameObject.SendMessage("PlayerAttack");
        Assert.Equal(2, Count<ForwardMover>());
        Assert.False(sd.shotEffect.isPlaying);
    }

    [Fact]
    public void ProjectilesFlyForwardAndAreRemoved()
    {
        var mover = Add<ForwardMover>();
        mover.transform.rotation = Quaternion.Euler(0, 90, 0);
        Host.Frame(0.5f);
        Assert.Equal(60, mover.transform.position.x, 3);
        Host.Run(109, 1);
        Assert.False(mover == null);
        Host.Run(1, 1);
        Assert.True(mover == null);

        var shot = Add<DestroyOnCollision>();
        Host.Touch(shot.gameObject, "OnCollisionEnter", Obj("Enemy"));
        Host.Frame();
        Assert.False(shot == null);
        Host.Touch(shot.gameObject, "OnCollisionEnter", Obj("maa"));
        Host.Frame();
        Assert.True(shot == null);
    }

    static T Effect<T>() where T : MonoBehaviour, new()
    {
        var g = Obj();
        var box = g.AddComponent<BoxCollider>();
        g.AddComponent<Animator>();
        var e = g.AddComponent<T>();
        foreach (var (field, value) in new (string, object)[] { ("anim", g.GetComponent<Animator>()),
            ("hitSound", Add<AudioSource>()), ("shockwaveEffect", Obj()), ("spriteEffect", Obj()), ("triggerBox", box) })
            Host.Set(e, field, value);
        return e;
    }

    [Fact]
    public void TrapsFireOnEnemyAndNa()
    {
        foreach (var tag in new[] { "Enemy", "na" })
        {
            var trap = Effect<TrapEffect>();
            trap.shockwaveEffect.SetActive(false);
            trap.spriteEffect.SetActive(false);
            Host.Touch(trap.gameObject, "OnTriggerEnter", Obj(tag));
            Assert.True(trap.hitSound.isPlaying);
            Assert.True(trap.spriteEffect.activeSelf && trap.shockwaveEffect.activeSelf);
            Assert.False(trap.triggerBox.enabled);
            Assert.False(trap.gameObject.activeSelf);
            Assert.Equal(tag == "Enemy", trap.anim.GetBool("hi"));
            Host.Run(0.9f);
            Assert.False(trap == null);
            Host.Run(0.2f);
            Assert.True(trap == null);
        }
    }

    [Fact]
    public void HitEffectFlashesForASecondAndShowsEffects()
    {
        var hit = Effect<HitEffect>();
        Host.Touch(hit.gameObject, "OnTriggerEnter", Obj("na"));
        Assert.False(hit.hitSound.isPlaying);
        Host.Touch(hit.gameObject, "OnTriggerEnter", Obj("Enemy"));
        Assert.True(hit.hitSound.isPlaying);
        Assert.True(hit.anim.GetBool("hi"));
        Host.Run(1.1f);
        Assert.False(hit.anim.GetBool("hi"));

        hit.spriteEffect.SetActive(false);
        hit.StartCoroutine(hit.ShowEffects());
        Assert.True(hit.spriteEffect.activeSelf && hit.shockwaveEffect.activeSelf);
        Host.Run(79, 1);
        Assert.True(hit.gameObject.activeSelf);
        Host.Run(1.5f, 0.5f);
        Assert.False(hit.gameObject.activeSelf);
    }
}
