// Builds the scenes in code, for the example and the tests alike: engine scenes are not written, so
// the objects, their scripts and the fields that the scripts need are set here. Every texture,
// clip and skin left empty gets a blank placeholder named after its field (missing art).
using System.Reflection;
using Gameplay;
using UnityEngine;

public static class Scenes {
	public static void Build (int level) {
		if (level == 0) {
			var menu = new GameObject("Menu");
			menu.AddComponent<Menucomplete>();
			menu.AddComponent<AudioSource>();
		} else if (level <= 7) {
			Mission();
		} else if (level <= 10) {
			var player = new GameObject("Player");
			player.AddComponent<FPSInputController>();
			player.AddComponent<AudioSource>();
			player.AddComponent<GameGraphics>();
			new GameObject("Enemy").tag = "Enemy";
			new GameObject("Enemy1").tag = "Enemy";
		} else {
			throw new ArgumentOutOfRangeException(nameof(level), "scene " + level + " is not in the build");
		}
		foreach (var script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>())) {
			Placeholders(script);
		}
	}

	/// <summary>
	/// Missions 1 to 7 share one layout: the player at the origin, a guard patrolling along x = 20
	/// through the trigger zones, a soldier and an animal that attack the player once the timer runs
	/// out, and the Mission trigger at the end of the guard's run.
	/// </summary>
	static void Mission () {
		var player = Put("Player", 0, 0, 0);
		player.tag = "Player";
		player.AddComponent<Collider>();
		var mission = Put("Mission", 0, 0, 40);
		var gamePlay = mission.AddComponent<GamePlay>();
		gamePlay.player = player;
		gamePlay.DeathCam = Put("DeathCam", 0, 2, -2);
		gamePlay.x = mission.AddComponent<AdmobMIRETRA_Interstitial>();
		mission.AddComponent<Collider>().isTrigger = true;
		Put("Timer", 0, 0, 0).AddComponent<timerClass>().myTimer = 25;

		var guard = Enemy("Guard", 20, -10, 20, 10);
		var run = guard.AddComponent<move>();
		run.enabled = false;
		run.speed = 4;
		run.model = guard.transform;
		run.RunTarget = Put("RunTarget", 20, 0, 40).transform;
		run.Attacktarget = mission.transform;
		var guardActivation = guard.AddComponent<EnemyActivation>();
		guardActivation.petrolBehaviour = guard.GetComponent<patrolcs7>();
		guardActivation.Run = run;

		var soldier = Enemy("Soldier", -15, 10, -15, 20);
		var soldierActivation = soldier.AddComponent<EnemyActivation1>();
		soldierActivation.petrolBehaviour = soldier.GetComponent<patrolcs7>();
		soldierActivation.Attack = Attacker(soldier, player);
		var animal = Enemy("Animal", 15, 20, 5, 20);
		var animalActivation = animal.AddComponent<EnemyActivation2>();
		animalActivation.petrolBehaviour = animal.GetComponent<patrolcs7>();
		animalActivation.Attack = Attacker(animal, player);

		Switches(Zone("Trigger", -6).AddComponent<Trigger>());
		Switches(Zone("Trigger1", -3).AddComponent<Trigger1>());
		Switches(Zone("Trigger2", 0).AddComponent<Trigger2>());
		Zone("Trigger4", 3).AddComponent<Trigger4>();
		Zone("onCollisionenter4", 6).AddComponent<onCollisionenter4>();

		Put("Lamp", 0, 3, 0).AddComponent<LightOn>().lightt = Put("Light", 0, 3, 0);
		new GameObject("Indicator").AddComponent<Indicator>();
		new GameObject("Camera").AddComponent<takeScreenShot>();
	}

	static GameObject Put (string name, float x, float y, float z) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// An Enemy-tagged body at (x, 0, z) that patrols from there to (toX, 0, toZ) and back.
	/// </summary>
	static GameObject Enemy (string name, float x, float z, float toX, float toZ) {
		var enemy = Put(name, x, 0, z);
		enemy.tag = "Enemy";
		enemy.AddComponent<CapsuleCollider>();
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<Animator>();
		enemy.AddComponent<Animation>();
		var patrol = enemy.AddComponent<patrolcs7>();
		patrol.speed = 4;
		patrol.target = Put(name + "Point", toX, 0, toZ).transform;
		patrol.target2 = Put(name + "Start", x, 0, z).transform;
		return enemy;
	}

	static Animal_attack1 Attacker (GameObject enemy, GameObject player) {
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<AudioSource>();
		var attack = enemy.AddComponent<Animal_attack1>();
		attack.enabled = false;
		attack.player = attack.playerForDist = player.transform;
		attack.animalForDist = attack.model = enemy.transform;
		return attack;
	}

	static GameObject Zone (string name, float z) {
		var zone = Put(name, 20, 0, z);
		var trigger = zone.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.radius = 1;
		return zone;
	}

	/// <summary>
	/// Gives each GameObject field of a zone's script an object of its own, named zone.field.
	/// </summary>
	static void Switches (MonoBehaviour zone) {
		foreach (var field in zone.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			field.SetValue(zone, new GameObject(zone.gameObject.name + "." + field.Name));
		}
	}

	static void Placeholders (MonoBehaviour script) {
		foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GUISkin)) {
				field.SetValue(script, new GUISkin { customStyles = Enumerable.Range(0, 22).Select(i => new GUIStyle { name = "customStyles[" + i + "]" }).ToArray() });
			} else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(AnimationClip)) {
				var art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		}
	}
}
