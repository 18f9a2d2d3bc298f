/*
 * Drives Scene one step at a time and checks the cat's heading and position, the camera's position
 * and the animator flags after the given keys.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void ATurnsTheCatLeftByRotSpeed()
    {
        var scene = new Scene();
        scene.Step(KeyCode.A);
        // In the stub, forward.x is sin(heading), so -0.035 means one step turned the cat about -2
        // degrees.
        Assert.Equal(-0.035f, scene.cat.transform.forward.x, 0.001f);
    }

    [Fact]
    public void WWalksAlongTheHeadingAndTheCameraKeepsItsOffset()
    {
        var scene = new Scene();
        // At 2 degrees a step, 45 steps reach 90 degrees, so forward becomes (1, 0, 0) and the W
        // step adds to x only.
        for (int i = 0; i < 45; i++)
            scene.Step(KeyCode.D);
        scene.Step(KeyCode.W);
        Assert.Equal(0.06f, scene.cat.transform.position.x, 0.001f);
        Assert.Equal(0.06f, scene.camera.transform.position.x, 0.001f);
        Assert.Equal(-4f, scene.camera.transform.position.z, 0.001f);
    }

    [Fact]
    public void FlagsFollowTheAxesAndTheJumpClearsOnceIdle()
    {
        var scene = new Scene();
        scene.Step(KeyCode.Space, KeyCode.W);
        Assert.True(scene.anim.GetBool("isWalking"));
        Assert.True(scene.anim.GetBool("isJumping"));
        scene.Step();
        Assert.True(scene.anim.GetBool("isIdle"));
        Assert.False(scene.anim.GetBool("isJumping"));
    }

    [Fact]
    public void SSitsAndAFreshWPressStandsUp()
    {
        var scene = new Scene();
        scene.Step(KeyCode.S);
        Assert.True(scene.anim.GetBool("isSitting"));
        // W was not held in the step before, so GetKeyDown counts it as a fresh press.
        scene.Step(KeyCode.W);
        Assert.False(scene.anim.GetBool("isSitting"));
        Assert.True(scene.anim.GetBool("isStandingUp"));
    }
}
