// Stand-in for Unity 4's physics, rendering, sound and effect components (UnityEngine). No physics
// world, renderer or audio: each holds what the scripts set and records what they call.
using System.Collections.Generic;

namespace UnityEngine {
	[System.Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112 }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float maxAngularVelocity = 7;
		public Vector3 centerOfMass;
		public bool isKinematic;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		/// <summary>Changes the velocity by force / mass over one fixed step; a kinematic body doesn't move.</summary>
		public void AddForce(Vector3 force) { if (!isKinematic) velocity = velocity + force * (Time.fixedDeltaTime / mass); }
		/// <summary>As AddForce, and the angular speed stays within maxAngularVelocity.</summary>
		public void AddTorque(Vector3 torque) {
			if (isKinematic) return;
			// Torque is divided by mass here, where Unity divides it by the body's inertia tensor,
			// so angular speeds will not match Unity's.
			angularVelocity = angularVelocity + torque * (Time.fixedDeltaTime / mass);
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
		}
	}

	public class ConstantForce : Component {
		public Vector3 force;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public struct ContactPoint {
		public Collider otherCollider;
	}

	/// <summary>What the host hands to OnCollision* messages: the other object.</summary>
	public class Collision {
		public readonly GameObject gameObject;
		public readonly ContactPoint[] contacts;
		public Collision(GameObject other) {
			gameObject = other;
			contacts = new ContactPoint[] { new ContactPoint { otherCollider = other.collider } };
		}
	}

	public struct JointSpring {
		public float spring, damper;
	}

	public struct WheelFrictionCurve {
		public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
	}

	public struct WheelHit {
	}

	public class WheelCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;
		public float motorTorque, brakeTorque, steerAngle, rpm;
		/// <summary>No physics world: the wheel touches nothing.</summary>
		public bool GetGroundHit(out WheelHit hit) { hit = default(WheelHit); return false; }
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		/// <summary>No physics world: a ray hits nothing.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = default(RaycastHit); return false; }
	}

	public class Joint : Component {
		public Rigidbody connectedBody;
	}
	public class SpringJoint : Joint { }
	public class HingeJoint : Joint { }
	public class FixedJoint : Joint { }

	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public struct SoftJointLimit {
		public float limit;
	}

	public class ConfigurableJoint : Joint {
		public ConfigurableJointMotion xMotion, yMotion, zMotion, angularXMotion, angularYMotion, angularZMotion;
		public SoftJointLimit angularYLimit;
	}

	public class Texture : Object { }

	public class Material : Object {
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureScale(string propertyName) { Vector2 v; return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1); }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material own;
		/// <summary>This renderer's own copy of its material.</summary>
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}
	public class MeshRenderer : Renderer { }

	public class GUITexture : Behaviour {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		/// <summary>The clips played, in order; no sound here.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Animation : Behaviour {
		/// <summary>The last clip asked for; nothing is animated here.</summary>
		public string playing;
		/// <summary>
		/// This stub records any name and always returns true, even when no clip has that name;
		/// Unity returns false when the clip can't be played.
		/// </summary>
		public bool Play(string animationName) { playing = animationName; return true; }
	}

	public class ParticleEmitter : Component {
		public float minEmission, maxEmission;
	}

	public static class RenderSettings {
		public static Color fogColor;
		public static float fogDensity;
		public static Color ambientLight;
		public static Material skybox;
	}
}
