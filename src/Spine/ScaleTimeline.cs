/*
 * Blends a bone's X and Y scale toward keyed multipliers of its setup scale. Frames are triples of
 * time, x and y, read from the inherited frames array.
 */
namespace Spine {
public class ScaleTimeline : TranslateTimeline {
	public ScaleTimeline(int frameCount) : base(frameCount) {
	}

	override public void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha) {
		float[] frames = this.frames;
		if (time < frames[0]) return; // Time is before first frame.

		Bone bone = skeleton.bones.Items[this.boneIndex];
		// Past the last key the final multipliers hold: with a setup scaleX of 2 and a last x of
		// 1.5, the target is 3.
		if (time >= frames[frames.Length - 3]) { // Time is after last frame.
			bone.scaleX += (bone.data.scaleX * frames[frames.Length - 2] - bone.scaleX) * alpha;
			bone.scaleY += (bone.data.scaleY * frames[frames.Length - 1] - bone.scaleY) * alpha;
			return;
		}

		// Interpolate between the previous frame and the current frame.
		int frameIndex = Animation.binarySearch(frames, time, 3);
		float prevFrameX = frames[frameIndex - 2];
		float prevFrameY = frames[frameIndex - 1];
		float frameTime = frames[frameIndex];
		// The same fraction as in rotation, over three-float frames; frameIndex / 3 - 1 selects
		// the curve of the segment that starts at the previous key.
		float percent = 1 - (time - frameTime) / (frames[frameIndex - 3] - frameTime);
		percent = GetCurvePercent(frameIndex / 3 - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

		bone.scaleX += (bone.data.scaleX * (prevFrameX + (frames[frameIndex + 1] - prevFrameX) * percent) - bone.scaleX) * alpha;
		bone.scaleY += (bone.data.scaleY * (prevFrameY + (frames[frameIndex + 2] - prevFrameY) * percent) - bone.scaleY) * alpha;
	}
}
}
