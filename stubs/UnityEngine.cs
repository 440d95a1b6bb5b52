// Stand-in for the Unity engine, which can't run here: only the engine members that src/ calls,
// with no physics, rendering or editor. Whoever plays Unity's part sets Time.deltaTime each frame.
namespace UnityEngine
{
    //二维向量
    public struct Vector2
    {
        public float x;
        public float y;

        //构造
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    //三维向量
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        //零向量
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        //构造
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        //相加
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    //随机数
    public static class Random
    {
        static System.Random m_random = new System.Random();

        //整数区间 [min, max)
        public static int Range(int min, int max)
        {
            return m_random.Next(min, max);
        }

        //小数区间 [min, max)
        public static float Range(float min, float max)
        {
            return min + (float)m_random.NextDouble() * (max - min);
        }
    }

    //数学
    public static class Mathf
    {
        //向上取整
        public static float Ceil(float f)
        {
            return (float)System.Math.Ceiling(f);
        }

        //向上取整为int
        public static int CeilToInt(float f)
        {
            return (int)System.Math.Ceiling(f);
        }

        //限制在区间内
        public static float Clamp(float value, float min, float max)
        {
            return System.Math.Clamp(value, min, max);
        }
    }

    //时间
    public static class Time
    {
        //上一帧到这一帧的秒数
        public static float deltaTime;
    }

    //引擎对象
    public class Object
    {
        //销毁物体: 没有场景, 物体停用
        public static void Destroy(Object obj)
        {
            var go = obj as GameObject;
            if (go != null)
            {
                go.SetActive(false);
            }
        }
    }

    //组件
    public class Component : Object
    {
    }

    //脚本组件
    public class MonoBehaviour : Component
    {
    }

    //刚体
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    //位置, 旋转和父节点
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent;
    }

    //场景物体
    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        //按名字创建
        public GameObject(string name)
        {
            this.name = name;
        }

        //激活或停用
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        //添加组件
        public T AddComponent<T>() where T : Component, new()
        {
            return new T();
        }
    }
}

// UnityEngine.UI is imported by src/ and never called: declared empty.
namespace UnityEngine.UI
{
}
