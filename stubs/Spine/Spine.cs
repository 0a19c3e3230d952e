/*
 * Stand-in for the Spine runtime (outside code): just the members the game's timelines
 * (src/Spine) and its animal scripts use. Timelines pose bones; SkeletonAnimation draws nothing.
 */
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

namespace Spine {
	public class ExposedList<T> {
		public T[] Items = new T[0];
	}

	public class Event {
	}

	public class BoneData {
		public float rotation, scaleX = 1, scaleY = 1;
	}

	public class Bone {
		internal BoneData data;
		internal float rotation, scaleX, scaleY;

		public Bone(BoneData data) {
			this.data = data;
			rotation = data.rotation;
			scaleX = data.scaleX;
			scaleY = data.scaleY;
		}
	}

	public class Skeleton {
		internal ExposedList<Bone> bones = new ExposedList<Bone>();
	}

	public static class Animation {
		/// <summary>Index of the first frame (stepping by step) whose time is past target.</summary>
		internal static int binarySearch(float[] values, float target, int step) {
			int low = 0;
			int high = values.Length / step - 2;
			if (high == 0) return step;
			int current = (int)((uint)high >> 1);
			while (true) {
				if (values[(current + 1) * step] <= target)
					low = current + 1;
				else
					high = current;
				if (low == high) return (low + 1) * step;
				current = (int)((uint)(low + high) >> 1);
			}
		}
	}

	public abstract class CurveTimeline {
		protected CurveTimeline(int frameCount) {
		}

		/// <summary>Every segment eases linearly: the percent is passed through.</summary>
		public float GetCurvePercent(int frameIndex, float percent) {
			return percent;
		}

		public abstract void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha);
	}

	public abstract class TranslateTimeline : CurveTimeline {
		internal int boneIndex;
		internal float[] frames; // time, x, y, ...

		public TranslateTimeline(int frameCount) : base(frameCount) {
			frames = new float[frameCount * 3];
		}

		public void SetFrame(int frameIndex, float time, float x, float y) {
			frameIndex *= 3;
			frames[frameIndex] = time;
			frames[frameIndex + 1] = x;
			frames[frameIndex + 2] = y;
		}
	}
}

namespace Spine.Unity {
	/// <summary>The animated skeleton of an animal: keeps the animation's name, draws nothing.</summary>
	public class SkeletonAnimation : UnityEngine.MonoBehaviour {
		public string AnimationName;
	}
}
