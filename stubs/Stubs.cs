// Stand-ins for BepInEx, Il2CppInterop, Unity and the game: only the members TurkeyHud calls.
using System;
using System.Runtime.CompilerServices;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        public abstract void Load();
    }
}

namespace Il2CppInterop.Runtime.Injection
{
    public static class ClassInjector
    {
        /// <summary>
        /// Does nothing in this stub, whereas Il2CppInterop registers the managed type with the
        /// IL2CPP runtime.
        /// </summary>
        public static void RegisterTypeInIl2Cpp<T>() { }
    }
}

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Empty in this stub, whereas Unity keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object
    {
        public MonoBehaviour(IntPtr ptr) { }
    }

    public class GameObject : Object
    {
        public GameObject(string name) { }

        /// <summary>
        /// Only constructs the component with a zero pointer, whereas Unity's AddComponent attaches
        /// it to this GameObject.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour => (T)Activator.CreateInstance(typeof(T), IntPtr.Zero);
    }
}

namespace Enemies
{
    public class EnemyGroup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterMember(EnemyAgent enemyAgent) { }
    }

    public class EnemyAgent
    {
        public uint EnemyDataID;
        public EnemyData EnemyData = new EnemyData();
        public Damage Damage = new Damage();
        public bool Alive => Damage.Health > 0;
    }

    public class EnemyData
    {
        public string name;
    }

    public class Damage
    {
        public float Health, HealthMax;
    }
}

public class GS_Startup
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Enter() { }
}

public enum ePUIMessageStyle { READOUT }

public static class GuiManager
{
    public static InteractionLayer InteractionLayer = new InteractionLayer();
}

public class InteractionLayer
{
    public bool MessageVisible, MessageTimerVisible;
    public float MessageTimer;
    public Message m_message = new Message();

    public void SetMessage(string text, ePUIMessageStyle style, int priority)
    {
        if (priority < m_message.Priority) return;
        m_message.Text = text;
        m_message.Priority = priority;
    }

    public void SetMessageTimer(float fill) => MessageTimer = fill;
}

public class Message
{
    public string Text;
    public int Priority;
}
