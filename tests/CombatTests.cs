/*
 * Drives the combat code through whole game ticks and checks what it leaves behind. Each test
 * starts a game, changes the player, the entity of user slot 1 and monsters it spawns, then
 * advances with Frames or Tick and reads state machines, animation clips, stats and attack data.
 * Effects come from one-line potency records built by Record and applied with Use at an attack of
 * 30. These records act at once, while SetState and reactions only show up after the next frame.
 * Most checks are exact numbers worked from an attack against defence 5 at equal levels.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Entity states, monster AI and skill effects, run inside the entities' state machines as the
/// game ticks them.
/// </summary>
public class CombatTests : GameTest
{
    /// <summary>
    /// Re-read from GameInfoMgr on every access, so after StartGame it yields the entity that the
    /// current game built for user slot 1.
    /// </summary>
    static EntityBase Member { get { return XcSingleton<GameInfoMgr>.Instance.userData.GetUserData(1).entityBase; } }

    /// <summary>
    /// Gives the state the machine is in now; a state requested by SetState or by an effect is read
    /// through getNextFsmType until a frame applies it.
    /// </summary>
    static eENTITY_FSM State(EntityBase _entity) { return _entity.getFsmMgr.getCurFsmType; }

    //========================================
    // Be-hit
    //----------------------------------------
    [Fact]
    public void BeHitReactsDropsTheNormalNpcAndReturnsToIdleWhenTheClipEnds()
    {
        StartGame();
        NpcBase npc = new NpcBase(new NpcData(eNPC_TYPE.NORMAL, 50));
        npc.npcData.SetHp(10);
        Player.getAttackData.SetTargetNpc(npc);
        // Half a second lets the talk timer start, so the later check that it is 0 shows that
        // entering BE_HIT reset it.
        Tick(0.5f);
        Assert.True(XcSingleton<TalkMgr>.Instance.getTime > 0);

        Member.SetState(eENTITY_FSM.BE_HIT);
        // SetState only queues the change; one frame makes BE_HIT current and starts the React
        // clip.
        Frames(1);
        Assert.Equal(eENTITY_FSM.BE_HIT, State(Member));
        Assert.Equal("React", Member.getAnimation.getClipName);
        Assert.Equal(0.0f, XcSingleton<TalkMgr>.Instance.getTime);
        // A NORMAL npc is dropped: its hp goes back from 10 to 50 and the player's target npc is
        // cleared.
        Assert.Equal(50.0f, npc.npcData.getHp);
        Assert.Null(Player.getAttackData.getTargetNpc);

        // After 0.8 s the React clip is still playing; the extra 0.3 s passes its end and the
        // entity returns to IDLE.
        Tick(0.8f);
        Assert.Equal(eENTITY_FSM.BE_HIT, State(Member));
        Tick(0.3f);
        Assert.Equal(eENTITY_FSM.IDLE, State(Member));
    }

    [Fact]
    public void BeHitKeepsAnOccupyNpcLeavesMonstersAloneAndChecksTargets()
    {
        StartGame();
        NpcBase npc = new NpcBase(new NpcData(eNPC_TYPE.OCCUPY, 50));
        npc.npcData.SetHp(10);
        Player.getAttackData.SetTargetNpc(npc);
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(4, 0, 0));
        Tick(0.5f);

        Member.SetState(eENTITY_FSM.BE_HIT);
        monster.SetState(eENTITY_FSM.BE_HIT);
        Frames(1);
        // Unlike NORMAL, an OCCUPY npc stays the player's target with its hp of 10 untouched.
        Assert.Same(npc, Player.getAttackData.getTargetNpc);
        Assert.Equal(10.0f, npc.npcData.getHp);
        // The user's target check takes the monster, the monster's the nearest user.
        Assert.Same(monster, Member.getAttackData.getTarget);
        Assert.Same(Member, monster.getAttackData.getTarget);

        // A monster's hit leaves the talk timer running.
        Member.SetState(eENTITY_FSM.IDLE);
        // The member leaves BE_HIT and the talk timer gets time to rise again, so the check after
        // the monster's hit means something.
        Tick(0.2f);
        monster.SetState(eENTITY_FSM.BE_HIT);
        Frames(1);
        Assert.True(XcSingleton<TalkMgr>.Instance.getTime > 0);
    }

    //========================================
    // Hit cycle
    //----------------------------------------
    [Fact]
    public void HitCycleLandsTheSkillsEffectOnEachTargetForEachHitAndEndsInIdle()
    {
        StartGame();
        // Two monsters at 3 and 6 units; the target list is expected to hold both, nearest first.
        EntityBase near = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));
        EntityBase far = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(6, 0, 0));
        Player.getAttackData.SetSkill(Player.getData.getSkill);
        // A hit count of 2 runs READY_HIT, HIT, END_HIT twice before the entity falls back to
        // IDLE.
        Player.getAttackData.SetHitCount(2);

        Player.SetState(eENTITY_FSM.READY_HIT);
        Frames(1);
        Assert.Equal(new List<EntityBase> { near, far }, Player.getAttackData.getTargetList);
        // isSkillStop is set while the cycle runs and cleared once it ends.
        Assert.True(Player.getAnimation.isSkillStop);

        List<eENTITY_FSM> states = new List<eENTITY_FSM> { State(Player) };
        // Over 40 frames, only changes of state are recorded, so the list shows the order of
        // states and not how long each lasted.
        for (int i = 0; i < 40; ++i)
        {
            Frames(1);
            if (states[states.Count - 1] != State(Player))
                states.Add(State(Player));
        }
        Assert.Equal(new[] { eENTITY_FSM.READY_HIT, eENTITY_FSM.HIT, eENTITY_FSM.END_HIT, eENTITY_FSM.READY_HIT,
                             eENTITY_FSM.HIT, eENTITY_FSM.END_HIT, eENTITY_FSM.IDLE }, states);
        // Whirlwind's row: 30*(1 + 1/2)*100/(100+5) a hit, twice on both.
        Assert.Equal(100 - 2 * 4500f / 105, near.getData.getHp, 3);
        Assert.Equal(100 - 2 * 4500f / 105, far.getData.getHp, 3);
        // At the end the targets are cleared and the skill falls back to the attack skill.
        Assert.Empty(Player.getAttackData.getTargetList);
        Assert.Same(Player.getData.getAttackSkill, Player.getAttackData.getSkill);
        Assert.False(Player.getAnimation.isSkillStop);
    }

    [Fact]
    public void HitReadyFallsBackToIdleAndReleasesAnOccupyNpc()
    {
        StartGame();
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));
        NpcBase npc = new NpcBase(new NpcData(eNPC_TYPE.OCCUPY, 50));
        npc.npcData.SetHp(10);
        Player.getAttackData.SetTargetNpc(npc);

        // A dead target: back to IDLE with the attack skill.
        Member.getAttackData.getTargetList.Add(monster);
        Member.getAttackData.SetSkill(Member.getData.getSkill);
        monster.getData.SetHp(0);
        Member.SetState(eENTITY_FSM.READY_HIT);
        // Two frames let READY_HIT run and its fallback to IDLE take effect.
        Frames(2);
        Assert.Equal(eENTITY_FSM.IDLE, State(Member));
        Assert.Same(Member.getData.getAttackSkill, Member.getAttackData.getSkill);
        // This fallback also releases the OCCUPY npc and restores its hp to 50, unlike BE_HIT,
        // which keeps it.
        Assert.Equal(50.0f, npc.npcData.getHp);
        Assert.Null(Player.getAttackData.getTargetNpc);

        // No skill: the same.
        monster.getData.SetHp(100);
        Member.getAttackData.SetSkill(null);
        Member.SetState(eENTITY_FSM.READY_HIT);
        Frames(2);
        Assert.Equal(eENTITY_FSM.IDLE, State(Member));
        Assert.Same(Member.getData.getAttackSkill, Member.getAttackData.getSkill);

        // A monster stops walking to hit.
        monster.getMover.SetMove(new Vector3(3, 0, 9));
        monster.getAttackData.getTargetList.Add(Player);
        monster.SetState(eENTITY_FSM.READY_HIT);
        Frames(1);
        Assert.True(monster.getMover.isStop);
    }

    [Fact]
    public void HitEndOfADropSkillSpendsNoHitAndLostTargetsEndTheCycle()
    {
        StartGame();
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));
        // A DROP skill with a 0.2 s delay is built straight from a table row, at skill level 1.
        var drop = new Skill(new SkillRecord(new Dictionary<string, string> { { "IDX", "9" }, { "Skl_Kind", "DROP" }, { "Delay", "0.2" } }), 1);
        Player.getAttackData.SetSkill(drop);
        Player.getAttackData.SetHitCount(3);
        Player.SetState(eENTITY_FSM.END_HIT);
        Frames(2);
        // A DROP skill leaves the hit count at 3 and still ends in IDLE.
        Assert.Equal(3, Player.getAttackData.getHitCount);
        Assert.Equal(eENTITY_FSM.IDLE, State(Player));

        // Hits left, but the targets are gone after the delay.
        Player.getAttackData.SetSkill(Player.getData.getSkill);
        Player.getAttackData.getTargetList.Clear();
        Player.SetState(eENTITY_FSM.END_HIT);
        // 0.7 s passes the END_HIT wait; with no targets left the cycle ends even though hits
        // remain.
        Tick(0.7f);
        Assert.Equal(eENTITY_FSM.IDLE, State(Player));
        Assert.Same(Player.getData.getAttackSkill, Player.getAttackData.getSkill);
    }

    //========================================
    // Fear, level-up
    //----------------------------------------
    [Fact]
    public void HorrorPutsTheTargetInFearWanderingNearSpawnUntilTheBuffEnds()
    {
        StartGame();
        Vector3 spawn = new Vector3(10, 0, 10);
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, spawn);
        // The HORROR buff is on the monster as soon as Use returns, before any frame runs.
        Record("1 HORROR 8 100 0 0 2 0 PLUS DEBUFF").Use(30, Player.getData.getSkill, monster, Player);
        Assert.True(monster.getBuffMgr.IsHorror(false));

        Frames(1);
        Assert.Equal(eENTITY_FSM.FEAR, State(monster));
        Assert.Equal("Fear", monster.getAnimation.getClipName);
        bool moved = false;
        // For 50 frames the monster must stay within 5 units of its spawn, with a small float
        // margin, and must leave the spawn point at least once.
        for (int i = 0; i < 50; ++i)
        {
            Frames(1);
            Assert.True(Vector3.Distance(monster.getMover.getPos, spawn) <= 5.0f + 1e-3f);
            moved |= monster.getMover.getPos != spawn;
        }
        Assert.True(moved);

        // The extra half second passes the buff's end; the monster stops, goes IDLE and gets the
        // NoFear trigger.
        Tick(0.5f);
        Assert.Equal(eENTITY_FSM.IDLE, State(monster));
        Assert.True(monster.getMover.isStop);
        Assert.True(monster.getAnimation.getAnimator.IsTriggerSet("NoFear"));
    }

    [Fact]
    public void HorrorAndStunRollTheirChanceAndRespectImmunity()
    {
        StartGame();
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(10, 0, 10));
        Skill skill = Player.getData.getSkill;

        // This row differs from the working HORROR row only by 0 in place of 100, and no horror
        // lands.
        Record("1 HORROR 8 0 0 0 2 0 PLUS DEBUFF").Use(30, skill, monster, Player);
        Assert.False(monster.getBuffMgr.IsHorror(false));

        Record("2 IMMUNECC 8 1 0 0 5 0 PLUS BUFF").Use(30, skill, monster, Player);
        // The IMMUNECC buff applied just before keeps this STUN off the monster.
        Record("3 STUN 8 100 0 0 2 0 PLUS DEBUFF").Use(30, skill, monster, Player);
        Assert.False(monster.getBuffMgr.IsStun(false));

        EntityBase other = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(-10, 0, 10));
        Record("3 STUN 8 100 0 0 2 0 PLUS DEBUFF").Use(30, skill, other, Player);
        // An entity that is already stunned does not take HORROR on top of it.
        Record("1 HORROR 8 100 0 0 2 0 PLUS DEBUFF").Use(30, skill, other, Player);
        Assert.True(other.getBuffMgr.IsStun(false));
        Assert.False(other.getBuffMgr.IsHorror(false));
        Frames(1);
        Assert.Equal(eENTITY_FSM.STUN, State(other));
        // 2.1 s outlasts the stun, and the entity returns to IDLE.
        Tick(2.1f);
        Assert.Equal(eENTITY_FSM.IDLE, State(other));
    }

    [Fact]
    public void LevelUpReportsAnalyticsForTheMainEntityOnly()
    {
        StartGame();
        Member.SetState(eENTITY_FSM.LEVEL_UP);
        Frames(1);
        // A level-up of the member sends no analytics event.
        Assert.Empty(UnityEngine.Analytics.Analytics.sentEvents);

        Player.SetState(eENTITY_FSM.LEVEL_UP);
        Frames(1);
        var sent = Assert.Single(UnityEngine.Analytics.Analytics.sentEvents);
        Assert.Equal("LEVELUP", sent.Key);
        // Both values are 1 here, the map and the level that the started game has.
        Assert.Equal(1, sent.Value["mapId"]);
        Assert.Equal(1, sent.Value["level"]);
        Frames(1);
        Assert.Equal(eENTITY_FSM.IDLE, State(Player));
    }

    //========================================
    // Monster AI
    //----------------------------------------
    [Fact]
    public void MonsterBeyondSpawnRoundWalksHomeAndRefillsHp()
    {
        StartGame();
        Vector3 spawn = new Vector3(20, 0, 0);
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, spawn);
        monster.getData.SetHp(30);
        // Moving the transform directly puts the monster 15 units from its spawn without walking
        // there.
        monster.getModel.getGameObject.transform.position = new Vector3(35, 0, 0);
        monster.getAttackData.getTargetList.Add(Player);

        Frames(1);
        // A single frame is enough for the AI to drop its targets and switch to returning.
        Assert.Empty(monster.getAttackData.getTargetList);
        Assert.Equal(eAI_STATE.RETURN_SPAWN_POSITION, monster.getFsmMgr.m_aiFsmMgr.getCurFsmType);
        Assert.True(monster.isReturnSpawnPos);

        // Stunned on the way, it stays returning, keeps its wounds and walks on after the stun.
        Tick(1.0f);
        Record("3 STUN 8 100 0 0 2 0 PLUS DEBUFF").Use(30, Player.getData.getSkill, monster, Player);
        Tick(1.0f);
        // A stun met on the way stops the walk, but the AI stays in RETURN_SPAWN_POSITION and hp
        // stays at 30.
        Assert.Equal(eENTITY_FSM.STUN, State(monster));
        Assert.True(monster.getMover.isStop);
        Assert.Equal(eAI_STATE.RETURN_SPAWN_POSITION, monster.getFsmMgr.m_aiFsmMgr.getCurFsmType);
        Assert.Equal(30.0f, monster.getData.getHp);

        // Nine seconds are enough to finish the walk; arriving refills hp and sets the AI back to
        // IDLE.
        Tick(9.0f);
        Assert.Equal(spawn, monster.getMover.getPos);
        Assert.Equal(monster.getData.getMaxHp, monster.getData.getHp);
        Assert.Equal(eAI_STATE.IDLE, monster.getFsmMgr.m_aiFsmMgr.getCurFsmType);
        Assert.False(monster.isReturnSpawnPos);
    }

    [Fact]
    public void MonsterSwapsToItsSkillOnlyWhenBigEnoughNotChampionAndCooledDown()
    {
        StartGame();
        EntityBase small = Spawn(1, eENTITY_TYPE.MONSTER, new Vector3(0, 0, 20));
        EntityBase champion = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(20, 0, 20));
        // This one is marked as a champion after spawning, so it differs from the ready monster
        // only in that type.
        champion.getData.monType = eMONSTER_TYPE.CHAMPION;
        EntityBase cooling = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(40, 0, 20));
        // A cool time of 5 keeps this monster's skill unavailable at the first frame.
        cooling.getData.getSkill.SetCoolTime(5);
        EntityBase ready = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(60, 0, 20));
        ready.getAttackData.getTargetList.Add(Player);

        Frames(1);
        Assert.Same(small.getData.getAttackSkill, small.getAttackData.getSkill);
        Assert.Same(champion.getData.getAttackSkill, champion.getAttackData.getSkill);
        Assert.Same(cooling.getData.getAttackSkill, cooling.getAttackData.getSkill);
        // Of the four monsters, only the ready one takes its skill, and doing so clears its target
        // list.
        Assert.Same(ready.getData.getSkill, ready.getAttackData.getSkill);
        Assert.Empty(ready.getAttackData.getTargetList);
    }

    //========================================
    // Skill effects
    //----------------------------------------
    [Fact]
    public void HpDamageHurtsRecordsTheDamageAndMakesTheTargetReact()
    {
        StartGame();
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));
        Record("1 HP 0 0 0 0 0 0 MINUS DEBUFF").Use(30, Player.getData.getSkill, monster, Player);

        // (30*100)/(5+100) at equal levels.
        Assert.Equal(100 - 3000f / 105, monster.getData.getHp, 3);
        // The caster's attack data keeps the damage as a negative value, the same amount the
        // target lost.
        Assert.Equal(-3000f / 105, Player.getAttackData.getDamage, 3);
        // The reaction is only queued as the next state; the target is not yet in BE_HIT.
        Assert.Equal(eENTITY_FSM.BE_HIT, monster.getFsmMgr.getNextFsmType);
    }

    [Fact]
    public void HpRulesProtectFloorDeathStunAndHeal()
    {
        StartGame();
        Skill skill = Player.getData.getSkill;
        PontencyRecord hit = Record("1 HP 0 0 0 0 0 0 MINUS DEBUFF");

        // Protect blocks the damage but not the reaction.
        EntityBase guarded = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));
        Record("2 PROTECT 8 1 0 0 5 0 PLUS BUFF").Use(30, skill, guarded, Player);
        // PROTECT leaves hp at 100 but still queues BE_HIT.
        hit.Use(30, skill, guarded, Player);
        Assert.Equal(100.0f, guarded.getData.getHp);
        Assert.Equal(eENTITY_FSM.BE_HIT, guarded.getFsmMgr.getNextFsmType);

        // A weak hit still does 1; a last hit kills.
        EntityBase weak = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(5, 0, 0));
        // With an attack of 0 the hit still takes 1, so hp goes from 100 to 99.
        hit.Use(0, skill, weak, Player);
        Assert.Equal(99.0f, weak.getData.getHp);
        weak.getData.SetHp(1);
        hit.Use(30, skill, weak, Player);
        // A hit on 1 hp queues DEATH instead of BE_HIT.
        Assert.Equal(eENTITY_FSM.DEATH, weak.getFsmMgr.getNextFsmType);

        // A stunned target is not switched to BE_HIT.
        EntityBase stunned = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(7, 0, 0));
        Record("3 STUN 8 100 0 0 2 0 PLUS DEBUFF").Use(30, skill, stunned, Player);
        // A frame makes STUN the current state before the hit lands.
        Frames(1);
        hit.Use(30, skill, stunned, Player);
        Assert.Equal(eENTITY_FSM.NONE, stunned.getFsmMgr.getNextFsmType);

        // A heal adds and never reacts.
        Member.getData.SetHp(50);
        Record("4 HP 8 40 0 0 0 0 PLUS BUFF").Use(30, skill, Member, Player);
        // The heal of 40 takes hp from 50 to 90 and queues no state.
        Assert.Equal(90.0f, Member.getData.getHp);
        Assert.Equal(eENTITY_FSM.NONE, Member.getFsmMgr.getNextFsmType);

        // A dead target takes nothing.
        weak.getData.SetHp(0);
        Record("4 HP 8 40 0 0 0 0 PLUS BUFF").Use(30, skill, weak, Player);
        Assert.Equal(0.0f, weak.getData.getHp);
    }

    [Fact]
    public void InstantEffectsOnMpHpPercentTeamFoodCooldownsAndBuffs()
    {
        StartGame();
        Skill skill = Player.getData.getSkill;
        EntityBase monster = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(3, 0, 0));

        Record("1 MP 8 30 0 0 0 0 MINUS DEBUFF").Use(30, skill, Member, Player);
        // MINUS 30 takes mp from 100 to 70; PLUS 50 would reach 120, and the check expects 100.
        Assert.Equal(70.0f, Member.getData.getMp);
        Record("1 MP 8 50 0 0 0 0 PLUS BUFF").Use(30, skill, Member, Player);
        Assert.Equal(100.0f, Member.getData.getMp);

        Record("2 HPPER 8 10 0 0 0 0 MINUS DEBUFF").Use(30, skill, monster, Player);
        // 10 percent of the monster's 100 hp comes off, leaving 90.
        Assert.Equal(90.0f, monster.getData.getHp, 3);

        // 20% of the last damage (-50) heals every living member, for a minus record.
        Player.getAttackData.SetDamage(-50);
        Player.getData.SetHp(100);
        Member.getData.SetHp(100);
        Record("3 DMGHP 8 20 0 0 0 0 MINUS BUFF").Use(30, skill, monster, Player);
        // Both end at 110, above the 100 they were set to, so this heal is not held at 100.
        Assert.Equal(110.0f, Player.getData.getHp, 3);
        Assert.Equal(110.0f, Member.getData.getHp, 3);

        // The sum of items 10 and 11 is compared, so the check holds whichever of the two the
        // steal adds.
        int food = XcSingleton<GameInfoMgr>.Instance.invenData.GetItemCount(10) + XcSingleton<GameInfoMgr>.Instance.invenData.GetItemCount(11);
        Record("4 STEAL_FOOD 8 1 0 0 0 0 PLUS BUFF").Use(30, skill, monster, Player);
        Assert.Equal(food + 1, XcSingleton<GameInfoMgr>.Instance.invenData.GetItemCount(10) + XcSingleton<GameInfoMgr>.Instance.invenData.GetItemCount(11));

        Member.getData.getSkill.SetCoolTime(8);
        Record("5 SKLCOOL_NOW 8 25 0 0 0 0 PLUS BUFF").Use(30, skill, Member, Player);
        // 25 percent of a cool time of 8 is 2, leaving 6.
        Assert.Equal(6.0f, Member.getData.getSkill.getCoolTime, 3);

        InvenData inven = XcSingleton<GameInfoMgr>.Instance.invenData;
        inven.getCooltime_hp = 10;
        Record("6 POTION_COOL 8 50 0 0 0 0 PLUS BUFF").Use(30, skill, Member, Player);
        // Halving takes the hp potion cooldown from 10 to 5; the mp cooldown stays 0.
        Assert.Equal(5.0f, inven.getCooltime_hp, 3);
        Assert.Equal(0.0f, inven.getCooltime_mp);
        // The same record applied to a monster leaves the inventory cooldowns as they were.
        Record("6 POTION_COOL 8 50 0 0 0 0 PLUS BUFF").Use(30, skill, monster, Player);
        Assert.Equal(5.0f, inven.getCooltime_hp, 3);

        Record("7 DEF 8 10 0 0 5 0 PLUS BUFF").Use(30, skill, monster, Player);
        Record("8 ATK 8 10 0 0 5 0 MINUS DEBUFF").Use(30, skill, monster, Player);
        Record("9 REMOVE_BUFF 8 0 0 0 0 0 PLUS NONE").Use(30, skill, monster, Player);
        // DEF raised defence from 5 to 15 and ATK lowered attack from 15 to 5; REMOVE_BUFF undoes
        // only the DEF.
        Assert.Equal(5.0f, monster.getData.getDefence);
        Assert.Equal(5.0f, monster.getData.getAttack);
        Record("10 REMOVE_DEBUFF 8 0 0 0 0 0 PLUS NONE").Use(30, skill, monster, Player);
        // REMOVE_DEBUFF then undoes the ATK, and attack goes back to 15.
        Assert.Equal(15.0f, monster.getData.getAttack);
    }

    [Fact]
    public void TimedBuffActsOnItsTargetDoesNotStackAndEnds()
    {
        StartGame();
        Skill skill = Player.getData.getSkill;
        PontencyRecord def = Record("1 DEF 8 10 0 0 2 0 PLUS BUFF");
        def.Use(30, skill, Member, Player);
        def.Use(30, skill, Member, Player);
        // A second use of the same record adds no second buff: defence is 10 plus 10 once, and the
        // list holds one entry.
        Assert.Equal(20.0f, Member.getData.getDefence);
        Assert.Single(Member.getBuffMgr.getBuffList);

        Member.getData.SetHp(100);
        Record("2 HP 8 5 0 0 3 0 PLUS BUFF").Use(30, skill, Member, Player);
        // After 2.1 s the 2 s DEF buff is gone, and the 3 s HP buff has given 5 twice, taking hp
        // from 100 to 110.
        Tick(2.1f);
        Assert.Equal(10.0f, Member.getData.getDefence);
        Assert.Equal(110.0f, Member.getData.getHp, 3);
        Tick(1.0f);
        Assert.Empty(Member.getBuffMgr.getBuffList);
        // The third 5 lands by 3.1 s, and then the HP buff is removed too.
        Assert.Equal(115.0f, Member.getData.getHp, 3);
    }

    [Theory]
    [InlineData(0, 10, 2, 4, 47.619f)]
    [InlineData(1, 10, 2, 4, 12f)]
    [InlineData(1, 10, 0, 4, 0f)]
    [InlineData(2, 10, 2, 4, 30.5f)]
    [InlineData(3, 10, 2, 4, 571.4286f)]
    [InlineData(4, 10, 2, 4, 22f)]
    [InlineData(5, 10, 2, 4, 18f)]
    [InlineData(6, 10, 2, 4, 24.5f)]
    [InlineData(7, 10, 2, 4, 14f)]
    [InlineData(8, 10, 2, 4, 10f)]
    [InlineData(9, 10, 2, 4, 0f)]
    public void GetAttackFollowsTheCalcType(int _calcType, float _factor1, float _factor2, float _factor3, float _expected)
    {
        // Row 0 is 50*100/105 = 47.619, the same division as the HP damage test with attack 50. In
        // calc type 1, setting the second factor to 0 turns 12 into 0.
        PontencyRecord record = Record(string.Format("1 HP {0} {1} {2} {3} 0 0 MINUS DEBUFF", _calcType, _factor1, _factor2, _factor3));
        // Attack 50, skill level 4, defence 5, level 5 against 5.
        Assert.Equal(_expected, record.GetAttack(50, 4, 5, 5, 5), 2);
    }
}
