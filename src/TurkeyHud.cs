/*
 * Shows a boss enemy's name and health bar on the game's interaction message layer. A prefix on
 * GS_Startup.Enter creates a single persistent BossBarComponent. A prefix on
 * EnemyGroup.RegisterMember stores any enemy with data ID 1009 as its current boss. Each frame,
 * Update draws the readout while that enemy lives, then hides it once afterward.
 */
using System;
using BepInEx;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using Il2CppInterop.Runtime.Injection;
using UnityEngine;

namespace TurkeyBoss
{
    [BepInPlugin("dev.example.gtfo.TurkeyHud", "TurkeyHud", "1.0.0")]
    public class MainPlugin : BasePlugin
    {
        public override void Load()
        {
            var harmony = new Harmony("test");
            // PatchAll applies every HarmonyPatch-marked class in this assembly, which here means
            // Patches.
            harmony.PatchAll();
        }
    }

    [HarmonyPatch]
    public static class Patches
    {

        [HarmonyPatch(typeof(GS_Startup), nameof(GS_Startup.Enter)), HarmonyPrefix]
        public static void GameInit()
        {
            BossBarComponent.Init();
        }

        [HarmonyPatch(typeof(Enemies.EnemyGroup), nameof(Enemies.EnemyGroup.RegisterMember)), HarmonyPrefix]
        public static void RegisterEnemyAgent(Enemies.EnemyAgent enemyAgent)
        {
            // A later matching enemy replaces the stored boss, so only the most recently
            // registered one is shown.
            if (enemyAgent.EnemyDataID == 1009)
            {
                BossBarComponent.Instance.currentBoss = enemyAgent;
            }
        }
    }

    public sealed class BossBarComponent : MonoBehaviour
    {
        static BossBarComponent()
        {
            ClassInjector.RegisterTypeInIl2Cpp<BossBarComponent>();
        }

        /// <summary>
        /// Injected IL2CPP types need this pointer constructor so native instances can be wrapped.
        /// </summary>
        public BossBarComponent(IntPtr ptr) : base(ptr)
        {

        }

        private static BossBarComponent s_instance;

        public static BossBarComponent Instance
        {
            get
            {
                // Lazy creation means a registration that arrives before startup still finds a
                // component.
                if (s_instance == null)
                {
                    Init();
                }
                return s_instance;
            }
        }

        public Enemies.EnemyAgent currentBoss = null;

        public static void Init()
        {
            if (s_instance == null)
            {
                GameObject injectComponent = new GameObject("Test");

                s_instance = injectComponent.AddComponent<BossBarComponent>();
                // Keeping the GameObject across scene loads preserves the stored boss and the
                // Update loop.
                DontDestroyOnLoad(injectComponent);
            }
        }

        bool m_updatedBossBar = false;

        public void Update()
        {
            if (currentBoss != null && currentBoss.Alive)
            {
                
                GuiManager.InteractionLayer.MessageVisible = true;
                GuiManager.InteractionLayer.MessageTimerVisible = true;
              
                GuiManager.InteractionLayer.SetMessage("<size=200%>" + currentBoss.EnemyData.name + "</size>", ePUIMessageStyle.READOUT, int.MaxValue);
                // The health-to-max ratio drives the timer bar, so the bar shrinks as the boss
                // takes damage.
                GuiManager.InteractionLayer.SetMessageTimer(currentBoss.Damage.Health / currentBoss.Damage.HealthMax);
                m_updatedBossBar = true;
            }
            else
            {
                // The flag limits the hide to a single frame after the boss dies or is cleared, so
                // other messages aren't hidden every frame.
                if (m_updatedBossBar)
                {
                    // SetMessage used int.MaxValue priority, so resetting it to the minimum lets
                    // any later message take the slot.
                    GuiManager.InteractionLayer.m_message.Priority = int.MinValue;
                    GuiManager.InteractionLayer.MessageVisible = false;
                    GuiManager.InteractionLayer.MessageTimerVisible = false;
                    m_updatedBossBar = false;
                }
            }

        }
    }
}
