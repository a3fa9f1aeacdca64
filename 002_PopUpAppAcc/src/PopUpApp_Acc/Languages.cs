using System.Collections.Generic;
using System.Globalization;

namespace PopUpApp_Acc
{
    /// <summary>
    /// Maps the current culture's LCID to an interface language name, with "English" for any LCID
    /// not listed.
    /// </summary>
    public class Languages
    {
        private string Language_Selected = "";

        /// <summary>
        /// The result depends only on CultureInfo.CurrentCulture, so a thread whose culture was
        /// changed gets a different answer than the process default.
        /// </summary>
        public string Get_Language_Selected()
        {
            // Get Actual Language ID Selected
            int ID_Language = CultureInfo.CurrentCulture.LCID;

            // Each group lists the neutral-language LCID (a small number such as 9) next to its
            // regional LCIDs, so both neutral and specific cultures map to the same name.
            switch (ID_Language)
            {
                //Invariant
                case 127:

                    // The invariant culture falls back to English like the default branch.
                    Language_Selected = "English";
                    break;

                //Afrikaans
                case 54: case 1078:

                    Language_Selected = "Afrikaans";
                    break;

                //Albanian
                case 28: case 1052:

                    Language_Selected = "Albanian";
                    break;

                //Arabic 
                //*Saudi Arabia *Algeria *Bahrain *Egypt *Iraq *Jordan *Kuwait *Lebanon *Libya *Morocco *Oman *Qatar *Syria *Tunisia *U.A.E. *Yemen
                case 1: case 1025: case 15361: case 14337: case 5121: case 11265: case 3073: case 16385: case 2049: case 4097: case 13313: case 6145: case 12289: case 8193: case 10241: case 7169: case 9217:

                    Language_Selected = "Arabic";
                    break;

                //Belarusian
                case 35: case 1059:

                    Language_Selected = "Belarusian";
                    break;

                // Bulgarian
                case 1026: case 2:

                    Language_Selected = "Bulgarian";
                    break;

                //Chinese
                //*Simplified *China *Singapore
                case 4100: case 2052: case 4:

                    Language_Selected = "ChineseS";
                    break;

                //Chinese Traditional
                //*Traditional *Taiwan *Hong Kong SAR *Macao SAR
                case 31748: case 1028: case 3076: case 5124:

                    // The returned strings act as keys elsewhere, so renaming one here requires
                    // renaming its consumer too.
                    Language_Selected = "ChineseT";
                    break;

                //Czech  
                //*Czech
                case 1029: case 5:

                    Language_Selected = "Czech";
                    break;

                //Danish   
                //*Denmark
                case 1030: case 6:

                    Language_Selected = "Danish";
                    break;

                //Dutch
                //*Netherlands *Belgium
                case 2067: case 1043: case 19:

                    Language_Selected = "Dutch";
                    break;

                //English
                //*United States *United Kingdom *Australia *Canada *New Zealand *Ireland *South Africa *Jamaica *Caribbean *Belize *Trinidad *Zimbabwe *Philippines
                case 1033: case 2057: case 3081: case 4105: case 5129: case 6153: case 7177: case 8201: case 9225: case 10249: case 11273: case 12297: case 13321: case 9:

                    Language_Selected = "English";
                    break;

                //Finnish  
                //*Finland
                case 1035: case 11:

                    Language_Selected = "Finnish";
                    break;
                
                //French
                //*Standard *Belgium *Canada *Switzerland *Luxembourg *Monaco
                case 1036: case 2060: case 3084: case 4108: case 5132: case 6156: case 12:

                    Language_Selected = "French";
                    break;

                // German
                //*Standard *Swiss *Austria *Luxembourg *Liechtenstein
                case 1031: case 2055: case 3079: case 4103: case 5127: case 7:

                    Language_Selected = "German";
                    break;
                
                //Greek
                //*Greece
                case 1032: case 8: 

                    Language_Selected = "Greek";
                    break;

                //Hebrew
                //*Israel
                case 1037: case 13:

                    Language_Selected = "Hebrew";
                    break;

                //Hindi  
                //*India
                case 1081: case 57:

                    Language_Selected = "Hindi";
                    break;

                //Hungarian
                //*Hungary
                case 1038: case 14:

                    Language_Selected = "Hungarian";
                    break;
                
                // Italian 
                //* Standard * Swiss
                case 1040: case 2064: case 16:

                    Language_Selected = "Italian";
                    break;

                //Japanese  
                //*Japan
                case 1041: case 17:

                    Language_Selected = "Japanese";
                    break;

                // Korean 
                case 1042: case 18:

                    Language_Selected = "Korean";
                    break;

                //Norwegian
                //* Bokml * Nynorsk
                case 1044: case 2068: case 20: 

                    Language_Selected = "Norwegian";
                    break;

                //Polish  
                //* Poland
                case 1045: case 21:

                    Language_Selected = "Polish";
                    break;

                //Portuguese
                //* Portugal * Brazil
                case 2070: case 1046: case 22: 

                    Language_Selected = "Portuguese";
                    break;

                //Russian
                //* Russia
                case 1049: case 25:

                    Language_Selected = "Russian";
                    break;

                //Spanish
                //* Mexico * Spain Modern Sort * Guatemala * Costa Rica * Panama * Dominican Republic * Venezuela * Colombia * Peru * Argentina * Ecuador * Chile * Uruguay * Paraguay * Bolivia * El Salvador * Honduras * Nicaragua * Puerto Rico
                //* Spanish
                case 2058: case 3082: case 4106: case 5130: case 6154: case 7178: case 8202: case 9226: case 10250: case 11274: case 12298: case 13322: case 14346: case 15370: case 16394: case 17418: case 18442: case 19466: case 20490: case 10:
                
                    Language_Selected = "Spanish";
                    break;

                //Turkish  
                //* Turkey
                case 1055: case 31:

                    Language_Selected = "Turkish";
                    break;

                // Any LCID not listed, including custom cultures, yields "English", so the method
                // never returns an empty string.
                default:

                    Language_Selected = "English";
                    break;
            }
            
            // The value is also kept in the field, so it reflects the last call.
            return Language_Selected;
        }
    }
}
