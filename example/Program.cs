// The host's part: BepInEx loads the plugin, the game starts and spawns enemies, Unity plays frames.
using System;
using Enemies;
using TurkeyBoss;

new MainPlugin().Load();
GS_Startup.Enter();
EnemyGroup.RegisterMember(new EnemyAgent { EnemyDataID = 20, EnemyData = { name = "Striker" }, Damage = { Health = 100, HealthMax = 100 } });
var boss = new EnemyAgent { EnemyDataID = 1009, EnemyData = { name = "Turkey" }, Damage = { Health = 1000, HealthMax = 1000 } };
EnemyGroup.RegisterMember(boss);
var layer = GuiManager.InteractionLayer;
do
{
    boss.Damage.Health -= 250;
    BossBarComponent.Instance.Update();
    Console.WriteLine($"visible={layer.MessageVisible} timerVisible={layer.MessageTimerVisible} text={layer.m_message.Text} priority={layer.m_message.Priority} fill={layer.MessageTimer}");
} while (boss.Alive);
