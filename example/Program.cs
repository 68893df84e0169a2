// The start: builds the game's two scenes in code from the scripts in src/, joins their fields as a
// scene would, does Unity's part (frames, physics messages, animation events) and prints what the
// scripts computed. Arguments, all optional: goals for team A, goals for team B, player attacks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

int goalsA = args.Length > 0 ? int.Parse(args[0]) : 2;
int goalsB = args.Length > 1 ? int.Parse(args[1]) : 1;
int attacks = args.Length > 2 ? int.Parse(args[2]) : 5;

GameObject At(string name, float x, float z, string tag = "Untagged") =>
    new GameObject(name) { tag = tag, transform = { position = new Vector3(x, 0, z) } };
T Ui<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

// The football match.
Host.Reset();
var ball = At("ball", 0, 0, "balll");
var body = ball.AddComponent<Rigidbody>();
var kick = ball.AddComponent<football>();
kick.shot = ball.AddComponent<AudioSource>();
kick.TAGG = At("goal B target", 0, 40).transform;
kick.enTAGG = At("goal A target", 0, -40).transform;
kick.PPlayer = At("striker", 0, -1);
kick.PlayerAnchor = At("striker anchor", 0, -1);
ball.AddComponent<audiooo>().TriggerSound = Ui<AudioSource>("crowd");
var centre = At("centre spot", 0, 0);
var goalA = At("goal A", 0, -40).AddComponent<TeamAScore>();
(goalA.scoreText, goalA.gole, goalA.ball, goalA.resetPoint) = (Ui<Text>("score A"), Ui<AudioSource>("cheer A"), ball, centre);
var goalB = At("goal B", 0, 40).AddComponent<TeamBScore>();
(goalB.scoreText, goalB.gole, goalB.ball, goalB.resetPoint) = (Ui<Text>("score B"), Ui<AudioSource>("cheer B"), ball, centre);
var board = new GameObject("result").AddComponent<ScoreComparer>();
(board.teamA, board.teamB) = (goalA, goalB);
(board.teamAWinsPanel, board.teamBWinsPanel, board.tiePanel) = (new GameObject("A wins"), new GameObject("B wins"), new GameObject("tie"));
var clock = new GameObject("clock").AddComponent<GameTimer>();
clock.timeText = Ui<Text>("clock text");

Host.Frame();
Host.Touch(ball, "OnTriggerEnter", At("kicker", 0, -1, "SHM"));
Console.WriteLine($"Ball velocity after the kick: ({body.velocity.x:0.##}, {body.velocity.y:0.##}, {body.velocity.z:0.##})");
for (int i = 0; i < goalsA; i++) Host.Touch(goalA.gameObject, "OnTriggerEnter", ball);
for (int i = 0; i < goalsB; i++) Host.Touch(goalB.gameObject, "OnTriggerEnter", ball);
Host.Run(4);
var shown = new[] { board.teamAWinsPanel, board.teamBWinsPanel, board.tiePanel }.Single(p => p.activeSelf);
Console.WriteLine($"Score: {goalA.scoreText.text} - {goalB.scoreText.text}; panel on: {shown.name}; clock: {clock.timeText.text}");

// The shooter arena.
Host.Reset();
var level = new GameObject("level").AddComponent<LevelManager>();
var player = At("player", 0, 0, "Player");
player.AddComponent<Animator>();
var stats = player.AddComponent<CharacterStats>();
var attack = player.AddComponent<playersd>();
(stats.playerRef, stats.gameOverScreen, stats.bloodImage) = (attack, new GameObject("game over"), Ui<Image>("blood"));
stats.gameOverScreen.SetActive(false);
(stats.damageSounds, stats.cbull) = (new[] { Ui<AudioSource>("hurt") }, new[] { Ui<ParticleSystem>("blood spray") });
var bullet = At("bullet", 0, -100, "maa");
bullet.AddComponent<ForwardMover>();
(attack.bullet, attack.firePoint, attack.shotEffect, attack.shotSound) = (bullet, player.transform, Ui<ParticleSystem>("flash"), Ui<AudioSource>("bang"));
player.AddComponent<AnimeCH>().playerRef = attack;
var bar = new GameObject("health bar").AddComponent<healthUI>();
bar.gameObject.AddComponent<Image>();
level.player = player.transform;
var gh = new GameObject("kills").AddComponent<GH>();

var enemy = At("enemy", 0, 20);
var enemyAnim = enemy.AddComponent<Animator>();
enemy.AddComponent<CapsuleCollider>();
enemy.AddComponent<NavMeshAgent>();
var shooter = enemy.AddComponent<Enemy>();
(shooter.muzzleFlash, shooter.Death_Effect, shooter.items) = (Ui<ParticleSystem>("muzzle"), Ui<ParticleSystem>("death"), new[] { At("medkit", 0, -100) });

var brute = At("brute", 0.5f, 0);
var bruteAnim = brute.AddComponent<Animator>();
brute.AddComponent<NavMeshAgent>().stoppingDistance = 1;
brute.AddComponent<CharacterStats>().bloodImage = Ui<Image>("brute blood");
var melee = brute.AddComponent<EnemySK>();
(melee.firePoint, melee.buletC, melee.playerC) = (brute.transform, bullet, player);
foreach (var part in new[] { "Gun", "Gung", "shr", "shrB" })
    Host.Set(melee, part, new GameObject(part));

Host.Frame();
for (int i = 0; i < attacks; i++)
    player.SendMessage("PlayerAttack");
var shots = Host.objects.Where(g => g.GetComponent<ForwardMover>() != null && g != bullet).ToList();
foreach (var shot in shots)
    Host.Touch(enemy, "OnCollisionEnter", shot);
// The brute's Attack trigger plays its attack clip, whose event is DamagePlayer.
for (float t = 0; t < 6; t += 0.02f)
{
    Host.Frame();
    if (bruteAnim.GetBool("Attack"))
    {
        bruteAnim.SetBool("Attack", false);
        brute.SendMessage("DamagePlayer");
    }
}
Console.WriteLine($"Shots fired: {shots.Count}; enemy died: {enemyAnim.GetBool("Die")}, removed: {enemy == null}; kills: {gh.theSScore}");
Console.WriteLine($"Player health: {stats.currentHealth}; health bar fill: {bar.GetComponent<Image>().fillAmount:0.##}");
