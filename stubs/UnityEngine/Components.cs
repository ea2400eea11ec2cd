// Stands in for the Unity engine (not rebuilt here): the built-in components that the scripts
// use, holding their state without physics, audio or rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioSource : Behaviour {
	}

	public class Collider : Component {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class AnimationClip : Object {
	}

	public class AnimationState {
		public string name;
		public float speed = 1f;
	}

	// Plays its clips by name; the one playing is kept, to be shown.
	public class Animation : Behaviour {
		public AnimationClip clip;
		public AnimationState playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName }; }

		public AnimationState this[string name] {
			get { AnimationState s; states.TryGetValue(name, out s); return s; }
		}

		public bool Play () { return clip != null && Play(clip.name); }

		public bool Play (string animation) {
			AnimationState s = this[animation];
			if (s != null) playing = s;
			return s != null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute (string menuName) { }
	}
}
