/*
 * Instance lazily creates a T on its own GameObject that is kept across scene loads, then returns
 * that cached component on later reads.
 */
using UnityEngine;

namespace com.norriria.gameworks
{
    /// <summary>
    /// 初めて Instance が呼ばれたときに、シーンをまたいで残るオブジェクトに T を一つだけ作る
    /// </summary>
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                // A destroyed instance compares equal to null under Unity's overloaded ==, so a
                // new one is made.
                if (instance == null)
                {
                    var go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<T>();
                }
                return instance;
            }
        }
    }
}
