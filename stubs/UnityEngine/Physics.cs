// Stand-in for the Unity engine: rigid bodies, colliders and wheels hold what scripts set and what the
// host reports; nothing is simulated. Physics.Raycast tests rays against the colliders' boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public enum RigidbodyInterpolation
	{
		None,
		Interpolate,
		Extrapolate
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public Vector3 centerOfMass { get; set; }

		public RigidbodyConstraints constraints { get; set; }

		public float drag { get; set; }

		public bool freezeRotation { get; set; }

		public RigidbodyInterpolation interpolation { get; set; }

		public float mass { get; set; } = 1;

		// Forces the scripts applied, in order (world space, or the car's own for AddRelativeForce).
		public readonly List<Vector3> forces = new List<Vector3>();

		public readonly List<Vector3> relativeForces = new List<Vector3>();

		public void AddForce(Vector3 force) { forces.Add(force); }

		public void AddRelativeForce(Vector3 force) { relativeForces.Add(force); }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		// The collider's box in the object's own space, for raycasts.
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = new Vector3(1, 1, 1);

		public bool isTrigger { get; set; }
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip;
		public float extremumValue;
		public float asymptoteSlip;
		public float asymptoteValue;
		public float stiffness;
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	public struct WheelHit
	{
		public float force;
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		private WheelHit hit;

		public float radius { get; set; } = 0.5f;

		public float suspensionDistance { get; set; } = 0.3f;

		public JointSpring suspensionSpring { get; set; }

		public WheelFrictionCurve forwardFriction { get; set; }

		public WheelFrictionCurve sidewaysFriction { get; set; }

		public float motorTorque { get; set; }

		public float brakeTorque { get; set; }

		public float steerAngle { get; set; }

		public float mass { get; set; } = 1;

		// What the host reports: the wheel's rpm, whether it touches the ground, and the contact.
		public float rpm { get; set; }

		public bool isGrounded { get; set; }

		// Reporting a contact puts the wheel on the ground.
		public WheelHit groundHit
		{
			get { return hit; }
			set { hit = value; isGrounded = true; }
		}

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = isGrounded ? this.hit : default(WheelHit);
			return isGrounded;
		}
	}

	public struct ContactPoint
	{
		public Collider otherCollider { get; internal set; }
	}

	public class Collision
	{
		public ContactPoint[] contacts { get; }

		public Vector3 relativeVelocity { get; }

		public Collision(Collider other, Vector3 relativeVelocity)
		{
			contacts = new[] { new ContactPoint { otherCollider = other } };
			this.relativeVelocity = relativeVelocity;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }

		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray)
		{
			return Raycast(ray.origin, ray.direction, out RaycastHit hit, float.PositiveInfinity);
		}

		// The nearest box of an enabled collider (wheels aside) that the ray enters within distance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			float best = float.PositiveInfinity;
			foreach (GameObject o in Engine.objects)
			{
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components)
				{
					if (!(c is Collider col) || c is WheelCollider || c.destroyed || !col.enabled) continue;
					Vector3 s = Vector3.Scale(col.transform.localScale, col.size) * 0.5f;
					Vector3 center = col.transform.position + col.center;
					Vector3 min = center - new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
					Vector3 max = center + new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
					if (Enter(origin, d, min, max, out float t) && t <= distance && t < best)
					{
						best = t;
						hitInfo = new RaycastHit { point = origin + d * t, collider = col };
					}
				}
			}
			return best < float.PositiveInfinity;
		}

		// Slab test; a ray that starts inside a box doesn't hit it.
		static bool Enter(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float tEnter)
		{
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (ds[i] == 0)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) { tEnter = 0; return false; }
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			tEnter = near;
			return near <= far && near >= 0;
		}
	}
}
