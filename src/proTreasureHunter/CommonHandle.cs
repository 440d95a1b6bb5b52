/*
 * Counts a level's target objects, two more per level and capped at 200; level 1 gives (1+1)*2 =
 * 4.
 */
namespace proTreasureHunter
{
    public class CommonHandle
    {
        //关卡的目标物体数量: 每关多一对, 最多200个(__CountRow最多排200个)
        public static int CountTarget(int level)
        {
            return System.Math.Min((level + 1) * 2, 200);
        }
    }
}
