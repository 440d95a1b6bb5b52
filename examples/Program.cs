// Plays Unity's part: starts MainMono, runs two seconds of frames, then prints the level's targets.
using System;
using proTreasureHunter;
using UnityEngine;

var main = new GameObject("Main").AddComponent<MainMono>();
main.Start();

Time.deltaTime = 1f / 32;
for (int frame = 0; frame < 64; frame++)
{
    main.Update();
}

foreach (var target in MainManager.Instance.m_listTarget)
{
    var pos = target.GetObj().transform.position;
    Console.WriteLine($"{target.GetObj().name} at ({pos.x:0.00}, {pos.y:0.00}, {pos.z:0.00})");
}
Console.WriteLine($"CurSurplus: {main.m_targetHandle.CurSurplus()}");
