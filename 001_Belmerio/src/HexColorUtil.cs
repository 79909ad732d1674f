using System;
using System.Drawing;

namespace Belmerio {

    /** Class which has some common methods for converting hex */
    internal sealed class HexColorUtil {

        private HexColorUtil() {
			
        }

        public static string ReverseString(string inStr) {
            string outstr="";
            for(int x=inStr.Length-1;x>=0;x--) {
                outstr+=inStr[x];
            }
            return outstr;
        }

        /// <summary>
        /// Case-insensitive. Any non-hex character makes the whole result 0, and an empty string
        /// also gives 0. Example: "1F" gives 1*16 + 15 = 31.
        /// </summary>
        public static int HexToInt(string hexstr) {
            int x;
            int returnvalue = 0;
            hexstr=hexstr.ToUpper();
            char[] chars = hexstr.ToCharArray();
            // Loop through all chars in the string passed in
            for(x=chars.Length-1;x>=0;x--) {
                // If char is a digit
                if (chars[x]>=48 && chars[x]<=57) {
                    returnvalue+=(chars[x]-48)*(int)Math.Pow(16,chars.Length-1-x);
                    // Else if is is a character A-F
                } else if (chars[x]>=65 && chars[x]<=70) {
                    returnvalue+=(chars[x]-55)*(int)Math.Pow(16,chars.Length-1-x);
                    // otherwise exit because not good hex
                } else {
                    returnvalue=0;
                    break;
                }
            }
            return returnvalue;
        }


        /// <summary>
        /// Digits come out least significant first and are reversed at the end. Example: 255 gives
        /// F, then F, so "FF"; 0 gives "0".
        /// </summary>
        public static string IntToHex(int hexint) {
            int calcint=1;
            int calc;
            string hexstr = "";
            // Loop until calcint is greater then the int passed in
            while((hexint+15)>Math.Pow(16,(calcint-1))) {
                // Get the remainder of the input / 16^calcint
                calc = (int)(hexint % Math.Pow(16,calcint));
                // Divide that by 16^(calcint-1)
                calc = (int)(calc / Math.Pow(16,(calcint-1)));
                // If number is between 0-9, add the number, otherwise its a character A-F
                if (calc<=9) {
                    hexstr += (char)(calc+48);
                } else {
                    hexstr += (char)(calc+55);
                }
                // subtract current calc number from the number passed in
                hexint-=calc;
                calcint++;
            }
            return ReverseString(hexstr);
        }


        /// <summary>
        /// Pads on the left with zeros up to length but never truncates. Example: 10 with length 2
        /// gives "0A".
        /// </summary>
        public static string IntToHex(int hexint, int length) {
            string str = IntToHex(hexint);
            string ret="";
            if (str.Length<length) {
                for(int x=0;x<(length-str.Length);x++) {
                    ret+="0";
                }
            }
            return ret+str;
        }

        /// <summary>
        /// Only the exact form #RRGGBB is parsed, and anything else yields White. A pair with a
        /// non-hex digit gives 0 for that channel.
        /// </summary>
        public static Color HexToColor(string hexString) {
            Color actColor;
	        // if string begins with '#' it's probably html
            int red = 0;
            int green = 0;
            int blue = 0;
            if (hexString.StartsWith("#") && hexString.Length==7) {
			    red = HexToInt(hexString.Substring(1,2));
			    green = HexToInt(hexString.Substring(3,2));
			    blue = HexToInt(hexString.Substring(5,2));	
			    actColor = Color.FromArgb(red,green,blue);
		    } else {
                actColor = Color.White;
	        }
            return actColor;
        }

        /// <summary>
        /// Alpha is dropped and the digits are uppercase. Example: R=10, G=27, B=44 gives
        /// "#0A1B2C".
        /// </summary>
        public static string ColorToHex(Color actColor) {
            return "#" + IntToHex(actColor.R, 2) + IntToHex(actColor.G, 2) + IntToHex(actColor.B, 2);
        }
    }
}
