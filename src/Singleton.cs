/*
 * Instance is null until some T runs Awake, and then names the latest one; an override of Awake
 * must call base to keep this.
 */
using UnityEngine;

/// <summary>
/// 单例组件基类：Awake时记下当前实例
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            return mInstance;
        }
    }

    protected virtual void Awake()
    {
        mInstance = (T)this;
    }
}
