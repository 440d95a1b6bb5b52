/*
 * Checks TargetHandle through the game's own start path: the level layout in pairs, the
 * once-a-second pull back into the play area, finding a target from its object, the remaining
 * count, teardown and restart, and the level-count cap. Each test starts a fresh MainMono but
 * shares the MainManager timer, so frame counts are whole multiples of 1/32 second.
 */
using System;
using System.Linq;
using proTreasureHunter;
using UnityEngine;
using Xunit;

// MainManager.Instance and Time.deltaTime are shared, so these tests stay in one class and run one
// after another.
public class TargetHandleTests
{
    // Starts the game as the example does: MainMono on a GameObject, then its Start.
    static MainMono StartGame()
    {
        var main = new GameObject("Main").AddComponent<MainMono>();
        main.Start();
        return main;
    }

    [Fact]
    public void StartALevelLaysOutPairsFromOneRange()
    {
        var main = StartGame();
        var list = MainManager.Instance.m_listTarget;

        Assert.Equal(CommonHandle.CountTarget(1), list.Count);
        Assert.All(list, t => Assert.Same(main.m_tranTargetGroup, t.GetObj().transform.parent));
        // Object names are TargetType names, so parsing recovers each type; every type must occur
        // an even number of times.
        var types = list.Select(t => (int)Enum.Parse<TargetType>(t.GetObj().name)).ToList();
        Assert.All(types.GroupBy(t => t), g => Assert.Equal(0, g.Count() % 2));
        // Every type must fall inside one RandomRange entry, both ends x and y included.
        Assert.Contains(main.m_targetHandle.RandomRange, r => types.All(t => t >= r.x && t <= r.y));
    }

    [Fact]
    public void KeepTargetsInThePlayAreaEachSecond()
    {
        var main = StartGame();
        var list = MainManager.Instance.m_listTarget;
        var fallen = list[0].GetObj().transform;
        var flown = list[1].GetObj().transform;
        var inside = list[2].GetObj().transform.position;
        // One target is below the floor and one beyond the side. After one second the fallen one
        // is expected at y 2 with x and z within ±2, the flown one at x 3.9, both velocities zero,
        // and the third unmoved.
        fallen.position = new Vector3(10, -2, 0);
        flown.position = new Vector3(10, 2, 0);
        list[0].GetRigidBody().velocity = new Vector3(0, -5, 0);
        list[1].GetRigidBody().velocity = new Vector3(5, 0, 0);

        // 32 frames of exactly 1/32 add exactly one second, so the per-second check runs once
        // whatever fraction the shared timer held.
        Time.deltaTime = 1f / 32;
        for (int frame = 0; frame < 32; frame++)
        {
            main.Update();
        }

        Assert.Equal(2f, fallen.position.y);
        Assert.InRange(fallen.position.x, -2f, 2f);
        Assert.InRange(fallen.position.z, -2f, 2f);
        Assert.Equal(3.9f, flown.position.x);
        Assert.Equal(Vector3.zero, list[0].GetRigidBody().velocity);
        Assert.Equal(Vector3.zero, list[1].GetRigidBody().velocity);
        Assert.Equal(inside, list[2].GetObj().transform.position);
    }

    [Fact]
    public void FindATargetFromItsObject()
    {
        var main = StartGame();

        Assert.All(MainManager.Instance.m_listTarget, t => Assert.Same(t, main.m_targetHandle.FromObjGetTarget(t.GetObj())));
        Assert.Null(main.m_targetHandle.FromObjGetTarget(new GameObject("cat")));
    }

    [Fact]
    public void CountWhatIsLeftRoundsUpToEven()
    {
        var main = StartGame();

        var list = MainManager.Instance.m_listTarget;
        // Level 1 has 4 targets; with 3 off, 1 remains, and the count is expected to round up to
        // 2.
        list[0].GetObj().SetActive(false);
        list[1].GetObj().SetActive(false);
        list[2].GetObj().SetActive(false);

        Assert.Equal(2, main.m_targetHandle.CurSurplus());
    }

    [Fact]
    public void RemoveAllLeavesNoTarget()
    {
        var main = StartGame();
        var list = MainManager.Instance.m_listTarget;
        var obj = list[0].GetObj();

        main.m_targetHandle.RemoveAtAll();

        Assert.All(list, t => Assert.False(t.GetActivity()));
        Assert.Null(main.m_targetHandle.FromObjGetTarget(obj));
        Assert.Equal(0, main.m_targetHandle.CurSurplus());

        // Next round: wait for a whole second so the manager's timer starts at 0, then Init again.
        bool second = false;
        Action probe = () => second = true;
        MainManager.Instance.RegisterOneSecond(probe);
        Time.deltaTime = 1f / 32;
        // Steps of 1/32 are exact in float, so the timer lands on exactly 1 and drops to 0 as the
        // probe fires.
        while (!second)
        {
            main.Update();
        }
        MainManager.Instance.UnregisterOneSecond(probe);
        main.m_targetHandle.Init();
        main.m_targetHandle.Create(1);
        var flown = MainManager.Instance.m_listTarget[0].GetObj().transform;
        flown.position = new Vector3(10, 2, 0);

        // The old round's per-frame callback must not run on: no check before a whole second.
        for (int frame = 0; frame < 16; frame++)
        {
            main.Update();
        }
        // 16 frames are half a second, so no per-second check has run yet.
        Assert.Equal(10f, flown.position.x);

        for (int frame = 0; frame < 16; frame++)
        {
            main.Update();
        }
        // After 32 frames the timer reaches one second and the check pulls x back to 3.9.
        Assert.Equal(3.9f, flown.position.x);
    }

    [Fact]
    public void CountRuleStaysEvenAndWithinTheLayout()
    {
        // Level 1000 asks for 2002, capped to 200.
        int count = CommonHandle.CountTarget(1000);
        Assert.Equal(0, count % 2);
        Assert.InRange(count, 2, 200);

        var main = StartGame();
        // Create at that level must lay out exactly the capped count.
        main.m_targetHandle.Create(1000);

        Assert.Equal(count, MainManager.Instance.m_listTarget.Count);
    }
}
