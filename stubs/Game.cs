// A stand-in for Valheim, Unity, BepInEx and HarmonyX: only what PregnancyStatus calls.
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;

namespace UnityEngine
{
    public class GameObject : List<Component>
    {
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Add(component);
            // Only Awake runs here; Unity would also call OnEnable on add and Start before the
            // first frame.
            AccessTools.Method(typeof(T), "Awake")?.Invoke(component, null);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Object
    {
        /// <summary>
        /// Runs OnDestroy at once and leaves the component in its GameObject, while Unity removes
        /// it after the current frame.
        /// </summary>
        public static void Destroy(Component component) => AccessTools.Method(component.GetType(), "OnDestroy")?.Invoke(component, null);
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
    }

    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string guid, string name, string version) => GUID = guid;
    }
}

public static class HarmonyExtensions
{
    public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
}

public class ZNet
{
    public static ZNet instance = new();
    public DateTime m_time = DateTime.Now;
    public DateTime GetTime() => m_time;
}

public class ZDO : Dictionary<string, long>
{
    public long GetLong(string name, long defaultValue) => this.GetValueOrDefault(name, defaultValue);
}

public class ZNetView
{
    public ZDO m_zdo = new();
    public ZDO GetZDO() => m_zdo;
}

public class Character : MonoBehaviour
{
    public string m_name;
    public BaseAI m_baseAI => GetComponent<BaseAI>();
    public virtual string GetHoverText() => m_name;
}

public class BaseAI : MonoBehaviour
{
    public DateTime m_spawnTime = ZNet.instance.GetTime();
    public TimeSpan GetTimeSinceSpawned() => ZNet.instance.GetTime() - m_spawnTime;
}

public class Procreation : MonoBehaviour
{
    public ZNetView m_nview = new();
    public float m_pregnancyDuration;
    public bool IsPregnant() => m_nview.GetZDO().GetLong("pregnant", 0) != 0;
}

public class Growup : MonoBehaviour
{
    public float m_growTime;
}
