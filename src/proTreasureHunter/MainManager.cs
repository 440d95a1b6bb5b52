/*
 * Holds the game's shared timing in one singleton. A host calls Update once per frame. Update runs
 * every per-frame callback, then adds Time.deltaTime to m_time and runs the per-second callbacks
 * once for each whole second held. It also keeps the current level's target list, which
 * SetTargetListToTE sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace proTreasureHunter
{
    public class MainManager
    {
        //单例
        public static readonly MainManager Instance = new MainManager();

        //当前关卡的目标物体集合
        public List<SingleTargetHandle> m_listTarget;

        //每帧回调
        Action m_update;

        //每秒回调
        Action m_oneSecond;

        //距上次每秒回调的时间
        float m_time;


        //注册每帧回调
        public void RegisterUpdate(Action action)
        {
            m_update += action;
        }


        //注销每帧回调
        public void UnregisterUpdate(Action action)
        {
            m_update -= action;
        }


        //注册每秒回调
        public void RegisterOneSecond(Action action)
        {
            m_oneSecond += action;
        }


        //注销每秒回调
        public void UnregisterOneSecond(Action action)
        {
            m_oneSecond -= action;
        }


        //保存生成的目标物体集合
        public void SetTargetListToTE(List<SingleTargetHandle> list)
        {
            m_listTarget = list;
        }


        //每帧驱动(MainMono.Update调用)
        public void Update()
        {
            if (m_update != null)
            {
                m_update();
            }

            //每过一秒回调一次
            m_time += Time.deltaTime;
            // A loop, not an if, so a long frame still fires once per whole second. With m_time
            // 0.9 and deltaTime 0.25, m_time becomes 1.15, one call fires and 0.15 carries over.
            while (m_time >= 1f)
            {
                m_time -= 1f;

                if (m_oneSecond != null)
                {
                    m_oneSecond();
                }
            }
        }
    }
}
