/*
 * Maps the current thread's culture to one of a fixed set of English language names, and
 * separately reports that culture's ANSI code page. Get_Language_Selected reads
 * CultureInfo.CurrentCulture on each call, switches on its numeric LCID and stores the chosen name
 * in a field before returning it. Get_Language_ANSI reads the same culture's TextInfo directly and
 * touches no state. The two methods are independent and may be called in any order.
 */
using System.Globalization;

namespace MainApp_Acc
{
    public class Languages
    {
        /// <summary>
        /// Starts empty and then holds the name from the most recent Get_Language_Selected call; a
        /// call never leaves it empty, because the switch's default assigns English.
        /// </summary>
        private string Language_Selected = "";

        /// <summary>
        /// The result is one of English, Afrikaans, Albanian, Arabic, Belarusian, Bulgarian,
        /// ChineseS, ChineseT, Czech, Danish, Dutch, Finnish, French, German, Greek, Hebrew, Hindi,
        /// Hungarian, Italian, Japanese, Korean, Norwegian, Polish, Portuguese, Russian, Spanish or
        /// Turkish.
        /// </summary>
        public string Get_Language_Selected()
        {
            CultureInfo oCultureInfo;
            // CurrentCulture is read at call time and is per thread, so a culture set after
            // construction, or on another thread, changes what the next call returns.
            oCultureInfo = CultureInfo.CurrentCulture;

            // An LCID keeps the language identifier in its low 16 bits with sort bits above them;
            // every case below is under 65536, so a culture whose sort bits are set matches none
            // and takes the default.
            int LCID = oCultureInfo.LCID;
            // Matching is on the whole LCID, not on its language part, so a regional variant that
            // has no case of its own goes to the default even when its language has others; no
            // label repeats.
            switch (LCID)
            {
                // 127 is the invariant culture's LCID, so CultureInfo.InvariantCulture maps to
                // English through this case rather than through the default.
                case 127:
                    Language_Selected = "English";
                    break;
                // Each language is keyed by its neutral identifier and by regional ones equal to
                // it plus a multiple of 1024: 1078 = 1024 + 54, so 54 and 1078 both give
                // Afrikaans.
                case 54:
                    Language_Selected = "Afrikaans";
                    break;
                case 1078:
                    Language_Selected = "Afrikaans";
                    break;
                case 28:
                    Language_Selected = "Albanian";
                    break;
                case 1052:
                    Language_Selected = "Albanian";
                    break;
                // Arabic is the neutral 1 plus all sixteen values from 1025 to 16385 in steps of
                // 1024; the labels are out of numeric order, which a switch ignores.
                case 1:
                    Language_Selected = "Arabic";
                    break;
                case 5121:
                    Language_Selected = "Arabic";
                    break;
                case 15361:
                    Language_Selected = "Arabic";
                    break;
                case 3073:
                    Language_Selected = "Arabic";
                    break;
                case 2049:
                    Language_Selected = "Arabic";
                    break;
                case 11265:
                    Language_Selected = "Arabic";
                    break;
                case 13313:
                    Language_Selected = "Arabic";
                    break;
                case 12289:
                    Language_Selected = "Arabic";
                    break;
                case 4097:
                    Language_Selected = "Arabic";
                    break;
                case 6145:
                    Language_Selected = "Arabic";
                    break;
                case 8193:
                    Language_Selected = "Arabic";
                    break;
                case 16385:
                    Language_Selected = "Arabic";
                    break;
                case 1025:
                    Language_Selected = "Arabic";
                    break;
                case 10241:
                    Language_Selected = "Arabic";
                    break;
                case 7169:
                    Language_Selected = "Arabic";
                    break;
                case 14337:
                    Language_Selected = "Arabic";
                    break;
                case 9217:
                    Language_Selected = "Arabic";
                    break;
                case 35:
                    Language_Selected = "Belarusian";
                    break;
                case 1059:
                    Language_Selected = "Belarusian";
                    break;
                case 2:
                    Language_Selected = "Bulgarian";
                    break;
                case 1026:
                    Language_Selected = "Bulgarian";
                    break;
                // Identifiers with language part 4 map to the simplified name where the simplified
                // script is used, and to the traditional name in Taiwan, Hong Kong and Macao.
                case 3076:
                    Language_Selected = "ChineseT";
                    break;
                case 5124:
                    Language_Selected = "ChineseT";
                    break;
                case 2052:
                    Language_Selected = "ChineseS";
                    break;
                case 4:
                    Language_Selected = "ChineseS";
                    break;
                case 4100:
                    Language_Selected = "ChineseS";
                    break;
                case 1028:
                    Language_Selected = "ChineseT";
                    break;
                // 31748 is 0x7C04, the neutral traditional Chinese culture.
                case 31748:
                    Language_Selected = "ChineseT";
                    break;
                case 5:
                    Language_Selected = "Czech";
                    break;
                case 1029:
                    Language_Selected = "Czech";
                    break;
                case 6:
                    Language_Selected = "Danish";
                    break;
                case 1030:
                    Language_Selected = "Danish";
                    break;
                // Dutch has 19, 1043 (1024 + 19) and 2067 (2048 + 19), so both regional variants
                // return the same name.
                case 19:
                    Language_Selected = "Dutch";
                    break;
                case 2067:
                    Language_Selected = "Dutch";
                    break;
                case 1043:
                    Language_Selected = "Dutch";
                    break;
                // Fourteen English values, neutral 9 and thirteen regional ones, each equal to 9
                // modulo 1024, e.g. 3081 = 3 × 1024 + 9; with 127 and the default, English is also
                // what every unmatched culture gets.
                case 9:
                    Language_Selected = "English";
                    break;
                case 3081:
                    Language_Selected = "English";
                    break;
                case 10249:
                    Language_Selected = "English";
                    break;
                case 4105:
                    Language_Selected = "English";
                    break;
                case 9225:
                    Language_Selected = "English";
                    break;
                case 6153:
                    Language_Selected = "English";
                    break;
                case 8201:
                    Language_Selected = "English";
                    break;
                case 5129:
                    Language_Selected = "English";
                    break;
                case 13321:
                    Language_Selected = "English";
                    break;
                case 7177:
                    Language_Selected = "English";
                    break;
                case 11273:
                    Language_Selected = "English";
                    break;
                case 2057:
                    Language_Selected = "English";
                    break;
                case 1033:
                    Language_Selected = "English";
                    break;
                case 12297:
                    Language_Selected = "English";
                    break;
                case 11:
                    Language_Selected = "Finnish";
                    break;
                case 1035:
                    Language_Selected = "Finnish";
                    break;
                // French is 12 plus 1024k + 12 for every k from 1 to 6, so 1036 through 6156.
                case 12:
                    Language_Selected = "French";
                    break;
                case 2060:
                    Language_Selected = "French";
                    break;
                case 3084:
                    Language_Selected = "French";
                    break;
                case 1036:
                    Language_Selected = "French";
                    break;
                case 5132:
                    Language_Selected = "French";
                    break;
                case 6156:
                    Language_Selected = "French";
                    break;
                case 4108:
                    Language_Selected = "French";
                    break;
                // German is 7 plus 1024k + 7 for k from 1 to 5, e.g. 3079 = 3 × 1024 + 7.
                case 7:
                    Language_Selected = "German";
                    break;
                case 3079:
                    Language_Selected = "German";
                    break;
                case 1031:
                    Language_Selected = "German";
                    break;
                case 5127:
                    Language_Selected = "German";
                    break;
                case 4103:
                    Language_Selected = "German";
                    break;
                case 2055:
                    Language_Selected = "German";
                    break;
                case 8:
                    Language_Selected = "Greek";
                    break;
                case 1032:
                    Language_Selected = "Greek";
                    break;
                case 13:
                    Language_Selected = "Hebrew";
                    break;
                case 1037:
                    Language_Selected = "Hebrew";
                    break;
                // 1081 = 1024 + 57.
                case 57:
                    Language_Selected = "Hindi";
                    break;
                case 1081:
                    Language_Selected = "Hindi";
                    break;
                case 14:
                    Language_Selected = "Hungarian";
                    break;
                case 1038:
                    Language_Selected = "Hungarian";
                    break;
                case 16:
                    Language_Selected = "Italian";
                    break;
                case 1040:
                    Language_Selected = "Italian";
                    break;
                case 2064:
                    Language_Selected = "Italian";
                    break;
                case 17:
                    Language_Selected = "Japanese";
                    break;
                case 1041:
                    Language_Selected = "Japanese";
                    break;
                case 18:
                    Language_Selected = "Korean";
                    break;
                case 1042:
                    Language_Selected = "Korean";
                    break;
                // 1044 and 2068 are both 20 plus a multiple of 1024 and return the same name, so a
                // caller cannot tell these two variants apart.
                case 20:
                    Language_Selected = "Norwegian";
                    break;
                case 1044:
                    Language_Selected = "Norwegian";
                    break;
                case 2068:
                    Language_Selected = "Norwegian";
                    break;
                case 21:
                    Language_Selected = "Polish";
                    break;
                case 1045:
                    Language_Selected = "Polish";
                    break;
                // Portuguese follows the same pattern: 1046 = 1024 + 22 and 2070 = 2048 + 22.
                case 22:
                    Language_Selected = "Portuguese";
                    break;
                case 1046:
                    Language_Selected = "Portuguese";
                    break;
                case 2070:
                    Language_Selected = "Portuguese";
                    break;
                case 25:
                    Language_Selected = "Russian";
                    break;
                case 1049:
                    Language_Selected = "Russian";
                    break;
                // Spanish has the longest list: neutral 10 plus nineteen values 1024k + 10 for k
                // from 2 to 20, the largest being 20490 = 20 × 1024 + 10.
                case 10:
                    Language_Selected = "Spanish";
                    break;
                case 11274:
                    Language_Selected = "Spanish";
                    break;
                case 16394:
                    Language_Selected = "Spanish";
                    break;
                case 13322:
                    Language_Selected = "Spanish";
                    break;
                case 9226:
                    Language_Selected = "Spanish";
                    break;
                case 5130:
                    Language_Selected = "Spanish";
                    break;
                case 7178:
                    Language_Selected = "Spanish";
                    break;
                case 12298:
                    Language_Selected = "Spanish";
                    break;
                case 17418:
                    Language_Selected = "Spanish";
                    break;
                case 4106:
                    Language_Selected = "Spanish";
                    break;
                case 18442:
                    Language_Selected = "Spanish";
                    break;
                case 2058:
                    Language_Selected = "Spanish";
                    break;
                case 19466:
                    Language_Selected = "Spanish";
                    break;
                case 6154:
                    Language_Selected = "Spanish";
                    break;
                case 15370:
                    Language_Selected = "Spanish";
                    break;
                case 10250:
                    Language_Selected = "Spanish";
                    break;
                case 20490:
                    Language_Selected = "Spanish";
                    break;
                case 3082:
                    Language_Selected = "Spanish";
                    break;
                case 14346:
                    Language_Selected = "Spanish";
                    break;
                case 8202:
                    Language_Selected = "Spanish";
                    break;
                case 31:
                    Language_Selected = "Turkish";
                    break;
                case 1055:
                    Language_Selected = "Turkish";
                    break;
                // Reached for every LCID not listed above, both for languages that have no case
                // and for unlisted variants of languages that do. Because English is also an
                // explicit mapping, the return value cannot show whether a case matched.
                default:
                    Language_Selected = "English";
                    break;
            }

            // The value just stored is returned, so after a call the field and the result agree.
            return Language_Selected;
        }

        /// <summary>
        /// Reads CurrentCulture again, so its answer matches Get_Language_Selected's only if the
        /// thread's culture does not change between the two calls.
        /// </summary>
        public int Get_Language_ANSI()
        {
            // Not derived from the name chosen above, so a culture that was given English by the
            // default still reports its own code page here.
            return CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
        }
    }
}
