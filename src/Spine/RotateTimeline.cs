/*
 * Holds a bone's rotation keys as time and angle pairs in one flat array. It blends the bone
 * toward the keyed angle, added to its setup rotation, for a given time, and wraps every
 * difference into -180 to 180 so the bone turns the short way.
 */
namespace Spine {
public class RotateTimeline : CurveTimeline {
	protected const int PREV_FRAME_TIME = -2;
	protected const int FRAME_VALUE = 1;

	internal int boneIndex;
	internal float[] frames; // time, angle, ...

	public RotateTimeline(int frameCount)
		: base(frameCount) {
		// Two floats per key, so 4 keys take 8 slots.
		frames = new float[frameCount << 1];
	}

	/// <summary>The index of the bone to rotate.</summary>
	public int BoneIndex {
		get {
			return boneIndex;
		}
		set {
			boneIndex = value;
		}
	}

	/// <summary>The time and angle of each key frame.</summary>
	public float[] Frames {
		get {
			return frames;
		}
		set {
			frames = value;
		}
	}

	/// <summary>Sets the time and angle of the specified keyframe.</summary>
	public void SetFrame(int frameIndex, float time, float angle) {
		frameIndex <<= 1;
		frames[frameIndex] = time;
		frames[frameIndex + 1] = angle;
	}

	/// <summary>Poses the specified bone's rotation.</summary>
	override public void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha) {
		float[] frames = this.frames;
		if (time < frames[0]) return; // Time is before first frame.

		Bone bone = skeleton.bones.Items[this.boneIndex];

		if (time >= frames[frames.Length - 2]) { // Time is after last frame.
			// Wrapping picks the shorter turn: from 170 toward a target of -170, amount is -340
			// and becomes 20. Alpha 1 reaches the target exactly, and a smaller alpha mixes.
			float amount = bone.data.rotation + frames[frames.Length - 1] - bone.rotation;
			while (amount > 180)
				amount -= 360;
			while (amount < -180)
				amount += 360;
			bone.rotation += amount * alpha;
			return;
		}

		// Interpolate between the last frame and the current frame.
		int frameIndex = Animation.binarySearch(frames, time, 2);
		float prevFrameValue = frames[frameIndex - 1];
		float frameTime = frames[frameIndex];
		// Fraction of the way from the previous key: with keys at 1 and 3 and time 1.5, 1 - (-1.5
		// / -2) = 0.25, clamped to 0..1 before the curve is applied.
		float percent = 1 - (time - frameTime) / (frames[frameIndex + PREV_FRAME_TIME] - frameTime);
		percent = GetCurvePercent((frameIndex >> 1) - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

		// Wrapping the key-to-key delta makes a move from 350 to 10 go +20 rather than -340.
		float amount2 = frames[frameIndex + FRAME_VALUE] - prevFrameValue;
		while (amount2 > 180)
			amount2 -= 360;
		while (amount2 < -180)
			amount2 += 360;
		amount2 = bone.data.rotation + (prevFrameValue + amount2 * percent) - bone.rotation;
		while (amount2 > 180)
			amount2 -= 360;
		while (amount2 < -180)
			amount2 += 360;
		bone.rotation += amount2 * alpha;
	}
}
}
