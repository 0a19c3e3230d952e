/*
 * Checks two keyed bone timelines on a one-bone skeleton: rotation keys blend toward their value
 * the short way round the circle, and scale keys multiply the bone's setup scale. Each Apply gets
 * a time and an alpha, and the bone's current value moves toward the keyed value by that alpha.
 */
using Spine;
using Xunit;

/// <summary>The project's own Spine timelines: rotation the short way round, scale by keys.</summary>
public class SpineTests
{
    static Skeleton OneBone(float rotation, float scaleX, float scaleY)
    {
        var skeleton = new Skeleton();
        skeleton.bones.Items = new[] { new Bone(new BoneData { rotation = rotation, scaleX = scaleX, scaleY = scaleY }) };
        return skeleton;
    }

    [Fact]
    public void RotationBlendsTowardTheKeyTheShortWayRound()
    {
        var skeleton = OneBone(0, 1, 1);
        var timeline = new RotateTimeline(2);
        timeline.SetFrame(0, 1, 350);
        timeline.SetFrame(1, 3, 10);
        timeline.Apply(skeleton, 0, 0.5f, null, 1);
        Assert.Equal(0f, skeleton.bones.Items[0].rotation);
        // Halfway between 350 and 10 is 20 degrees up through 360. That lands on 0, not on 180.
        timeline.Apply(skeleton, 0, 2, null, 1);
        Assert.Equal(0f, skeleton.bones.Items[0].rotation, 3);
        timeline.Apply(skeleton, 0, 1.5f, null, 1);
        // At 1.5, a quarter of the way: 350 + 20 × 0.25 = 355, which is -5.
        Assert.Equal(-5f, skeleton.bones.Items[0].rotation, 3);
        // Past the last key the value is 10. Blending from the current -5 by alpha 0.5 gives -5 +
        // 15 × 0.5 = 2.5.
        timeline.Apply(skeleton, 0, 5, null, 0.5f);
        Assert.Equal(2.5f, skeleton.bones.Items[0].rotation, 3);

        skeleton.bones.Items[0].rotation = 170;
        timeline.SetFrame(1, 3, -170);
        timeline.Apply(skeleton, 0, 5, null, 1);
        // The short way from 170 to -170 is +20, so the result is 190 and is not wrapped back to
        // -170.
        Assert.Equal(190f, skeleton.bones.Items[0].rotation, 3);
    }

    [Fact]
    public void ScaleMultipliesTheSetupScaleAndHoldsAfterTheLastKey()
    {
        var skeleton = OneBone(0, 2, 1);
        var timeline = new ScaleTimeline(2);
        timeline.SetFrame(0, 0, 1, 1);
        timeline.SetFrame(1, 2, 1.5f, 3);
        timeline.Apply(skeleton, 0, -1, null, 1);
        Assert.Equal(2f, skeleton.bones.Items[0].scaleX);
        timeline.Apply(skeleton, 0, 1, null, 1);
        // At time 1, halfway between the keys: x is 1.25 × setup 2 = 2.5 and y is 2 × setup 1 = 2.
        Assert.Equal(2.5f, skeleton.bones.Items[0].scaleX, 3);
        Assert.Equal(2f, skeleton.bones.Items[0].scaleY, 3);
        timeline.Apply(skeleton, 0, 9, null, 0.5f);
        Assert.Equal(2.75f, skeleton.bones.Items[0].scaleX, 3);
        Assert.Equal(2.5f, skeleton.bones.Items[0].scaleY, 3);
        timeline.Apply(skeleton, 0, 9, null, 1);
        Assert.Equal(3f, skeleton.bones.Items[0].scaleX, 3);
        Assert.Equal(3f, skeleton.bones.Items[0].scaleY, 3);
    }
}
