/*
 * Tests the turkey shooter pieces with physics prefabs and mouse input from the test engine: a
 * spawner that throws turkeys, a bullet trigger, a water shooter and two aiming scripts. Prefabs
 * sit under an inactive holder, so only the spawned copies are active and found by tag or name.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShooterTests : Host
{
	// A prefab: an object kept under an inactive holder, so only its copies take part.
	static GameObject Prefab (string name)
	{
		GameObject holder = new GameObject ("prefabs");
		holder.SetActive (false);
		GameObject o = Prop (name, 0, 0, holder.transform);
		o.AddComponent<BoxCollider> ();
		o.AddComponent<Rigidbody> ();
		return o;
	}

	[Fact]
	public void TwoTurkeysAreThrownUpEveryThreeSecondsAndFallenOnesRemoved ()
	{
		GameObject turkey = Prefab ("turkey");
		turkey.tag = "Turkey";
		turkey.AddComponent<destroyTurkey> ();
		turkeysc1 spawner = game.AddComponent<turkeysc1> ();
		// The spawner's prefab field is private and is set by reflection under its name, so
		// renaming that field breaks this test.
		typeof (turkeysc1).GetField ("appleReference", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (spawner, turkey);
		// No turkey appears in the first half second; the next frame throws two, each with an
		// upward speed between 3.5 and 4.
		Engine.Seconds (0.5f);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Turkey"));
		Engine.Frame ();
		GameObject[] thrown = GameObject.FindGameObjectsWithTag ("Turkey");
		Assert.Equal (2, thrown.Length);
		Assert.All (thrown, t => Assert.InRange (t.GetComponent<Rigidbody> ().velocity.y, 3.5f, 4f));
		// By 3 s the first pair has fallen and been destroyed, and at 3.5 s the next pair is
		// thrown, three seconds after the first.
		Engine.Seconds (2.5f);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Turkey"));
		Assert.True (thrown[0] == null && thrown[1] == null);
		Engine.Seconds (0.5f);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Turkey").Length);
	}

	[Fact]
	public void ABulletDestroysTheTurkeyItTouchesAndSparesOtherTags ()
	{
		GameObject bullet = Box ("bullet", 0, 0);
		bullet.GetComponent<BoxCollider> ().isTrigger = true;
		bullet.AddComponent<Rigidbody> ().useGravity = false;
		bullet.AddComponent<bulletMovement> ();
		GameObject turkey = Box ("turkey", 2, 0);
		turkey.tag = "Turkey";
		GameObject tree = Box ("tree", 2, 0.5f);
		Engine.Frame ();
		// The bullet's box now overlaps both the turkey and the tree at y 0.5, so only the tag
		// decides which one is destroyed.
		bullet.transform.position = V (1.5f, 0);
		Engine.Frame ();
		Assert.True (turkey == null);
		Assert.True (tree != null);
	}

	[Fact]
	public void TheWaterShooterTurnsWithTheMouseAndFiresAlongItsForwardAxis ()
	{
		GameObject drop = Prefab ("drop");
		GameObject shooter = Box ("shooter", 0, -3);
		shooter.transform.rotation = Quaternion.Euler (-30, 0, 0);
		shooter.AddComponent<waterShooter> ().ball = drop;
		Engine.MoveMouse (V (0, -3));
		Engine.Frame ();
		// Dragging one unit to the right of the shooter turns it to 330 degrees about z and fires
		// one drop from its position.
		Engine.Drag (V (0, -3), V (1, -3), 6);
		Assert.Equal (330f, shooter.transform.eulerAngles.z, 1);
		GameObject fired = GameObject.Find ("drop(Clone)");
		Assert.Equal (shooter.transform.position, fired.transform.position);
		Engine.Frame ();
		// Adding back one frame of gravity recovers the launch velocity, which must equal the
		// shooter's rotation applied to (0, 1, 40).
		Vector3 v = fired.GetComponent<Rigidbody> ().velocity + new Vector3 (0, 9.81f * Engine.deltaTime, 0);
		Assert.Equal (shooter.transform.rotation * new Vector3 (0, 1, 40), v);
	}

	[Fact]
	public void GunAndCanonTurnToFaceTheMouse ()
	{
		GameObject gun = Prop ("gun", 0, -3);
		gun.AddComponent<rotateGun> ();
		GameObject canon = Prop ("canon", 0, -3);
		canon.AddComponent<rotateCanon> ();
		// For both targets the gun's up axis and the canon's x axis must point from (0, -3) toward
		// the mouse.
		foreach (Vector3 target in new[] { V (3, 0), V (-2, -1) })
		{
			Engine.MoveMouse (target);
			Engine.Frame ();
			Vector3 aim = (target - V (0, -3)).normalized;
			Assert.Equal (aim, gun.transform.rotation * Vector3.up);
			Assert.Equal (aim, canon.transform.rotation * new Vector3 (1, 0, 0));
		}
	}
}
