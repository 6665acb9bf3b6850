//===========================================================================[MISSION
public enum MISSTION_DATA_STATE
{
    /// <summary>
    /// Values are pinned to 0, 1 and 2, so a stored number keeps its meaning if members are
    /// reordered.
    /// </summary>
    ACTIVE          = 0
    , COMPLETE         = 1
    , RECEIVE_COMPLETE = 2
}
//===========================================================================[ABILITY]
public enum eABILITY_TYPE
{
    /// <summary>
    /// none is 0 and is the default of an unset field; the others follow as attack 1, defence 2 and
    /// cri 3.
    /// </summary>
    none
    , attack          // 공 격
    , defence         // 방 어
    , cri         // 치명타
}
//===========================================================================[ACTIVE]
public enum eACTIVE
{
    auto_attack = 0
}
//===========================================================================[ACV_TYPE]
public enum eACV_TYPE
{
    /// <summary>
    /// Numbering is implicit, from NONE 0 through ACHIEVE 21. Inserting a member shifts every later
    /// one, so inserting one after KILL would move ACHIEVE to 22.
    /// </summary>
    NONE
,   KILL
,   KILL_CHAMP
,   KILL_RARE
,   KILL_UNIQUE
,   USE_HP_POTION
,   USE_MP_POTION
,   USE_HOLYWATER
,   RESCUE
,   RECRUIT_SUCCESS
,   RECRUIT_FAIL
,   DEAD_FRIENDS
,   PARTY
,   FAME
,   GOLD
,   SKL_UPGRADE
,   GET_ITEM
,   GET_EQUIP_5G
,   BUY_ITEM
,   SELL_ITEM
,   FREE_GOLD
,   ACHIEVE
};
//===========================================================================[eADFAIL_TYPE]
public enum eADFAIL_TYPE
{
     /// <summary>
     /// Only RESURRECT is pinned at 0; the rest follow as 1 to 5, ending with BOXOPEN_GOLD at 5.
     /// </summary>
     RESURRECT = 0
   , FREEGOLD 
   , GET_POTION
   , BOXOPEN_IRON 
   , BOXOPEN_SILVER
   , BOXOPEN_GOLD
};
//===========================================================================[ADS]
public enum eADS
{
	ADS	= 0
};
//===========================================================================[AD]
public enum eAD_AGENT
{
	/// <summary>
	/// ADMOB is pinned at 0 and the second member becomes 1.
	/// </summary>
	ADMOB	= 0
	,VUNGLE
}
public enum eAD_TYPE
{
	/// <summary>
	/// Runs from NONE 0 to REWARD_VIDEO 15. RESURRECT here is 3 while eADFAIL_TYPE.RESURRECT is 0,
	/// so casting a number between the two enums does not match members by name.
	/// </summary>
	NONE	= 0
	, TOP_BANNER
   , INTERSTISIAL
   , RESURRECT 
   , MER_POTION
   , FREE_GOLD
   , FAREWALL_GOLD
   , SELL_ITEM
   , OLD_CHEST
   , WOODEN_CHEST
   , IRON_CHEST
	, SILVERY_CHEST
	, GOLDEN_CHEST
	, RESURRECT_SHOP
	, PRISONER_RETRY
	, REWARD_VIDEO
}
//===========================================================================[eAI_STATE]
public enum eAI_STATE
{
	   /// <summary>
	   /// IDLE is 0, the value an unset field holds.
	   /// </summary>
	   IDLE
		, RETURN_SPAWN_POSITION
}
//===========================================================================[ATTACK_TYPE]
public enum eATTACK_TYPE
{
	 MELEE
	,RANGE	
}
//===========================================================================[eBUY_TYPE]
public enum eBUY_TYPE
{
	 NONE
	,GOLD		// 골드로만 살수 있다
	,CASH		// 캐쉬로만 살수 있다
	,USD		// 달러로만 살수 있다.
}
//==========================================================================[CAMERA]
public enum eCAMERA_DIRECTION
{
	/// <summary>
	/// The numbering is NONE 0, FORWARD 1, RIGHT 2, BACK 3, LEFT 4, the same layout as
	/// eTILE_LINK_DIRECTION and eMAP_END_DIRECTION.
	/// </summary>
	NONE
	,FORWARD			// Z 축 
	,RIGHT				// X 축
	,BACK				// Z 축
	,LEFT				// X 축
}
//===========================================================================[eCHEST]
public enum eCHEST_TYPE
{
	/// <summary>
	/// The unnumbered members fall between the commented ones: OLDCHEST 2, WOODENCHEST 3, IRONCHEST
	/// 4, SILVERYCHEST 5. The chest members of eAD_TYPE are 8 to 12, so the two enums do not share
	/// numbers.
	/// </summary>
	NONE			// 0	
	, NOCHEST      // 1
	, OLDCHEST
	, WOODENCHEST
	, IRONCHEST
	, SILVERYCHEST
	, GOLDENCHEST  // 6
}
//===========================================================================[eCalc_Fluc]
public enum eCalc_Fluc
{
	 NONE
	,MINUS
	,PLUS
	,AVR
}
//===========================================================================[eDUMMY]
public enum eDUMMY
{
	/// <summary>
	/// The members between the commented ones are npc_attach 2, Weapon_R 3, Weapon_L 4 and attack
	/// 5, and then mid 10 through enemy_attach 13. max is 14, which equals the number of members
	/// before it.
	/// </summary>
	npc				// 0	
	,npc_hit		// 1
	,npc_attach
	,Weapon_R
	,Weapon_L
	,attack
	,attack_1		// 6
	,hud			// 7
	,enemy_npc		// 8
	,enemy_around	// 9
	, mid
	, enemy_hud
	, enemy_mid
	, enemy_attach
	, max
};
//===========================================================================[eENTITY_FSM]
public enum eENTITY_FSM
{
	 /// <summary>
	 /// The numbers in the trailing comments are not assigned, but they match the implicit order;
	 /// prisoner_hit follows as 14.
	 /// </summary>
	 NONE//	=	0
      , IDLE//	=	1
      , DEATH//	=	2
      , READY_HIT//	=	3
      , HIT//	=	4
      , END_HIT//	=	5
      , BE_HIT//	=	6
      , STUN//	=	7
      , FEAR//	=	8
      , LEVEL_UP//		9
      , APPEAR//		10
      , VICTORY//		11
      , FAILED//		12
      , REVIVAL//		13
		,prisoner_hit
}
//===========================================================================[eENTITY_TYPE]
public enum eENTITY_TYPE
{
	NONE
	,USER
	,MONSTER
	,NPC
}
//===========================================================================[EQUIP]
public enum eEQUIP
{
	 /// <summary>
	 /// NONE 0 and weapon 1 come first, so the specific weapon kinds run from CROSSBOW 2 to HARP
	 /// 10, then NECK 11 and RING 12.
	 /// </summary>
	 NONE
	,weapon
	,CROSSBOW		// 석궁
	,STAFF			// 스태프
	,DAGGER			// 단검
	,PISTOL			// 권총			
	,AXE			// 도끼
	,SWORD			// 법검
	,POLEARM		// 폴암
	,MACE			// 전투 망치
	,HARP			// 하프
	,NECK			// 목걸이
	,RING			// 반지
}
//===========================================================================[eEQUIPMENT_TYPE]
public enum eEQUIPMENT_TYPE
{
	 /// <summary>
	 /// Runs from NONE 0 to MPRs 7. The ATK here is 1, while ePONTENCY_TYPE.ATK is 8.
	 /// </summary>
	 NONE
	, ATK
	, AS
	, DEF
	, SPD
	, HP
	, MP
	, MPRs
}
//===========================================================================[eGENDER]
public enum eGENDER
{
	 /// <summary>
	 /// MALE is 0, so an unset value reads as MALE. In GoogleMobileAds.Api.Gender, 0 is Unknown and
	 /// Male is 1, so a numeric cast between the two is off by one.
	 /// </summary>
	 MALE
	,FEMALE
	,NEUTRAL
}
//===========================================================================[eIAP]
public enum eIAP
{
	IAP	= 0
}
public enum eIAP_Type
{
	/// <summary>
	/// consumable is 0 and is the default.
	/// </summary>
	consumable
	, nonconsumable
	, subscription
}
//===========================================================================[eINPUT_ACTION]
public enum eINPUT_ACTION
{
	 IDLE		= 0
	,ACTION		= 1
}
//===========================================================================[eITEM_ELIXIR_TYPE]
public enum eITEM_ELIXIR_TYPE
{
	EXP
	, MAXLV
}
//===========================================================================[eITEM_TYPE]
public enum eITEM_TYPE
{
	 /// <summary>
	 /// Pinned 0 to 4. IAP 3 and ADS 4 share names with the single-member eIAP and eADS enums,
	 /// whose only value is 0.
	 /// </summary>
	 use		= 0
	,ITEM		= 1
	,EQUIP		= 2	   
	,IAP		= 3
	,ADS		= 4
}
//===========================================================================[eLOCALITEM_DROP_TYPE]
public enum eLOCALITEM_DROP_TYPE
{
	/// <summary>
	/// GOLD is 0, so ITEM01 to ITEM04 are 1 to 4 and MAX is 5. In eSPECIFIC_DROP_TYPE, ITEM01 is 0
	/// instead.
	/// </summary>
	GOLD
	, ITEM01
	, ITEM02
	, ITEM03
	, ITEM04
	, MAX
}
//===========================================================================[eMAP_END_DIRECTION]
public enum eMAP_END_DIRECTION
{
	/// <summary>
	/// Same numbering as eTILE_LINK_DIRECTION, with NOTEND taking the 0 slot that NONE takes there.
	/// </summary>
	NOTEND			// 끝이 아니다
	, TOP				// 상	+Z
	, RIGHT			// 우	+X 			
	, BOTTOM			// 하	-Z
	, LEFT			// 좌	-X	
}
//===========================================================================[eMAP_DATA]
public enum eMAP_INFODATA
{
	 /// <summary>
	 /// Runs from GUID 0 to LAYER_NAME 10. Each extended enum below starts at 11, so its numbering
	 /// continues after these eleven without overlap.
	 /// </summary>
	 GUID
	,POS_X
	,POS_Y
	,POS_Z
	,ROT_X
	,ROT_Y
	,ROT_Z
	,STATIC
	,TC
	,FAMILY_NAME
	,LAYER_NAME
}
public enum eMAP_INFODATA_CSP
{
	 TILE_ID	 = 11
	,CHRPOS_TYPE = 12
}
public enum eMAP_INFODATA_DGP
{
	 TILE_ID	 = 11
	,DUNGEON_ID  = 12
}
/// <summary>
/// The longest extension, reaching from TILE_ID 11 to MON_TYPE 14.
/// </summary>
public enum eMAP_INFODATA_MSP
{
	 TILE_ID	 = 11
	,MON_ID	 = 12
	,MON_LV		 = 13
	,MON_TYPE	 = 14
}
public enum eMAP_INFODATA_PSP
{
	 TILE_ID		= 11
	,PRISONER_ID	= 12
}
/// <summary>
/// Pinned 0 to 3, so each kind keeps its number regardless of member order.
/// </summary>
public enum eMAP_INFOTYPE
{
	 MAPINFO	= 0
	,CSPINFO	= 1
	,MSPINFO	= 2
	,PSPINFO	= 3
}
//===========================================================================[eMISSTION_COLLECT]
public enum eMISSTION_COLLECT
{
	 ITEM
	, EQUIP
}
//===========================================================================[eMISSTION_FELLOW]
public enum eMISSTION_FELLOW
{
	 RESCUE_ANY
	, RESCUE_SET
	, RECRUIT_ANY
	, RECRUIT_SET
}
//===========================================================================[eMISSTION_TYPE]
public enum eMISSTION_TYPE
{
	 /// <summary>
	 /// Runs from COLLECT 0 to COMPLETE 4.
	 /// </summary>
	 COLLECT
	, HUNT
	, TRAVEL
	, FELLOW
	, COMPLETE
}
//===========================================================================[eMONSTER_TYPE]
public enum eMONSTER_TYPE
{
	 /// <summary>
	 /// NONE is declared first but set to 99, while COMMON is pinned to 0. A field that is never
	 /// assigned therefore reads COMMON, not NONE, and CHAMPION, RARE and UNIQUE follow as 1, 2 and
	 /// 3.
	 /// </summary>
	 NONE = 99
	, COMMON = 0		// 일반
	, CHAMPION		// 정예
	, RARE			// 희귀
	, UNIQUE		// 유일	
}
//===========================================================================[MSG]
public enum eMSG_TYPE
{
	none
	, MOVE_STOP_RESULT
	, ANIMATE_STOP_RESULT
	, EFFECT_STOP_RESULT
	, SOUND_STOP_RESULT
}
//===========================================================================[eNPC_TYPE]
public enum eNPC_TYPE
{
	 /// <summary>
	 /// PRISONER is 0 and is the default, with OCCUPY last at 4.
	 /// </summary>
	 PRISONER
	, MERCHANT
	, OLD_FRIEND
	, NORMAL
	, OCCUPY
}
//===========================================================================[ePIERCE]
public enum ePIERCE
{
	 NONE
	,PIERCE
	,NONPIERCE
}
//===========================================================================[ePONTENCY_BUFF_TYPE]
public enum ePONTENCY_BUFF_TYPE
{
	 NONE
	,BUFF
	,DEBUFF
}
//===========================================================================[ePONTENCY_TYPE]
public enum ePONTENCY_TYPE
{
      /// <summary>
      /// Runs from none 0 to CALORY_UP 25, for example DEF 4, ATK 8 and MP 21. Inserting a member
      /// shifts every later number.
      /// </summary>
      none	
	,SPD		
	,HP		
	,RSRSC		
	,DEF		
	,AS		
	,IMMUNECC	
	,STUN		
	,ATK		
	,HORROR		
	,PROTECT	
	,DMGHP		
	,DMGMP		
	,MAXHP		
	,MAXMP		
	,HPPER		
	,SKLCOOL_MAX	
	,SKLCOOL_NOW	
	,SKLCOST		
	,REMOVE_DEBUFF	
	,REMOVE_BUFF	
	,MP		
	, STEAL_FOOD
	, POTION_UP
	, POTION_COOL
	, CALORY_UP
}
//===========================================================================[eRACE]
public enum eRACE
{
	 /// <summary>
	 /// Runs from NONE 0 to GHOST 10.
	 /// </summary>
	 NONE
	,HUMAN
	,UNDEAD
	,ORC
	,TROLL
	,MONSTER
	,SPIRIT
	,ELF
	,CANIDAE
	,GOLEM
	,GHOST
}
//===========================================================================[eSELECT_CHARACTER_TYPE]
public enum eSELECT_CHARACTER_TYPE
{
	NONE
	,PRIESTS
	,WARRIOR
	,WIZARD
}
//===========================================================================[eSKILL_TYPE]
public enum eSKILL_KIND
{
	/// <summary>
	/// AREA_C has no number comment; it follows as 12.
	/// </summary>
	MELEE		// 근접 공격		// 0
   ,RNG_SHT		// 원거리 직사 공격	// 1
   ,HEAL		// 힐			// 2
   ,AREA		// 광역 목표 		// 3
   ,BUFF		// 버프			// 4
   ,DEBUFF		// 디버프		// 5
   ,SHOOT		// 투척 공격		// 6
   ,RANGE		// 본인 시점		// 7
   ,RNG_MSL		// 원거리 곡선 공격	// 8
   ,PIERCE		// 관통		// 9
   ,DROP		// 낙하 공격		// 10
   ,FIELD		// 장판		// 11
	,AREA_C		// 광역 과의 충돌
}
//===========================================================================[eSPAWNPOINT_FSM]
public enum eSPAWNPOINT_FSM
{
	/// <summary>
	/// Only IDLE is pinned; SPAWN, DEATH and REAQUE follow as 1, 2 and 3.
	/// </summary>
	IDLE = 0
	,SPAWN
	,DEATH
	,REAQUE
}
//===========================================================================[eSPAWN_CHECK_TYPE]
public enum eSPAWN_CHECK_TYPE
{
	 MONSTER
	, PRISONER
}
//===========================================================================[eSPC_TYPE]
public enum eSPC_TYPE
{
	/// <summary>
	/// Runs from WARNING1 0 to HUNGRY 9. MERCHANT is 2 here but 1 in eTALK_STATE, so the two do not
	/// convert by number.
	/// </summary>
	WARNING1
   ,WARNING2
   ,MERCHANT
	,PRISONER
	,GAME_TIP
	,OVEREAT
	,START
	,ALL_DEAD
	,DEAD_3
	,HUNGRY
}
//===========================================================================[eSPECIFIC_DROP_TYPE]
public enum eSPECIFIC_DROP_TYPE
{
	 /// <summary>
	 /// Runs from ITEM01 0 to ITEM05 4, with MAX 5 equal to the count of items.
	 /// </summary>
	 ITEM01
	, ITEM02
	, ITEM03
	, ITEM04
	, ITEM05
	, MAX
}
//===========================================================================[eSTRING_TYPE]
public enum eSTRING_TYPE
{
	 /// <summary>
	 /// KOR is 0 and is the default language value.
	 /// </summary>
	 KOR
	,JAP
	,ENG
	,CHA
}
//===========================================================================[eSkl_Rsc]
public enum eSkl_Rsc
{
	 /// <summary>
	 /// Pinned NONE 0, followed by MP 1.
	 /// </summary>
	 NONE = 0
	,MP
}
//===========================================================================[eSkl_Target]
public enum eSkl_Target
{
	 PARTY		// 0
	,ENEMY		// 1
}
//===========================================================================[eSkl_Type]
public enum eSkl_Type
{
	 /// <summary>
	 /// NORMAL 0, ACTIVE 1, PASSIVE 2; this ACTIVE is unrelated to eACTIVE.auto_attack, which is
	 /// also 0.
	 /// </summary>
	 NORMAL
	,ACTIVE
	,PASSIVE
}
//===========================================================================[eTALK]
public enum eTALK_STATE
{
	/// <summary>
	/// Runs from IDLE 0 to FOOD_OVEREAT 8.
	/// </summary>
	IDLE
	,MERCHANT	// 방랑상점
	,MOB_WARNING//	경고
	,PRISONER	// 포로 구출
	,TIP		// 팁
	,FIRST_GAME// 최초 게임시작
   , DEATH_GAME // 모두가 죽었을때
   ,FOOD_HUNGRY // 배고파 , 굶주림
   ,FOOD_OVEREAT //	과식
}
//===========================================================================[eTARGET]
public enum eTARGET
{
	 /// <summary>
	 /// The members between the commented ones run from RNDTARGET 1 to FRONTPOS 7.
	 /// </summary>
	 TARGET		// 0			기준-[0,X,0] 타겟
	,RNDTARGET                          // 기준-[RND,3,RND] 타겟주변
	,CLOSETARGET                        // 기준-[RND,5,RND] 타겟에 제일 가까운 타겟
	,FARTARGET                          // 기준-[RND,5,RND] 타겟에 제일 먼 타겟
	,ALLTARGET                          // 현재 있는 모든 타겟
	,RNDPOS                             // 기준-[RND,10,RND] 주변의 타겟
	,RNDDIRECTION                       // 기준-타겟 주변의 한방향
	,FRONTPOS                           // 기준-바라보고 있는 앞방향
	,ONETARGET	// 8
}
//===========================================================================[WDF_MAP]
//=========================================[eTILE_LINK_DIRECTION]
public enum eTILE_LINK_DIRECTION
{
	/// <summary>
	/// TOP 1, RIGHT 2, BOTTOM 3, LEFT 4 go clockwise from +Z, the same numbers used by
	/// eCAMERA_DIRECTION.
	/// </summary>
	NONE
	,TOP		// 상	+Z
	,RIGHT		// 우	+X 			
	,BOTTOM		// 하	-Z
	,LEFT		// 좌	-X		
}
//===========================================================================[eTRACK_ACTION]
public enum eTRACK_ACTION
{
	 /// <summary>
	 /// Pinned 0 to 10, so each action keeps its number if members are reordered.
	 /// </summary>
	 ITEM_BUY		= 0
	,DEATH			= 1
	,LEVELUP			= 2
	,REWARD_AD_VIEW	= 3
	,USE				= 4
	,MAPID			= 5
	,CURRENT_LEVEL     = 6
	,GET				= 7
	,COMPLETE			= 8
	,USE_HOLYWATER		= 9
	,ADFAIL			    = 10
}
//===========================================================================[eUSER_MOVE_WAY]
public enum eUSER_MOVE_WAY
{
	 /// <summary>
	 /// SWIPE is 0 and is the default.
	 /// </summary>
	 SWIPE
	,JOYPAD
}
//===========================================================================[eWEAPON_TYPE]
public enum eWEAPON_TYPE
{
	 /// <summary>
	 /// SINGLE is 0 and is the default; DUALWIELD is 2.
	 /// </summary>
	 SINGLE
	,DOUBLE
	,DUALWIELD
}
