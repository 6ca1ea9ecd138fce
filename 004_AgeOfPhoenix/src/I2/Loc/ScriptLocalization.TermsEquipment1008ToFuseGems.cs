/*
 * Exposes localization terms as static read-only string properties: each getter hands its own key
 * literal to the class's static Get method and returns Get's result unchanged. The numbered lines
 * cover equipment ids 1008 to 1070 and then ids 1 to 59, grouped by id with the _Desc key ahead of
 * the _Name key. More single terms follow, up to FuseGemsInfo. No property stores a value, so
 * every read makes a fresh Get call. Keys appear in ordinal character order, which is why
 * Equipment1070 comes before Equipment10 and Equipment19 before Equipment1.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Reading this property calls Get with the literal "Equipment1008_Desc". There is no
        /// backing field, so two reads cost two Get calls. If what Get returns changes between
        /// those reads, the second read shows the new value. A caller that formats the same string
        /// many times in one pass can hold the result in a local instead.
        /// </summary>
        public static string Equipment1008_Desc {get{ return Get("Equipment1008_Desc");} }
        /// <summary>
        /// The key literal and the property name are independent. Renaming the property with a
        /// refactoring tool leaves "Equipment1008_Name" untouched, so the lookup still uses the old
        /// key. Editing only the literal changes the lookup without any compile error.
        /// </summary>
        public static string Equipment1008_Name {get{ return Get("Equipment1008_Name");} }

        /// <summary>
        /// The four-digit ids run consecutively from 1008 through 1070 in this block, 63 ids in
        /// all. Each id has its _Desc key on one line and its _Name key on the next.
        /// </summary>
        public static string Equipment1009_Desc {get{ return Get("Equipment1009_Desc");} }
        /// <summary>
        /// Get receives the key exactly as written, including case and the underscore. This getter
        /// adds no prefix, category or id formatting of its own.
        /// </summary>
        public static string Equipment1009_Name {get{ return Get("Equipment1009_Name");} }

        /// <summary>
        /// Blank lines between pairs mean nothing to the compiler. Only the string inside each
        /// getter decides which term is fetched.
        /// </summary>
        public static string Equipment1010_Desc {get{ return Get("Equipment1010_Desc");} }
        public static string Equipment1010_Name {get{ return Get("Equipment1010_Name");} }

        /// <summary>
        /// Because the class is static, these members are reached through the type, as
        /// ScriptLocalization.Equipment1011_Desc, with no instance to create. The unqualified Get
        /// can only bind to a static member of this same class, since a static class has no base
        /// class to supply one.
        /// </summary>
        public static string Equipment1011_Desc {get{ return Get("Equipment1011_Desc");} }
        public static string Equipment1011_Name {get{ return Get("Equipment1011_Name");} }

        /// <summary>
        /// Each property name must be unique across every partial declaration of
        /// ScriptLocalization, or the build fails. Two different properties may still pass the same
        /// key literal. Both would then return whatever Get yields for that one key.
        /// </summary>
        public static string Equipment1012_Desc {get{ return Get("Equipment1012_Desc");} }
        public static string Equipment1012_Name {get{ return Get("Equipment1012_Name");} }

        /// <summary>
        /// The property returns Get's result as is, with no trimming, fallback text or null check
        /// in the getter. Whatever Get hands back for a key, including one it cannot resolve, is
        /// what the caller receives.
        /// </summary>
        public static string Equipment1013_Desc {get{ return Get("Equipment1013_Desc");} }
        public static string Equipment1013_Name {get{ return Get("Equipment1013_Name");} }

        /// <summary>
        /// The description and the name of one id are fetched by separate keys. A screen that shows
        /// both for this id makes two Get calls, one for "Equipment1014_Desc" and one for
        /// "Equipment1014_Name".
        /// </summary>
        public static string Equipment1014_Desc {get{ return Get("Equipment1014_Desc");} }
        public static string Equipment1014_Name {get{ return Get("Equipment1014_Name");} }

        public static string Equipment1015_Desc {get{ return Get("Equipment1015_Desc");} }
        public static string Equipment1015_Name {get{ return Get("Equipment1015_Name");} }

        /// <summary>
        /// The digits in the name are part of the key text, not a parameter. Nothing here takes an
        /// id as a number, so code that chooses a term from an int id cannot go through these
        /// properties and has to produce the key string itself.
        /// </summary>
        public static string Equipment1016_Desc {get{ return Get("Equipment1016_Desc");} }
        public static string Equipment1016_Name {get{ return Get("Equipment1016_Name");} }

        public static string Equipment1017_Desc {get{ return Get("Equipment1017_Desc");} }
        public static string Equipment1017_Name {get{ return Get("Equipment1017_Name");} }

        /// <summary>
        /// Declaration order inside the class has no runtime effect. The members follow ordinal key
        /// order only for readers. Keeping that order puts a duplicated key directly next to its
        /// twin, where it is easy to spot.
        /// </summary>
        public static string Equipment1018_Desc {get{ return Get("Equipment1018_Desc");} }
        public static string Equipment1018_Name {get{ return Get("Equipment1018_Name");} }

        public static string Equipment1019_Desc {get{ return Get("Equipment1019_Desc");} }
        public static string Equipment1019_Name {get{ return Get("Equipment1019_Name");} }

        public static string Equipment1020_Desc {get{ return Get("Equipment1020_Desc");} }
        public static string Equipment1020_Name {get{ return Get("Equipment1020_Name");} }

        public static string Equipment1021_Desc {get{ return Get("Equipment1021_Desc");} }
        public static string Equipment1021_Name {get{ return Get("Equipment1021_Name");} }

        /// <summary>
        /// In ordinal order, "Equipment1022_Desc" and "Equipment1022_Name" first differ at 'D'
        /// (0x44) against 'N' (0x4E). That is why each pair's Desc line sits above its Name line.
        /// </summary>
        public static string Equipment1022_Desc {get{ return Get("Equipment1022_Desc");} }
        public static string Equipment1022_Name {get{ return Get("Equipment1022_Name");} }

        public static string Equipment1023_Desc {get{ return Get("Equipment1023_Desc");} }
        public static string Equipment1023_Name {get{ return Get("Equipment1023_Name");} }

        public static string Equipment1024_Desc {get{ return Get("Equipment1024_Desc");} }
        public static string Equipment1024_Name {get{ return Get("Equipment1024_Name");} }

        public static string Equipment1025_Desc {get{ return Get("Equipment1025_Desc");} }
        public static string Equipment1025_Name {get{ return Get("Equipment1025_Name");} }

        /// <summary>
        /// Ordinal order compares character codes, not numeric values. "Equipment1026" still sorts
        /// after "Equipment1025" because the final digits compare '6' (0x36) above '5' (0x35), and
        /// all ids in this block have the same length, so numeric and ordinal order agree here.
        /// </summary>
        public static string Equipment1026_Desc {get{ return Get("Equipment1026_Desc");} }
        public static string Equipment1026_Name {get{ return Get("Equipment1026_Name");} }

        public static string Equipment1027_Desc {get{ return Get("Equipment1027_Desc");} }
        public static string Equipment1027_Name {get{ return Get("Equipment1027_Name");} }

        public static string Equipment1028_Desc {get{ return Get("Equipment1028_Desc");} }
        public static string Equipment1028_Name {get{ return Get("Equipment1028_Name");} }

        public static string Equipment1029_Desc {get{ return Get("Equipment1029_Desc");} }
        public static string Equipment1029_Name {get{ return Get("Equipment1029_Name");} }

        /// <summary>
        /// Swapping the suffix in one literal compiles without complaint. For example, returning
        /// "Equipment1030_Desc" from Equipment1030_Name would show the description wherever a name
        /// is expected, so the suffix in the property name and the suffix in the literal must be
        /// kept in step by hand.
        /// </summary>
        public static string Equipment1030_Desc {get{ return Get("Equipment1030_Desc");} }
        public static string Equipment1030_Name {get{ return Get("Equipment1030_Name");} }

        public static string Equipment1031_Desc {get{ return Get("Equipment1031_Desc");} }
        public static string Equipment1031_Name {get{ return Get("Equipment1031_Name");} }

        public static string Equipment1032_Desc {get{ return Get("Equipment1032_Desc");} }
        public static string Equipment1032_Name {get{ return Get("Equipment1032_Name");} }

        public static string Equipment1033_Desc {get{ return Get("Equipment1033_Desc");} }
        public static string Equipment1033_Name {get{ return Get("Equipment1033_Name");} }

        /// <summary>
        /// Each property compiles to a get accessor method, not a constant. It cannot be assigned,
        /// passed by ref, or used where a compile-time constant is required, such as a switch case
        /// label, an attribute argument or a default parameter value.
        /// </summary>
        public static string Equipment1034_Desc {get{ return Get("Equipment1034_Desc");} }
        public static string Equipment1034_Name {get{ return Get("Equipment1034_Name");} }

        public static string Equipment1035_Desc {get{ return Get("Equipment1035_Desc");} }
        public static string Equipment1035_Name {get{ return Get("Equipment1035_Name");} }

        public static string Equipment1036_Desc {get{ return Get("Equipment1036_Desc");} }
        public static string Equipment1036_Name {get{ return Get("Equipment1036_Name");} }

        public static string Equipment1037_Desc {get{ return Get("Equipment1037_Desc");} }
        public static string Equipment1037_Name {get{ return Get("Equipment1037_Name");} }

        public static string Equipment1038_Desc {get{ return Get("Equipment1038_Desc");} }
        public static string Equipment1038_Name {get{ return Get("Equipment1038_Name");} }

        /// <summary>
        /// The key is a string literal, so building it costs nothing on each read. Any work done
        /// per read happens inside Get.
        /// </summary>
        public static string Equipment1039_Desc {get{ return Get("Equipment1039_Desc");} }
        public static string Equipment1039_Name {get{ return Get("Equipment1039_Name");} }

        public static string Equipment1040_Desc {get{ return Get("Equipment1040_Desc");} }
        public static string Equipment1040_Name {get{ return Get("Equipment1040_Name");} }

        public static string Equipment1041_Desc {get{ return Get("Equipment1041_Desc");} }
        public static string Equipment1041_Name {get{ return Get("Equipment1041_Name");} }

        public static string Equipment1042_Desc {get{ return Get("Equipment1042_Desc");} }
        public static string Equipment1042_Name {get{ return Get("Equipment1042_Name");} }

        public static string Equipment1043_Desc {get{ return Get("Equipment1043_Desc");} }
        public static string Equipment1043_Name {get{ return Get("Equipment1043_Name");} }

        public static string Equipment1044_Desc {get{ return Get("Equipment1044_Desc");} }
        public static string Equipment1044_Name {get{ return Get("Equipment1044_Name");} }

        public static string Equipment1045_Desc {get{ return Get("Equipment1045_Desc");} }
        public static string Equipment1045_Name {get{ return Get("Equipment1045_Name");} }

        /// <summary>
        /// Finding every use of this term means two searches. Search the property name to find code
        /// that reads it, and search the quoted key to find the term wherever it is stored. After a
        /// partial rename the two searches can disagree.
        /// </summary>
        public static string Equipment1046_Desc {get{ return Get("Equipment1046_Desc");} }
        public static string Equipment1046_Name {get{ return Get("Equipment1046_Name");} }

        public static string Equipment1047_Desc {get{ return Get("Equipment1047_Desc");} }
        public static string Equipment1047_Name {get{ return Get("Equipment1047_Name");} }

        public static string Equipment1048_Desc {get{ return Get("Equipment1048_Desc");} }
        public static string Equipment1048_Name {get{ return Get("Equipment1048_Name");} }

        public static string Equipment1049_Desc {get{ return Get("Equipment1049_Desc");} }
        public static string Equipment1049_Name {get{ return Get("Equipment1049_Name");} }

        public static string Equipment1050_Desc {get{ return Get("Equipment1050_Desc");} }
        public static string Equipment1050_Name {get{ return Get("Equipment1050_Name");} }

        public static string Equipment1051_Desc {get{ return Get("Equipment1051_Desc");} }
        public static string Equipment1051_Name {get{ return Get("Equipment1051_Name");} }

        public static string Equipment1052_Desc {get{ return Get("Equipment1052_Desc");} }
        public static string Equipment1052_Name {get{ return Get("Equipment1052_Name");} }

        /// <summary>
        /// None of these properties has a setter. This class offers no way to override a term's
        /// text at the call site; changing what a caller sees means changing what Get returns for
        /// the key.
        /// </summary>
        public static string Equipment1053_Desc {get{ return Get("Equipment1053_Desc");} }
        public static string Equipment1053_Name {get{ return Get("Equipment1053_Name");} }

        public static string Equipment1054_Desc {get{ return Get("Equipment1054_Desc");} }
        public static string Equipment1054_Name {get{ return Get("Equipment1054_Name");} }

        public static string Equipment1055_Desc {get{ return Get("Equipment1055_Desc");} }
        public static string Equipment1055_Name {get{ return Get("Equipment1055_Name");} }

        public static string Equipment1056_Desc {get{ return Get("Equipment1056_Desc");} }
        public static string Equipment1056_Name {get{ return Get("Equipment1056_Name");} }

        public static string Equipment1057_Desc {get{ return Get("Equipment1057_Desc");} }
        public static string Equipment1057_Name {get{ return Get("Equipment1057_Name");} }

        public static string Equipment1058_Desc {get{ return Get("Equipment1058_Desc");} }
        public static string Equipment1058_Name {get{ return Get("Equipment1058_Name");} }

        public static string Equipment1059_Desc {get{ return Get("Equipment1059_Desc");} }
        public static string Equipment1059_Name {get{ return Get("Equipment1059_Name");} }

        /// <summary>
        /// A loop that reads both strings for every id in the four-digit block pays two Get calls
        /// per id. The 63 ids from 1008 to 1070 come to 126 calls per full pass, so caching in the
        /// caller matters if that pass runs often.
        /// </summary>
        public static string Equipment1060_Desc {get{ return Get("Equipment1060_Desc");} }
        public static string Equipment1060_Name {get{ return Get("Equipment1060_Name");} }

        public static string Equipment1061_Desc {get{ return Get("Equipment1061_Desc");} }
        public static string Equipment1061_Name {get{ return Get("Equipment1061_Name");} }

        public static string Equipment1062_Desc {get{ return Get("Equipment1062_Desc");} }
        public static string Equipment1062_Name {get{ return Get("Equipment1062_Name");} }

        public static string Equipment1063_Desc {get{ return Get("Equipment1063_Desc");} }
        public static string Equipment1063_Name {get{ return Get("Equipment1063_Name");} }

        public static string Equipment1064_Desc {get{ return Get("Equipment1064_Desc");} }
        public static string Equipment1064_Name {get{ return Get("Equipment1064_Name");} }

        public static string Equipment1065_Desc {get{ return Get("Equipment1065_Desc");} }
        public static string Equipment1065_Name {get{ return Get("Equipment1065_Name");} }

        public static string Equipment1066_Desc {get{ return Get("Equipment1066_Desc");} }
        public static string Equipment1066_Name {get{ return Get("Equipment1066_Name");} }

        public static string Equipment1067_Desc {get{ return Get("Equipment1067_Desc");} }
        public static string Equipment1067_Name {get{ return Get("Equipment1067_Name");} }

        public static string Equipment1068_Desc {get{ return Get("Equipment1068_Desc");} }
        public static string Equipment1068_Name {get{ return Get("Equipment1068_Name");} }

        public static string Equipment1069_Desc {get{ return Get("Equipment1069_Desc");} }
        public static string Equipment1069_Name {get{ return Get("Equipment1069_Name");} }

        public static string Equipment1070_Desc {get{ return Get("Equipment1070_Desc");} }
        /// <summary>
        /// Equipment1070 is the highest four-digit id declared here. Code that refers to a property
        /// for id 1071 will not compile until a pair is added for it.
        /// </summary>
        public static string Equipment1070_Name {get{ return Get("Equipment1070_Name");} }

        /// <summary>
        /// Here the four-digit block ends and the short ids begin. "Equipment1070_Name" sorts
        /// before "Equipment10_Desc" because their twelfth characters are '7' (0x37) and '_'
        /// (0x5F). For the same reason, a new id 1071 belongs directly above this line.
        /// </summary>
        public static string Equipment10_Desc {get{ return Get("Equipment10_Desc");} }
        public static string Equipment10_Name {get{ return Get("Equipment10_Name");} }

        /// <summary>
        /// In ordinal order, "Equipment11" follows "Equipment10" at the eleventh character, where
        /// '1' (0x31) sorts above '0' (0x30). The two-digit ids starting with 1 therefore run 10 to
        /// 19 in numeric order.
        /// </summary>
        public static string Equipment11_Desc {get{ return Get("Equipment11_Desc");} }
        public static string Equipment11_Name {get{ return Get("Equipment11_Name");} }

        public static string Equipment12_Desc {get{ return Get("Equipment12_Desc");} }
        public static string Equipment12_Name {get{ return Get("Equipment12_Name");} }

        public static string Equipment13_Desc {get{ return Get("Equipment13_Desc");} }
        public static string Equipment13_Name {get{ return Get("Equipment13_Name");} }

        public static string Equipment14_Desc {get{ return Get("Equipment14_Desc");} }
        public static string Equipment14_Name {get{ return Get("Equipment14_Name");} }

        public static string Equipment15_Desc {get{ return Get("Equipment15_Desc");} }
        public static string Equipment15_Name {get{ return Get("Equipment15_Name");} }

        public static string Equipment16_Desc {get{ return Get("Equipment16_Desc");} }
        public static string Equipment16_Name {get{ return Get("Equipment16_Name");} }

        public static string Equipment17_Desc {get{ return Get("Equipment17_Desc");} }
        public static string Equipment17_Name {get{ return Get("Equipment17_Name");} }

        public static string Equipment18_Desc {get{ return Get("Equipment18_Desc");} }
        public static string Equipment18_Name {get{ return Get("Equipment18_Name");} }

        public static string Equipment19_Desc {get{ return Get("Equipment19_Desc");} }
        public static string Equipment19_Name {get{ return Get("Equipment19_Name");} }

        /// <summary>
        /// Equipment1 comes after Equipment19 rather than before Equipment10. After the shared
        /// "Equipment1", its next character is '_' (0x5F), which sorts above every digit, including
        /// '9' (0x39).
        /// </summary>
        public static string Equipment1_Desc {get{ return Get("Equipment1_Desc");} }
        public static string Equipment1_Name {get{ return Get("Equipment1_Name");} }

        public static string Equipment20_Desc {get{ return Get("Equipment20_Desc");} }
        public static string Equipment20_Name {get{ return Get("Equipment20_Name");} }

        public static string Equipment21_Desc {get{ return Get("Equipment21_Desc");} }
        public static string Equipment21_Name {get{ return Get("Equipment21_Name");} }

        public static string Equipment22_Desc {get{ return Get("Equipment22_Desc");} }
        public static string Equipment22_Name {get{ return Get("Equipment22_Name");} }

        public static string Equipment23_Desc {get{ return Get("Equipment23_Desc");} }
        public static string Equipment23_Name {get{ return Get("Equipment23_Name");} }

        public static string Equipment24_Desc {get{ return Get("Equipment24_Desc");} }
        public static string Equipment24_Name {get{ return Get("Equipment24_Name");} }

        public static string Equipment25_Desc {get{ return Get("Equipment25_Desc");} }
        public static string Equipment25_Name {get{ return Get("Equipment25_Name");} }

        public static string Equipment26_Desc {get{ return Get("Equipment26_Desc");} }
        public static string Equipment26_Name {get{ return Get("Equipment26_Name");} }

        public static string Equipment27_Desc {get{ return Get("Equipment27_Desc");} }
        public static string Equipment27_Name {get{ return Get("Equipment27_Name");} }

        public static string Equipment28_Desc {get{ return Get("Equipment28_Desc");} }
        public static string Equipment28_Name {get{ return Get("Equipment28_Name");} }

        public static string Equipment29_Desc {get{ return Get("Equipment29_Desc");} }
        public static string Equipment29_Name {get{ return Get("Equipment29_Name");} }

        /// <summary>
        /// The same rule places Equipment2 after Equipment29. "Equipment2_" loses to every
        /// "Equipment2d" key, where d is a digit, at the eleventh character.
        /// </summary>
        public static string Equipment2_Desc {get{ return Get("Equipment2_Desc");} }
        public static string Equipment2_Name {get{ return Get("Equipment2_Name");} }

        public static string Equipment30_Desc {get{ return Get("Equipment30_Desc");} }
        public static string Equipment30_Name {get{ return Get("Equipment30_Name");} }

        public static string Equipment31_Desc {get{ return Get("Equipment31_Desc");} }
        public static string Equipment31_Name {get{ return Get("Equipment31_Name");} }

        public static string Equipment32_Desc {get{ return Get("Equipment32_Desc");} }
        public static string Equipment32_Name {get{ return Get("Equipment32_Name");} }

        public static string Equipment33_Desc {get{ return Get("Equipment33_Desc");} }
        public static string Equipment33_Name {get{ return Get("Equipment33_Name");} }

        public static string Equipment34_Desc {get{ return Get("Equipment34_Desc");} }
        public static string Equipment34_Name {get{ return Get("Equipment34_Name");} }

        public static string Equipment35_Desc {get{ return Get("Equipment35_Desc");} }
        public static string Equipment35_Name {get{ return Get("Equipment35_Name");} }

        public static string Equipment36_Desc {get{ return Get("Equipment36_Desc");} }
        public static string Equipment36_Name {get{ return Get("Equipment36_Name");} }

        public static string Equipment37_Desc {get{ return Get("Equipment37_Desc");} }
        public static string Equipment37_Name {get{ return Get("Equipment37_Name");} }

        public static string Equipment38_Desc {get{ return Get("Equipment38_Desc");} }
        public static string Equipment38_Name {get{ return Get("Equipment38_Name");} }

        public static string Equipment39_Desc {get{ return Get("Equipment39_Desc");} }
        public static string Equipment39_Name {get{ return Get("Equipment39_Name");} }

        /// <summary>
        /// Equipment3 follows Equipment39 for the same reason, so each single-digit id closes its
        /// own group of two-digit ids instead of leading it.
        /// </summary>
        public static string Equipment3_Desc {get{ return Get("Equipment3_Desc");} }
        public static string Equipment3_Name {get{ return Get("Equipment3_Name");} }

        public static string Equipment40_Desc {get{ return Get("Equipment40_Desc");} }
        public static string Equipment40_Name {get{ return Get("Equipment40_Name");} }

        public static string Equipment41_Desc {get{ return Get("Equipment41_Desc");} }
        public static string Equipment41_Name {get{ return Get("Equipment41_Name");} }

        public static string Equipment42_Desc {get{ return Get("Equipment42_Desc");} }
        public static string Equipment42_Name {get{ return Get("Equipment42_Name");} }

        public static string Equipment43_Desc {get{ return Get("Equipment43_Desc");} }
        public static string Equipment43_Name {get{ return Get("Equipment43_Name");} }

        public static string Equipment44_Desc {get{ return Get("Equipment44_Desc");} }
        public static string Equipment44_Name {get{ return Get("Equipment44_Name");} }

        public static string Equipment45_Desc {get{ return Get("Equipment45_Desc");} }
        public static string Equipment45_Name {get{ return Get("Equipment45_Name");} }

        public static string Equipment46_Desc {get{ return Get("Equipment46_Desc");} }
        public static string Equipment46_Name {get{ return Get("Equipment46_Name");} }

        public static string Equipment47_Desc {get{ return Get("Equipment47_Desc");} }
        public static string Equipment48_Desc {get{ return Get("Equipment48_Desc");} }
        public static string Equipment48_Name {get{ return Get("Equipment48_Name");} }

        public static string Equipment49_Desc {get{ return Get("Equipment49_Desc");} }
        public static string Equipment49_Name {get{ return Get("Equipment49_Name");} }

        /// <summary>
        /// Key text carries no zero padding, so id 4 is "Equipment4_Desc" and not a zero-filled
        /// form. Code that builds keys from an int must format it the same unpadded way to produce
        /// matching text.
        /// </summary>
        public static string Equipment4_Desc {get{ return Get("Equipment4_Desc");} }
        public static string Equipment4_Name {get{ return Get("Equipment4_Name");} }

        public static string Equipment50_Desc {get{ return Get("Equipment50_Desc");} }
        public static string Equipment50_Name {get{ return Get("Equipment50_Name");} }

        public static string Equipment51_Desc {get{ return Get("Equipment51_Desc");} }
        public static string Equipment51_Name {get{ return Get("Equipment51_Name");} }

        public static string Equipment52_Desc {get{ return Get("Equipment52_Desc");} }
        public static string Equipment52_Name {get{ return Get("Equipment52_Name");} }

        public static string Equipment53_Desc {get{ return Get("Equipment53_Desc");} }
        public static string Equipment53_Name {get{ return Get("Equipment53_Name");} }

        public static string Equipment54_Desc {get{ return Get("Equipment54_Desc");} }
        public static string Equipment54_Name {get{ return Get("Equipment54_Name");} }

        public static string Equipment55_Desc {get{ return Get("Equipment55_Desc");} }
        public static string Equipment55_Name {get{ return Get("Equipment55_Name");} }

        /// <summary>
        /// Within the 50s the ids again run in numeric order, 50 through 59, because all of them
        /// share the prefix "Equipment5" followed by a second digit, and digits compare in numeric
        /// order by code.
        /// </summary>
        public static string Equipment56_Desc {get{ return Get("Equipment56_Desc");} }
        public static string Equipment56_Name {get{ return Get("Equipment56_Name");} }

        public static string Equipment57_Desc {get{ return Get("Equipment57_Desc");} }
        public static string Equipment57_Name {get{ return Get("Equipment57_Name");} }

        public static string Equipment58_Desc {get{ return Get("Equipment58_Desc");} }
        public static string Equipment58_Name {get{ return Get("Equipment58_Name");} }

        public static string Equipment59_Desc {get{ return Get("Equipment59_Desc");} }
        public static string Equipment59_Name {get{ return Get("Equipment59_Name");} }

        /// <summary>
        /// A new id 60 would go between Equipment5_Name and Equipment6_Desc. It sorts after
        /// "Equipment5_" because '6' beats '5' at the tenth character. It sorts before
        /// "Equipment6_" because '0' (0x30) is below '_' (0x5F) at the eleventh.
        /// </summary>
        public static string Equipment5_Desc {get{ return Get("Equipment5_Desc");} }
        public static string Equipment5_Name {get{ return Get("Equipment5_Name");} }

        public static string Equipment6_Desc {get{ return Get("Equipment6_Desc");} }
        public static string Equipment6_Name {get{ return Get("Equipment6_Name");} }

        /// <summary>
        /// Single-digit ids from 5 to 9 follow one another without two-digit ids between them
        /// because no two-digit ids above 59 are declared.
        /// </summary>
        public static string Equipment7_Desc {get{ return Get("Equipment7_Desc");} }
        public static string Equipment7_Name {get{ return Get("Equipment7_Name");} }

        public static string Equipment8_Desc {get{ return Get("Equipment8_Desc");} }
        public static string Equipment8_Name {get{ return Get("Equipment8_Name");} }

        public static string Equipment9_Desc {get{ return Get("Equipment9_Desc");} }
        /// <summary>
        /// Equipment9 closes the numbered equipment keys. The next key, EquipmentBonus_Stat, still
        /// sorts after it because '9' (0x39) is below 'B' (0x42).
        /// </summary>
        public static string Equipment9_Name {get{ return Get("Equipment9_Name");} }

        // Usage: ScriptLocalization.EquipmentBonus_Stat;
        public static string EquipmentBonus_Stat  { get{ return Get("EquipmentBonus_Stat"); } }

        // Usage: ScriptLocalization.EquipmentBonuses;
        public static string EquipmentBonuses  { get{ return Get("EquipmentBonuses"); } }

        // Usage: ScriptLocalization.EquipmentType;
        public static string EquipmentType  { get{ return Get("EquipmentType"); } }

        // Usage: ScriptLocalization.Equipment_Hint;
        public static string Equipment_Hint  { get{ return Get("Equipment_Hint"); } }

        // Usage: ScriptLocalization.Equipment_Tab;
        public static string Equipment_Tab  { get{ return Get("Equipment_Tab"); } }

        // Usage: ScriptLocalization.Error;
        public static string Error  { get{ return Get("Error"); } }

        // Usage: ScriptLocalization.ErrorMessageIsEmpty;
        public static string ErrorMessageIsEmpty  { get{ return Get("ErrorMessageIsEmpty"); } }

        // Usage: ScriptLocalization.ErrorSubjectIsEmpty;
        public static string ErrorSubjectIsEmpty  { get{ return Get("ErrorSubjectIsEmpty"); } }

        // Usage: ScriptLocalization.Error_length_name;
        public static string Error_length_name  { get{ return Get("Error_length_name"); } }

        // Usage: ScriptLocalization.Espionage_Desc;
        public static string Espionage_Desc  { get{ return Get("Espionage_Desc"); } }

        // Usage: ScriptLocalization.Espionage_Name;
        public static string Espionage_Name  { get{ return Get("Espionage_Name"); } }

        // Usage: ScriptLocalization.Espionage_Stat;
        public static string Espionage_Stat  { get{ return Get("Espionage_Stat"); } }

        // Usage: ScriptLocalization.Events_Tab;
        public static string Events_Tab  { get{ return Get("Events_Tab"); } }

        // Usage: ScriptLocalization.ExpelFromAllianceConfirm;
        public static string ExpelFromAllianceConfirm  { get{ return Get("ExpelFromAllianceConfirm"); } }

        // Usage: ScriptLocalization.ExpelFromClan;
        public static string ExpelFromClan  { get{ return Get("ExpelFromClan"); } }

        // Usage: ScriptLocalization.Expelled_Reason;
        public static string Expelled_Reason  { get{ return Get("Expelled_Reason"); } }

        // Usage: ScriptLocalization.Experience;
        public static string Experience  { get{ return Get("Experience"); } }

        // Usage: ScriptLocalization.Explore;
        public static string Explore  { get{ return Get("Explore"); } }

        // Usage: ScriptLocalization.Extend;
        public static string Extend  { get{ return Get("Extend"); } }

        // Usage: ScriptLocalization.ExtraQuestsValue_Name;
        public static string ExtraQuestsValue_Name  { get{ return Get("ExtraQuestsValue_Name"); } }

        // Usage: ScriptLocalization.FBAccountData;
        public static string FBAccountData  { get{ return Get("FBAccountData"); } }

        // Usage: ScriptLocalization.FaceBook;
        public static string FaceBook  { get{ return Get("FaceBook"); } }

        // Usage: ScriptLocalization.FacebookCommunity;
        public static string FacebookCommunity  { get{ return Get("FacebookCommunity"); } }

        // Usage: ScriptLocalization.FacebookLoginPrize_Desc;
        public static string FacebookLoginPrize_Desc  { get{ return Get("FacebookLoginPrize_Desc"); } }

        // Usage: ScriptLocalization.FailReason_ExistingPurchasePending;
        public static string FailReason_ExistingPurchasePending  { get{ return Get("FailReason_ExistingPurchasePending"); } }

        // Usage: ScriptLocalization.FailReason_InvalidShopItemId;
        public static string FailReason_InvalidShopItemId  { get{ return Get("FailReason_InvalidShopItemId"); } }

        // Usage: ScriptLocalization.FailReason_OfferIsNotAvailable;
        public static string FailReason_OfferIsNotAvailable  { get{ return Get("FailReason_OfferIsNotAvailable"); } }

        // Usage: ScriptLocalization.FailReason_PaymentDeclined;
        public static string FailReason_PaymentDeclined  { get{ return Get("FailReason_PaymentDeclined"); } }

        // Usage: ScriptLocalization.FailReason_ProductUnavailable;
        public static string FailReason_ProductUnavailable  { get{ return Get("FailReason_ProductUnavailable"); } }

        // Usage: ScriptLocalization.FailReason_PurchasingUnavailable;
        public static string FailReason_PurchasingUnavailable  { get{ return Get("FailReason_PurchasingUnavailable"); } }

        // Usage: ScriptLocalization.FailReason_SignatureInvalid;
        public static string FailReason_SignatureInvalid  { get{ return Get("FailReason_SignatureInvalid"); } }

        // Usage: ScriptLocalization.FailReason_Unknown;
        public static string FailReason_Unknown  { get{ return Get("FailReason_Unknown"); } }

        // Usage: ScriptLocalization.FailedAttack;
        public static string FailedAttack  { get{ return Get("FailedAttack"); } }

        // Usage: ScriptLocalization.FailedDefence;
        public static string FailedDefence  { get{ return Get("FailedDefence"); } }

        // Usage: ScriptLocalization.FailedDefenceEspionage;
        public static string FailedDefenceEspionage  { get{ return Get("FailedDefenceEspionage"); } }

        // Usage: ScriptLocalization.FailedDefenceJointAttack;
        public static string FailedDefenceJointAttack  { get{ return Get("FailedDefenceJointAttack"); } }

        // Usage: ScriptLocalization.FailedEspionage;
        public static string FailedEspionage  { get{ return Get("FailedEspionage"); } }

        // Usage: ScriptLocalization.FailedJointAttack;
        public static string FailedJointAttack  { get{ return Get("FailedJointAttack"); } }

        // Usage: ScriptLocalization.Failure;
        public static string Failure  { get{ return Get("Failure"); } }

        // Usage: ScriptLocalization.Farm2_Desc;
        public static string Farm2_Desc  { get{ return Get("Farm2_Desc"); } }

        // Usage: ScriptLocalization.FarmResourceCapacity;
        public static string FarmResourceCapacity  { get{ return Get("FarmResourceCapacity"); } }

        // Usage: ScriptLocalization.Farm_Desc;
        public static string Farm_Desc  { get{ return Get("Farm_Desc"); } }

        // Usage: ScriptLocalization.Farm_Name;
        public static string Farm_Name  { get{ return Get("Farm_Name"); } }

        // Usage: ScriptLocalization.Farmlands_Name;
        public static string Farmlands_Name  { get{ return Get("Farmlands_Name"); } }

        // Usage: ScriptLocalization.Filipino_LocalName;
        public static string Filipino_LocalName  { get{ return Get("Filipino_LocalName"); } }

        // Usage: ScriptLocalization.Filipino_Name;
        public static string Filipino_Name  { get{ return Get("Filipino_Name"); } }

        // Usage: ScriptLocalization.FoodGenerator;
        public static string FoodGenerator  { get{ return Get("FoodGenerator"); } }

        // Usage: ScriptLocalization.FoodGenerator_description;
        public static string FoodGenerator_description  { get{ return Get("FoodGenerator_description"); } }

        // Usage: ScriptLocalization.FoodPerHourConsumption_Stat;
        public static string FoodPerHourConsumption_Stat  { get{ return Get("FoodPerHourConsumption_Stat"); } }

        // Usage: ScriptLocalization.FoodPerHourExludConsumption_Stat;
        public static string FoodPerHourExludConsumption_Stat  { get{ return Get("FoodPerHourExludConsumption_Stat"); } }

        // Usage: ScriptLocalization.FoodPerHourID;
        public static string FoodPerHourID  { get{ return Get("FoodPerHourID"); } }

        // Usage: ScriptLocalization.FoodPerHourIncludConsumption_Stat;
        public static string FoodPerHourIncludConsumption_Stat  { get{ return Get("FoodPerHourIncludConsumption_Stat"); } }

        // Usage: ScriptLocalization.FoodProductionByBuildingsPerHourValue_Name;
        public static string FoodProductionByBuildingsPerHourValue_Name  { get{ return Get("FoodProductionByBuildingsPerHourValue_Name"); } }

        // Usage: ScriptLocalization.FoodProductionSpeedPercent_CategoryDesc;
        public static string FoodProductionSpeedPercent_CategoryDesc  { get{ return Get("FoodProductionSpeedPercent_CategoryDesc"); } }

        // Usage: ScriptLocalization.FoodProductionSpeedPercent_Desc;
        public static string FoodProductionSpeedPercent_Desc  { get{ return Get("FoodProductionSpeedPercent_Desc"); } }

        // Usage: ScriptLocalization.FoodProductionSpeedPercent_Name;
        public static string FoodProductionSpeedPercent_Name  { get{ return Get("FoodProductionSpeedPercent_Name"); } }

        // Usage: ScriptLocalization.FoodSpot;
        public static string FoodSpot  { get{ return Get("FoodSpot"); } }

        // Usage: ScriptLocalization.Food_Name;
        public static string Food_Name  { get{ return Get("Food_Name"); } }

        // Usage: ScriptLocalization.Food_Stat;
        public static string Food_Stat  { get{ return Get("Food_Stat"); } }

        // Usage: ScriptLocalization.Food_amount;
        public static string Food_amount  { get{ return Get("Food_amount"); } }

        // Usage: ScriptLocalization.ForGold_Hint;
        public static string ForGold_Hint  { get{ return Get("ForGold_Hint"); } }

        // Usage: ScriptLocalization.ForResources_Hint;
        public static string ForResources_Hint  { get{ return Get("ForResources_Hint"); } }

        // Usage: ScriptLocalization.Forge;
        public static string Forge  { get{ return Get("Forge"); } }

        // Usage: ScriptLocalization.Forge2_Desc;
        public static string Forge2_Desc  { get{ return Get("Forge2_Desc"); } }

        // Usage: ScriptLocalization.Forge_Desc;
        public static string Forge_Desc  { get{ return Get("Forge_Desc"); } }

        // Usage: ScriptLocalization.Forge_Name;
        public static string Forge_Name  { get{ return Get("Forge_Name"); } }

        // Usage: ScriptLocalization.Forge_Tab;
        public static string Forge_Tab  { get{ return Get("Forge_Tab"); } }

        // Usage: ScriptLocalization.Free;
        public static string Free  { get{ return Get("Free"); } }

        // Usage: ScriptLocalization.FreeShield_Desc1;
        public static string FreeShield_Desc1  { get{ return Get("FreeShield_Desc1"); } }

        // Usage: ScriptLocalization.FreeShield_Desc2;
        public static string FreeShield_Desc2  { get{ return Get("FreeShield_Desc2"); } }

        // Usage: ScriptLocalization.FreeShield_NoShield;
        public static string FreeShield_NoShield  { get{ return Get("FreeShield_NoShield"); } }

        // Usage: ScriptLocalization.FreeShield_Timer;
        public static string FreeShield_Timer  { get{ return Get("FreeShield_Timer"); } }

        // Usage: ScriptLocalization.FreeShield_Title;
        public static string FreeShield_Title  { get{ return Get("FreeShield_Title"); } }

        // Usage: ScriptLocalization.FreeShield_Unavailable;
        public static string FreeShield_Unavailable  { get{ return Get("FreeShield_Unavailable"); } }

        // Usage: ScriptLocalization.FreeTimerValue_Name;
        public static string FreeTimerValue_Name  { get{ return Get("FreeTimerValue_Name"); } }

        // Usage: ScriptLocalization.French_LocalName;
        public static string French_LocalName  { get{ return Get("French_LocalName"); } }

        // Usage: ScriptLocalization.French_Name;
        public static string French_Name  { get{ return Get("French_Name"); } }

        // Usage: ScriptLocalization.Fuse;
        public static string Fuse  { get{ return Get("Fuse"); } }

        // Usage: ScriptLocalization.FuseGemsInfo;
        public static string FuseGemsInfo  { get{ return Get("FuseGemsInfo"); } }
    }
}
