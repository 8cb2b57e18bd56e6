/*
 * Parses a number written with an optional SI word prefix, such as "2.5 kilo", into a double
 * scaled by that prefix. It returns 0 when no number is found or when the matched characters do
 * not parse.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace PelviMex.Utilities.Numeric
{
    public class StringToInt
    {
        public static double RemoveSIPrefix( String number )
        {
            // The trailing \w* swallows any unit text. For example, "3 milliseconds" gives the
            // mantissa "3" and the prefix "milli", so the result is 0.003.
            Regex r = new Regex(@"(?<mantissa>[-.,]*[0-9][-.,0-9eE]*)\s*(?<prefix>pico|nano|micro|milli|kilo|mega|giga|tera|peta)?\w*");

            Dictionary<String, double> map = new Dictionary<String, double>(){
                {"pico", 1e-12 }, {"nano", 1e-9}, {"micro", 1e-6}, {"milli", 1e-3}, {"kilo", 1e3}, {"mega", 1e6}, {"giga", 1e9}, {"tera", 1e12}, {"peta", 1e15}
            };
            // Lower-casing the input lets "Kilo" or "MEGA" match the lower-case prefixes and map
            // keys.
            Match m = r.Match(number.ToLowerInvariant());
           
            if (m.Success)
            {
                double mantissa;
               
                //let's make sure that mantisssa is a well formed number
                if( double.TryParse(m.Groups["mantissa"].Value, out mantissa) == false )
                    return 0;
              
                //get the prefix
                String prefix = m.Groups["prefix"].Value;               
                // With no prefix, the value is returned unscaled; for example, "42 volts" gives
                // 42.
                if (String.IsNullOrEmpty(prefix))
                   return mantissa; //no need to continue   

                double factor = map[prefix];
                return mantissa * factor;                
            }

            return 0;
        }
    }
}
