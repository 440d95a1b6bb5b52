using UnityEngine;
using DG.Tweening;
namespace proTreasureHunter
{
    /// <summary>
    /// Declaration order gives Normal 0 and Tips 1, so a default panelLevel is Normal.
    /// </summary>
    public enum panelLevel
    {
        /// <summary>
        /// 弹窗层
        /// </summary>
        Normal,
        /// <summary>
        /// 提示层
        /// </summary>
        Tips,
    }
}
