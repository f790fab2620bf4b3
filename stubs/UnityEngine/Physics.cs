// Stand-in for the Unity engine's physics: box and sphere colliders (scaled by the object's
// localScale, not rotated) and a rigidbody of mass 1 under gravity, integrated every frame.
namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		// Empty, at the origin, while the collider is off or its object inactive.
		public Bounds bounds => enabled && gameObject.activeInHierarchy ? Measure () : new Bounds (Vector3.zero, Vector3.zero);
		internal abstract Bounds Measure ();
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Bounds Measure ()
		{
			Vector3 s = Vector3.Scale (size, transform.localScale);
			return new Bounds (transform.position + Vector3.Scale (center, transform.localScale),
				new Vector3 (System.Math.Abs (s.x), System.Math.Abs (s.y), System.Math.Abs (s.z)));
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		internal override Bounds Measure ()
		{
			Vector3 s = transform.localScale;
			float d = 2 * radius * System.Math.Max (System.Math.Abs (s.x), System.Math.Max (System.Math.Abs (s.y), System.Math.Abs (s.z)));
			return new Bounds (transform.position + Vector3.Scale (center, s), new Vector3 (d, d, d));
		}
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public bool useGravity = true;
		public Vector3 velocity, angularVelocity;
		Vector3 force, torque;

		public void AddForce (Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse)
				velocity = velocity + f / mass;
			else
				force = force + f;
		}

		// The force in the body's own axes.
		public void AddRelativeForce (Vector3 f, ForceMode mode = ForceMode.Force) { AddForce (transform.rotation * f, mode); }
		public void AddTorque (Vector3 t) { torque = torque + t; }

		internal void Integrate (float dt)
		{
			velocity = velocity + (force / mass + (useGravity ? new Vector3 (0, -9.81f, 0) : Vector3.zero)) * dt;
			angularVelocity = angularVelocity + torque / mass * dt;
			force = torque = Vector3.zero;
			transform.position = transform.position + velocity * dt;
			if (angularVelocity.magnitude > 0)
				transform.rotation = Quaternion.AngleAxis (angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}
}
