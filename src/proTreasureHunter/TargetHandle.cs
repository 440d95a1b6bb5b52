/*
 * Lays out pairs of target objects in a grid, tracks them and keeps them inside the play area.
 * Call SetCom and Init before Create: Create needs the RandomRange spans and the group transform
 * from the assigned MainMono. Create picks one span of type values and builds a shuffled list with
 * each type twice. It spawns one SingleTargetHandle per grid cell into both m_list and m_dic, then
 * hands the list to MainManager. A once-per-second check, driven by both registered callbacks,
 * clamps and resets live targets; RemoveAtAll tears the targets down and unregisters both
 * callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace proTreasureHunter
{
    public class TargetHandle
    {
        /// <summary>
        /// Supplies the parent transform for spawned targets.
        /// </summary>
        private MainMono Com;

        //目标物体对象列表
        List<SingleTargetHandle> m_list; 

        //目标物体获取字典
        Dictionary<GameObject, SingleTargetHandle> m_dic; 

        /// <summary>
        /// Each entry holds inclusive bounds of TargetType integer values; Create picks one entry
        /// at random per level, so all targets in a round come from one span.
        /// </summary>
        public Vector2[] RandomRange;


        //赋值
        public void SetCom(MainMono com)
        {
            Com = com;
        }


        //初始化
        public void Init()
        {
            RandomRange = new Vector2[] {

                new Vector2(1,29),
                new Vector2(30,57),
                new Vector2(58,92),
                new Vector2(93,132),
                new Vector2(133,171),
                new Vector2(172,192),
            
            };

            // Both callbacks end up in __CheckPosRange, so the range check can be reached from the
            // one-second tick and from the per-frame timer.
            MainManager.Instance.RegisterOneSecond(__OneSecond);

            MainManager.Instance.RegisterUpdate(__OneUpdate);
        }


        //移除所有
        public void RemoveAtAll()
        {
            __RemoveAtAll();
        }


        //生成目标物体
        public void Create(int level)
        {
            //生成控制的随机数
            var range = Random.Range(0, RandomRange.Length);

            //目标物体生成区间
            var TypeRange = RandomRange[range];

            //目标物体数量
            int count_target = CommonHandle.CountTarget(level);

            //物体生成行数量
            var count_row = __CountRow(count_target);

            //物体生成列数量
            var count_column = __CountColumn(count_target, count_row);

            //创建目标集合
            m_list = new List<SingleTargetHandle>();

            //创建字典
            m_dic = new Dictionary<GameObject, SingleTargetHandle>();


            //目标生成偏移量(所在平面的尺吋减去目标物体的长度)
            var offset = new Vector2(7f, 9f);

            //格子间的X偏移
            float X_OFFSET = offset.x / count_row;

            //格子间的Z偏移
            float Z_OFFSET = offset.y / count_column;

            //所有目标物体Type集合
            var typeList = __CountTypeList(TypeRange, count_target);

            // Cells fill column by column within each row until count_target runs out. For
            // example, 10 targets give 2 rows and ceil(10/2)=5 columns, with X_OFFSET=3.5 and
            // Z_OFFSET=1.8. The x centres then come out at -1.75 and 1.75.
            for (int i = 0; i < count_row; i++)
            {
                for (int j = 0; j < count_column; j++)
                {
                    if (count_target <= 0)
                    {
                        break;
                    }

                    count_target--;

                    //物体种类
                    Random.Range(0, typeList.Count);
                    // count_target was already decremented, so indices run from the last one down
                    // to 0; with an odd count the extra entry at the end of typeList is never
                    // used.
                    var type = typeList[count_target];

                    //创建物体的偏移
                    var randomOffset = new Vector3(Random.Range(-0.1f, 0.1f), 0, Random.Range(-0.1f, 0.1f));

                    //目标物体初始化创建位置
                    var pos = new Vector3(i * X_OFFSET, 2f, j * Z_OFFSET) + new Vector3(-offset.x / 2 + X_OFFSET / 2, 0, -4f / 2f + Z_OFFSET / 2) + randomOffset;

                    //目标物体的旋转
                    var Rotat = new Vector3(Random.Range(0, 360f), Random.Range(0, 360f), Random.Range(0, 360f));

                    //创建物体
                    SingleTargetHandle handle = new SingleTargetHandle();
                    // m_dic is keyed by the spawned GameObject; a duplicate key would make Add
                    // throw.
                    handle.CreateMySelf(type, pos, Rotat, Com.m_tranTargetGroup);

                    //Dic增加
                    m_dic.Add(handle.GetObj(), handle);

                    //集合增加
                    m_list.Add(handle);
                }
            }

            //给TE传递生成的物体
            MainManager.Instance.SetTargetListToTE(m_list);
        }


        //从GameObject 获取 目标物体控制
        public SingleTargetHandle FromObjGetTarget(GameObject obj)
        {
            return __FromObjGetTarget(obj);
        }


        //生成目标物体的随机Type集合
        private List<TargetType> __CountTypeList(Vector2 TypeRange, int num)
        {
            //Type集合
            var typeList = new List<TargetType>();

            //生成两两型的Type集合
            for (int i = 0; i < num; i += 2)
            {
                // Truncating the float draw gives an integer type in the span.
                var type = (int)Random.Range(TypeRange.x, TypeRange.y + 1);

                // Adding the same type twice keeps every type paired; for num=5 the loop runs for
                // i=0,2,4 and yields 6 entries.
                typeList.Add((TargetType) type);
                typeList.Add((TargetType) type);
            }

            TargetType temp = TargetType.nont;

            //随机打乱
            for (int y = 0; y < num; y++)
            {
                // Only the first num positions start a swap, but each may swap with any index in
                // the list.
                temp = typeList[y];

                int n = Random.Range(0, typeList.Count);
                typeList[y] = typeList[n];
                typeList[n] = temp;
            }

            return typeList;
        }


        //计算目标生成列数
        private int __CountColumn(float num ,float row)
        {
            // Float division before rounding up: 13 targets over 4 rows gives 4 columns.
            return Mathf.CeilToInt(num / row);
        }


        //每一秒检探
        private void __OneSecond()
        {
            __CheckPosRange();
        }

        
        //解决物体会飞出的问题
        float time;
        private void __OneUpdate()
        {
            // Accumulates frame time and fires __OneSecond once it reaches a second, then restarts
            // from zero rather than carrying the remainder.
            time += Time.deltaTime;
            if (time >= 1f)
            {
                time = 0;

                __OneSecond();
            }

            
        }
        
        //检测还有多少目标未被拾取
        public int CurSurplus()
        {
            return __CurSurplus();
        }
        /// <summary>
        /// Counts active targets and rounds up to an even number: 3 active gives ceil(1.5)*2=4, and
        /// no list gives 0.
        /// </summary>
        private int __CurSurplus()
        {
            float num = 0f;

            if (m_list != null && m_list.Count > 0)
            {
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (m_list[i].GetActivity())
                    {
                        num += 1f;
                    }
                }
            }

            num = Mathf.Ceil(num / 2) * 2;

            return (int)num;
        }


        //检测活着的物体有没有飞出指定范围
        private void __CheckPosRange()
        {
            if (m_list != null && m_list.Count > 0)
            {
                for (int i = 0; i < m_list.Count; i++)
                {
                    // Only live, active objects are checked. Their velocity is cleared after
                    // repositioning so they stop drifting.
                    if (m_list[i] != null && m_list[i].GetObj() != null && m_list[i].GetActivity())
                    {
                        __CheckRange(m_list[i].GetObj().transform);

                        var rigid = m_list[i].GetRigidBody();

                        if (rigid != null)
                        {
                            rigid.velocity = Vector3.zero;
                        }
                    }
                }
            }
        }

        //检测并重置单个物体
        private void __CheckRange(Transform tran)
        {
            if (tran != null)
            {
                //上次检测的位置
                var pos = tran.position;

                //限制游戏范围
                pos = new Vector3(Mathf.Clamp(pos.x, -3.9f, 3.9f), pos.y, Mathf.Clamp(pos.z, -4.2f, 6f));

                //如果太低或太高的话
                if (pos.y < -0.3 || pos.y > 5)
                {
                    // An object that fell below -0.3 or rose above 5 is dropped back at height 2
                    // within ±2 of the origin on X and Z.
                    pos = new Vector3(Random.Range(-2f, 2f), 2f, Random.Range(-2f, 2f));
                }

                tran.position = pos;
            }
        }

        //计算指定数量和的目标生成行数
        private int __CountRow(int num)
        {
            // Up to 12 targets use 2 rows, up to 50 use 4, up to 100 use 6, and up to 200 use 8.
            // Anything larger returns 0.
            if (num <= 4)
            {
                return 2;
            }
            else if (num <= 12)
            {
                return 2;
            }
            else if (num <= 50)
            {
                return 4;
            }
            else if (num <= 100)
            {
                return 6;
            }
            else if (num <= 200)
            {
                return 8;
            }

            return 0;
        }

        //从GameObject 获取 目标物体控制
        private SingleTargetHandle __FromObjGetTarget(GameObject obj)
        {
            // Returns null when the object is not a tracked target or when no round has been
            // created.
            if (m_dic != null && m_dic.ContainsKey(obj))
            {
                return m_dic[obj];
            }

            return null;
        }


        //移除所有
        private void __RemoveAtAll()
        {
            if (m_list != null && m_list.Count > 0)
            {
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (m_list[i] != null)
                    {
                        m_list[i].RemoveAtAll();
                    }
                }
            }

            // Clearing the list makes later range checks and CurSurplus see no targets.
            m_list = null;
            m_dic = null;

            MainManager.Instance.UnregisterOneSecond(__OneSecond);

            MainManager.Instance.UnregisterUpdate(__OneUpdate);
        }
    }
}
