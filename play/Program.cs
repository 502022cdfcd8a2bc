// The host that does Unity's part: it builds a level from the scripts, runs its frames and takes one command a line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static readonly string[] hud = { "TextLife", "TextCoin", "TextEnemy" };

	public static void Main() {
		Build(0);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) Console.WriteLine(Do(line));
	}

	public static GameObject Find(string name) => Application.objects.First(o => o.name == name && o.activeInHierarchy);

	static GameObject New(string name, string tag = null, GameObject parent = null) {
		var o = new GameObject(name) { tag = tag };
		o.transform.parent = parent?.transform;
		return o;
	}

	static GameObject Prefab(string name, string tag = null) {
		var o = New(name, tag);
		o.AddComponent<Rigidbody>();
		Application.objects.Remove(o);
		return o;
	}

	// Level 0 is the main menu; every level from 1 on is the same level. It starts in a frame of no time.
	public static void Build(int level) {
		Application.objects.Clear();
		Application.loadedLevel = level;
		var menu = New("Menu");
		menu.AddComponent<menuFunctions>();
		if (level > 0) {
			foreach (var t in hud) New(t, t).AddComponent<Text>();
			var player = New("Player");
			player.AddComponent<Rigidbody>();
			var controller = player.AddComponent<PlayerController>();
			controller.runSpeed = 1;
			controller.jumpHeight = 10;
			player.AddComponent<Health>().coinSound = player.AddComponent<AudioSource>();
			var shooting = player.AddComponent<Shooting>();
			shooting.bulletPrefeb = Prefab("Bullet", "Bullet");
			shooting.lifetime = 3;
			shooting.shootSound = player.AddComponent<AudioSource>();
			var camera = New("Camera");
			camera.transform.position = new Vector3(0, 0, -10);
			camera.AddComponent<LookAt>().target = player.transform;
			var pause = menu.AddComponent<MenuAnimation>();
			pause.player = player;
			pause.menuAnimation = menu.AddComponent<Animator>();
			var blood = Prefab("Blood");
			var enemy = Prefab("Enemy", "Enemy");
			var enemies = New("Enemies");
			enemies.AddComponent<ChildCounting>();
			foreach (var e in new[] { enemy, New("Enemy", "Enemy", enemies), New("Enemy", "Enemy", enemies), New("Enemy", "Enemy", enemies) }) e.AddComponent<EnemyHealth>().bloodParticle = blood;
			var coins = New("Coins");
			for (int i = 0; i < 3; i++) New("Coin", "Gold", coins).AddComponent<coinRotation>();
			var spawn = New("SpawnPoint", "ESpawnPoint").AddComponent<EnemySpawn>();
			spawn.enemy1 = enemy;
			spawn.coins = coins;
			spawn.enemyTimeToSpawn = 1;
			spawn.enmeyTimeToRespawn = 1;
			var boss = New("Boss");
			var health = boss.AddComponent<BossHealth>();
			health.winSound = boss.AddComponent<AudioSource>();
			health.BGM = boss.AddComponent<AudioSource>();
			health.BGM.Play();
			health.killed = blood;
			health.Ending = New("Ending").AddComponent<Animator>();
			var attack = boss.AddComponent<BossAttack>();
			attack.bullet = Prefab("BossBullet", "BossBullet");
			attack.bulletDestroyTimer = 2;
			attack.bulletTimeToRespawn = 1;
			New("Key").AddComponent<KeyToNextLevel>();
			foreach (var t in new[] { "Ground", "Moving", "Jump", "Dead" }) New(t, t);
		}
		Application.Frame(0);
	}

	public static string Do(string line) {
		var w = line.Split(' ');
		var frames = 1;
		try {
			switch (w[0]) {
				case "key":
					Input.pressed.Add(Enum.Parse<KeyCode>(w[1]));
					break;
				case "click":
					Find(w[1]).SendMessage(w[2], w.Length > 3 ? float.Parse(w[3]) : null);
					break;
				case "touch":
				case "stay":
				case "leave":
					GameObject a = Find(w[1]), b = Find(w[2]);
					foreach (var (x, y) in new[] { (a, b), (b, a) }) {
						x.SendMessage("OnCollision" + (w[0] == "touch" ? "Enter" : w[0] == "stay" ? "Stay" : "Exit"), new Collision { gameObject = y });
						if (w[0] == "touch") x.SendMessage("OnTriggerEnter", y.GetComponent<Collider>() ?? y.AddComponent<Collider>());
					}
					break;
				case "wait":
					frames = (int)MathF.Round(float.Parse(w[1]) / .02f);
					break;
				case "look":
					foreach (var o in Application.objects.Where(o => o.activeInHierarchy)) Console.WriteLine($"{o.name} {o.transform.position} {o.transform.rotation} {o.rigidbody?.velocity}");
					break;
				default:
					throw new FormatException();
			}
		} catch (Exception) {
			return "cannot do: " + line;
		}
		while (frames-- > 0) if (Application.Frame(.02f)) Build(Application.loadedLevel);
		if (Application.loadedLevel == 0) return "main menu";
		var t = hud.Select(h => GameObject.FindGameObjectWithTag(h).GetComponent<Text>().text).ToArray();
		return $"level {Application.loadedLevel}: life {t[0]}, coins {t[1]}, killed {t[2]}";
	}
}
