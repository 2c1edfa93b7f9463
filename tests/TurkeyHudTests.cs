/*
 * Tests the boss bar against the stubs. The static constructor loads the plugin and enters startup
 * once for all facts. Spawn registers enemies, and each fact calls Update on
 * BossBarComponent.Instance, then reads the static GuiManager.InteractionLayer. That layer and the
 * tracked boss carry over between facts, so each fact spawns its own boss first.
 */
using Enemies;
using TurkeyBoss;
using Xunit;

public class TurkeyHudTests
{
    static TurkeyHudTests()
    {
        new MainPlugin().Load();
        GS_Startup.Enter();
    }

    static EnemyAgent Spawn(uint id, float health = 1000)
    {
        // HealthMax is fixed at 1000, so the default health gives a full bar.
        var enemy = new EnemyAgent { EnemyDataID = id, EnemyData = { name = "Turkey" }, Damage = { Health = health, HealthMax = 1000 } };
        EnemyGroup.RegisterMember(enemy);
        return enemy;
    }

    [Fact]
    public void TracksTheLatestBossOnly()
    {
        var first = Spawn(1009);
        Spawn(20);
        Assert.Same(first, BossBarComponent.Instance.currentBoss);
        var second = Spawn(1009);
        Assert.Same(second, BossBarComponent.Instance.currentBoss);
    }

    [Fact]
    public void ShowsTheBossBar()
    {
        Spawn(1009, 250);
        BossBarComponent.Instance.Update();
        var layer = GuiManager.InteractionLayer;
        Assert.Equal("<size=200%>Turkey</size>", layer.m_message.Text);
        Assert.Equal(int.MaxValue, layer.m_message.Priority);
        Assert.True(layer.MessageVisible && layer.MessageTimerVisible);
        // 250 health over 1000 max gives a fill of 0.25.
        Assert.Equal(0.25f, layer.MessageTimer);
    }

    [Fact]
    public void HidesOnceAfterDeath()
    {
        var boss = Spawn(1009);
        BossBarComponent.Instance.Update();
        boss.Damage.Health = 0;
        BossBarComponent.Instance.Update();
        var layer = GuiManager.InteractionLayer;
        Assert.False(layer.MessageVisible);
        Assert.Equal(int.MinValue, layer.m_message.Priority);
        // Priority 5 gets past the stub's SetMessage check only because hiding reset the priority
        // to int.MinValue; int.MaxValue would have blocked it.
        layer.SetMessage("door", ePUIMessageStyle.READOUT, 5);
        layer.MessageVisible = true;
        BossBarComponent.Instance.Update();
        Assert.True(layer.MessageVisible);
        Assert.Equal("door", layer.m_message.Text);
    }
}
