/// <summary>
/// Holds achievement and leaderboard ID strings as named constants, so callers refer to a member
/// instead of retyping the literal. Each value is the name's suffix behind an uppercase
/// ACHIEVEMENT_ID_ or LEADERBOARD_ID_ prefix. Members are not in numeric order, and
/// leaderboard_fame is the only non-achievement entry. Because they are const, each value is copied
/// into the calling code at compile time, so changing one here takes effect only when the callers
/// are recompiled.
/// </summary>
public static class GPGSIDs
{
    public const string achievement_90060 = "ACHIEVEMENT_ID_90060";
    public const string achievement_90061 = "ACHIEVEMENT_ID_90061";
    public const string achievement_90062 = "ACHIEVEMENT_ID_90062";
    public const string achievement_90063 = "ACHIEVEMENT_ID_90063";
    public const string achievement_90064 = "ACHIEVEMENT_ID_90064";
    public const string achievement_90065 = "ACHIEVEMENT_ID_90065";
    public const string achievement_90066 = "ACHIEVEMENT_ID_90066";
    public const string achievement_90067 = "ACHIEVEMENT_ID_90067";
    public const string achievement_90068 = "ACHIEVEMENT_ID_90068";
    public const string achievement_90069 = "ACHIEVEMENT_ID_90069";
    public const string achievement_90100 = "ACHIEVEMENT_ID_90100";
    public const string achievement_90101 = "ACHIEVEMENT_ID_90101";
    public const string achievement_90102 = "ACHIEVEMENT_ID_90102";
    public const string achievement_90103 = "ACHIEVEMENT_ID_90103";
    public const string achievement_90104 = "ACHIEVEMENT_ID_90104";
    public const string achievement_90105 = "ACHIEVEMENT_ID_90105";
    public const string achievement_90106 = "ACHIEVEMENT_ID_90106";
    public const string achievement_90107 = "ACHIEVEMENT_ID_90107";
    public const string achievement_90108 = "ACHIEVEMENT_ID_90108";
    public const string achievement_90070 = "ACHIEVEMENT_ID_90070";
    public const string achievement_90071 = "ACHIEVEMENT_ID_90071";
    public const string achievement_90072 = "ACHIEVEMENT_ID_90072";
    public const string achievement_90073 = "ACHIEVEMENT_ID_90073";
    public const string achievement_90074 = "ACHIEVEMENT_ID_90074";
    public const string achievement_90075 = "ACHIEVEMENT_ID_90075";
    public const string achievement_90076 = "ACHIEVEMENT_ID_90076";
    public const string achievement_90077 = "ACHIEVEMENT_ID_90077";
    public const string achievement_90078 = "ACHIEVEMENT_ID_90078";
    public const string achievement_90079 = "ACHIEVEMENT_ID_90079";
    public const string achievement_90089 = "ACHIEVEMENT_ID_90089";
    public const string achievement_90111 = "ACHIEVEMENT_ID_90111";
    public const string achievement_90112 = "ACHIEVEMENT_ID_90112";
    public const string achievement_90113 = "ACHIEVEMENT_ID_90113";
    public const string achievement_90114 = "ACHIEVEMENT_ID_90114";
    public const string achievement_90115 = "ACHIEVEMENT_ID_90115";
    public const string achievement_90086 = "ACHIEVEMENT_ID_90086";
    public const string achievement_90087 = "ACHIEVEMENT_ID_90087";
    public const string achievement_90088 = "ACHIEVEMENT_ID_90088";
    public const string achievement_90119 = "ACHIEVEMENT_ID_90119";
    public const string achievement_90081 = "ACHIEVEMENT_ID_90081";
    public const string achievement_90082 = "ACHIEVEMENT_ID_90082";
    public const string achievement_90083 = "ACHIEVEMENT_ID_90083";
    public const string achievement_90001 = "ACHIEVEMENT_ID_90001";
    public const string achievement_90002 = "ACHIEVEMENT_ID_90002";
    public const string achievement_90003 = "ACHIEVEMENT_ID_90003";
    public const string achievement_90004 = "ACHIEVEMENT_ID_90004";
    public const string achievement_90005 = "ACHIEVEMENT_ID_90005";
    public const string achievement_90006 = "ACHIEVEMENT_ID_90006";
    public const string achievement_90007 = "ACHIEVEMENT_ID_90007";
    public const string achievement_90008 = "ACHIEVEMENT_ID_90008";
    public const string achievement_90009 = "ACHIEVEMENT_ID_90009";
    public const string achievement_90120 = "ACHIEVEMENT_ID_90120";
    public const string achievement_90121 = "ACHIEVEMENT_ID_90121";
    public const string achievement_90122 = "ACHIEVEMENT_ID_90122";
    public const string achievement_90123 = "ACHIEVEMENT_ID_90123";
    public const string achievement_90124 = "ACHIEVEMENT_ID_90124";
    public const string achievement_90125 = "ACHIEVEMENT_ID_90125";
    public const string achievement_90110 = "ACHIEVEMENT_ID_90110";
    public const string achievement_90095 = "ACHIEVEMENT_ID_90095";
    public const string achievement_90096 = "ACHIEVEMENT_ID_90096";
    public const string achievement_90090 = "ACHIEVEMENT_ID_90090";
    public const string achievement_90091 = "ACHIEVEMENT_ID_90091";
    public const string achievement_90092 = "ACHIEVEMENT_ID_90092";
    public const string achievement_90010 = "ACHIEVEMENT_ID_90010";
    public const string achievement_90011 = "ACHIEVEMENT_ID_90011";
    public const string achievement_90012 = "ACHIEVEMENT_ID_90012";
    public const string achievement_90013 = "ACHIEVEMENT_ID_90013";
    public const string achievement_90014 = "ACHIEVEMENT_ID_90014";
    public const string achievement_90015 = "ACHIEVEMENT_ID_90015";
    public const string achievement_90016 = "ACHIEVEMENT_ID_90016";
    public const string achievement_90017 = "ACHIEVEMENT_ID_90017";
    public const string achievement_90018 = "ACHIEVEMENT_ID_90018";
    public const string achievement_90019 = "ACHIEVEMENT_ID_90019";
    public const string achievement_90130 = "ACHIEVEMENT_ID_90130";
    public const string achievement_90131 = "ACHIEVEMENT_ID_90131";
    public const string achievement_90132 = "ACHIEVEMENT_ID_90132";
    public const string achievement_90133 = "ACHIEVEMENT_ID_90133";
    public const string achievement_90134 = "ACHIEVEMENT_ID_90134";
    public const string achievement_90020 = "ACHIEVEMENT_ID_90020";
    public const string achievement_90021 = "ACHIEVEMENT_ID_90021";
    public const string achievement_90022 = "ACHIEVEMENT_ID_90022";
    public const string achievement_90023 = "ACHIEVEMENT_ID_90023";
    public const string achievement_90024 = "ACHIEVEMENT_ID_90024";
    public const string achievement_90025 = "ACHIEVEMENT_ID_90025";
    public const string achievement_90026 = "ACHIEVEMENT_ID_90026";
    public const string achievement_90027 = "ACHIEVEMENT_ID_90027";
    public const string achievement_90028 = "ACHIEVEMENT_ID_90028";
    public const string achievement_90029 = "ACHIEVEMENT_ID_90029";
    public const string leaderboard_fame = "LEADERBOARD_ID_FAME";
    public const string achievement_90030 = "ACHIEVEMENT_ID_90030";
    public const string achievement_90031 = "ACHIEVEMENT_ID_90031";
    public const string achievement_90032 = "ACHIEVEMENT_ID_90032";
    public const string achievement_90033 = "ACHIEVEMENT_ID_90033";
    public const string achievement_90034 = "ACHIEVEMENT_ID_90034";
    public const string achievement_90035 = "ACHIEVEMENT_ID_90035";
    public const string achievement_90036 = "ACHIEVEMENT_ID_90036";
    public const string achievement_90037 = "ACHIEVEMENT_ID_90037";
    public const string achievement_90038 = "ACHIEVEMENT_ID_90038";
    public const string achievement_90039 = "ACHIEVEMENT_ID_90039";
    public const string achievement_90109 = "ACHIEVEMENT_ID_90109";
    public const string achievement_90080 = "ACHIEVEMENT_ID_90080";
    public const string achievement_90084 = "ACHIEVEMENT_ID_90084";
    public const string achievement_90085 = "ACHIEVEMENT_ID_90085";
    public const string achievement_90040 = "ACHIEVEMENT_ID_90040";
    public const string achievement_90041 = "ACHIEVEMENT_ID_90041";
    public const string achievement_90042 = "ACHIEVEMENT_ID_90042";
    public const string achievement_90043 = "ACHIEVEMENT_ID_90043";
    public const string achievement_90044 = "ACHIEVEMENT_ID_90044";
    public const string achievement_90045 = "ACHIEVEMENT_ID_90045";
    public const string achievement_90046 = "ACHIEVEMENT_ID_90046";
    public const string achievement_90047 = "ACHIEVEMENT_ID_90047";
    public const string achievement_90048 = "ACHIEVEMENT_ID_90048";
    public const string achievement_90049 = "ACHIEVEMENT_ID_90049";
    public const string achievement_90116 = "ACHIEVEMENT_ID_90116";
    public const string achievement_90117 = "ACHIEVEMENT_ID_90117";
    public const string achievement_90118 = "ACHIEVEMENT_ID_90118";
    public const string achievement_90097 = "ACHIEVEMENT_ID_90097";
    public const string achievement_90098 = "ACHIEVEMENT_ID_90098";
    public const string achievement_90099 = "ACHIEVEMENT_ID_90099";
    public const string achievement_90093 = "ACHIEVEMENT_ID_90093";
    public const string achievement_90094 = "ACHIEVEMENT_ID_90094";
    public const string achievement_90050 = "ACHIEVEMENT_ID_90050";
    public const string achievement_90051 = "ACHIEVEMENT_ID_90051";
    public const string achievement_90052 = "ACHIEVEMENT_ID_90052";
    public const string achievement_90053 = "ACHIEVEMENT_ID_90053";
    public const string achievement_90054 = "ACHIEVEMENT_ID_90054";
    public const string achievement_90055 = "ACHIEVEMENT_ID_90055";
    public const string achievement_90056 = "ACHIEVEMENT_ID_90056";
    public const string achievement_90057 = "ACHIEVEMENT_ID_90057";
    public const string achievement_90058 = "ACHIEVEMENT_ID_90058";
    public const string achievement_90059 = "ACHIEVEMENT_ID_90059";
    public const string achievement_90126 = "ACHIEVEMENT_ID_90126";
    public const string achievement_90127 = "ACHIEVEMENT_ID_90127";
    public const string achievement_90128 = "ACHIEVEMENT_ID_90128";
    public const string achievement_90129 = "ACHIEVEMENT_ID_90129";
}
