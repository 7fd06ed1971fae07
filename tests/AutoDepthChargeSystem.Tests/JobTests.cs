/*
 * xUnit tests that pin down BombSystem and Buoyancy from outside: each test sets up an instance
 * through its DataWrite method, then checks Bomb results or the force vector, with heights below
 * the surface given as negative numbers.
 */
using AutoDepthChargeSystem;
using UnityEngine;
using Xunit;

public class BombSystemTests
{
    static BombSystem Charge(int errorRange, float autoDestroyDepth)
    {
        BombSystem bomb = new BombSystem();
        bomb.ChargeDataWrite(errorRange, autoDestroyDepth);
        bomb.ran();
        return bomb;
    }

    [Fact]
    public void GoesOffDeeperThanTheSetDepthOnly()
    {
        BombSystem bomb = Charge(3, 20);
        // -25 lies deeper than 20 and fires, while -10 does not.
        Assert.True(bomb.Bomb(-25));
        Assert.False(bomb.Bomb(-10));
    }

    [Fact]
    public void NeverAtOrAboveTheSurfaceNorWithDepthZero()
    {
        BombSystem bomb = Charge(3, 20);
        Assert.False(bomb.Bomb(0));
        Assert.False(bomb.Bomb(30));
        // A depth of zero blocks firing even at -100.
        Assert.False(Charge(3, 0).Bomb(-100));
    }

    [Fact]
    public void NegativeDepthLeavesTheEarlierDepth()
    {
        BombSystem bomb = Charge(3, 20);
        bomb.ChargeDataWrite(-5f);
        Assert.False(bomb.Bomb(-10));
        Assert.True(bomb.Bomb(-25));
    }

    [Fact]
    public void NegativeErrorRangeBecomesFive()
    {
        BombSystem bomb = new BombSystem();
        bomb.ChargeDataWrite(-1, 20);
        int error = bomb.ran();
        Assert.InRange(error, 0, 4);
        Assert.False(bomb.Bomb(-15));
    }
}

public class BuoyancyTests
{
    /// <summary>
    /// Expected y: volume mode gives 20 for volume 2, otherwise buoyancyForce is used and -1 gives
    /// 0, and a height of 1, above the surface, gives 0.
    /// </summary>
    [Theory]
    [InlineData(true, 2, 7, -1, 20)]
    [InlineData(false, 2, 7, -1, 7)]
    [InlineData(false, 2, -1, -1, 0)]
    [InlineData(true, 2, 7, 1, 0)]
    public void GivesTheUpwardForce(bool volumebuoyancy, float volume, float buoyancyForce, float hight, float up)
    {
        Buoyancy buoyancy = new Buoyancy();
        buoyancy.BuoyancyDataWrite(volumebuoyancy, volume, buoyancyForce);
        Vector3 force = buoyancy.Force(hight);
        Assert.Equal((0f, up, 0f), (force.x, force.y, force.z));
    }

    [Fact]
    public void NegativeVolumeOtherThanMinusOneIsIgnored()
    {
        Buoyancy buoyancy = new Buoyancy();
        buoyancy.BuoyancyDataWrite(true, 2, 0);
        // Volume 2 is stored first, and -3 must leave it in place, so y stays 20.
        buoyancy.BuoyancyDataWrite(true, -3, 0);
        Assert.Equal(20f, buoyancy.Force(-1).y);
    }
}
