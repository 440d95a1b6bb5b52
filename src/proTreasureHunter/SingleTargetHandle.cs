/*
 * Wraps one target. CreateMySelf builds a GameObject named after its TargetType, parents and
 * places it, and gives it a Rigidbody. The getters return what that call stored, so they return
 * null before it.
 */
using UnityEngine;

namespace proTreasureHunter
{
    public class SingleTargetHandle
    {
        //目标物体
        GameObject m_obj;

        //目标物体的刚体
        Rigidbody m_rigidbody;


        //创建目标物体(没有模型, 用以类型命名的空物体代替, 配对按名字)
        public void CreateMySelf(TargetType type, Vector3 pos, Vector3 rotat, Transform parent)
        {
            // The enum name is the only type marker, so pairing and the tests read the type back
            // from this name.
            m_obj = new GameObject(type.ToString());
            m_obj.transform.parent = parent;
            m_obj.transform.position = pos;
            m_obj.transform.eulerAngles = rotat;

            m_rigidbody = m_obj.AddComponent<Rigidbody>();
        }


        //获取目标物体
        public GameObject GetObj()
        {
            return m_obj;
        }


        //获取刚体
        public Rigidbody GetRigidBody()
        {
            return m_rigidbody;
        }


        //物体是否还在并激活
        public bool GetActivity()
        {
            // Gives false both for a target never created, where m_obj is null, and for one
            // switched off.
            return m_obj != null && m_obj.activeSelf;
        }


        //销毁物体
        public void RemoveAtAll()
        {
            Object.Destroy(m_obj);
        }
    }
}
