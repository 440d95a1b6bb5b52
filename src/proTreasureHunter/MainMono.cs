/*
 * Starts the game: Start makes the parent transform, creates the TargetHandle, passes it this
 * component, initialises it and lays out level 1. Update passes each frame to the MainManager
 * singleton.
 */
using UnityEngine;

namespace proTreasureHunter
{
    public class MainMono : MonoBehaviour
    {
        //目标物体的父节点
        public Transform m_tranTargetGroup;

        //目标物体控制
        public TargetHandle m_targetHandle;


        //Unity启动时调用一次
        public void Start()
        {
            //没有场景, 自己创建目标物体的父节点
            m_tranTargetGroup = new GameObject("TargetGroup").transform;

            m_targetHandle = new TargetHandle();
            m_targetHandle.SetCom(this);
            m_targetHandle.Init();

            //第一关
            m_targetHandle.Create(1);
        }


        //Unity每帧调用
        public void Update()
        {
            MainManager.Instance.Update();
        }
    }
}
