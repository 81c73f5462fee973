/*
 * Wraps the command-line argument array and answers lookups by flag: whether a flag is present, or
 * the token directly after a flag read as a string, an integer or a float. Every lookup scans from
 * the start and uses the first token that exactly equals the flag, case-sensitively. Each lookup
 * failure it checks for (missing flag, missing value, out-of-range or unparsable value) surfaces
 * as ArgumentException, so callers can catch one type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SpriteLampBackend
{
    public class CLParameters
    {
        /// <summary>
        /// Copy of the arguments in their original order; a flag's value is found by position, one
        /// token after the flag.
        /// </summary>
        List<string> arguments;

        public CLParameters(string[] args)
        {
            arguments = new List<string>();
            for (int x = 0; x < args.Length; x++)
            {
                arguments.Add(args[x]);
            }
        }
        //Find out if a particular flag is present at all
        public bool HasArgument(string argName)
        {
            foreach(string arg in arguments)
            {
                if(argName == arg)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// For args {"-i", "in.png"}, GetStringArg("-i") returns "in.png"; if the next token starts
        /// with '-', as in {"-i", "-v"}, it is taken as another flag and this throws.
        /// </summary>
        public string GetStringArg(string argName)
        {
            for (int x = 0; x < arguments.Count; x++)
            {
                if (arguments[x] == argName)
                {
                    //found arg, get parameter if it has one
                    if (x + 1 < arguments.Count)
                    {
                        if (arguments[x + 1][0] != '-')
                        {
                            //Make sure the string has a value
                            return arguments[x + 1];
                        }
                        else throw new ArgumentException("No string parameter found for "+argName);
                    }
                    else throw new ArgumentException("No string parameter found for " + argName);
                }
            }
            throw new ArgumentException("Argument not found: " + argName);
        }
        /// <summary>
        /// Bounds are inclusive: with min 1 and max 10, "10" returns 10 and "11" throws. Unlike the
        /// string lookup there is no '-' check, so {"-n", "-3"} yields -3 when the range allows it.
        /// </summary>
        public int GetIntArg(string argName, int min, int max)
        {
            for (int x = 0; x < arguments.Count; x++)
            {
                if (arguments[x] == argName)
                {
                    //found arg, get parameter if it has one
                    if (x + 1 < arguments.Count)
                    {
                        int result;
                        try
                        {
                            // Text such as "2.5" or "abc" raises FormatException, which is
                            // rethrown as ArgumentException.
                            result = Convert.ToInt32(arguments[x + 1]);
                        }
                        catch (FormatException)
                        { throw new ArgumentException("Parameter not recognisable as integer."); }
                        if (result >= min && result <= max)
                        {
                            return result;
                        }
                        else throw new ArgumentException("Value out of range.");
                    }
                    else throw new ArgumentException("No float parameter found for " + argName);
                }
            }
            throw new ArgumentException("Argument not found: " + argName);
        }

        public float GetFloatArg(string argName, float min, float max)
        {
            for (int x=0; x<arguments.Count; x++)
            {
                if(arguments[x] == argName)
                {
                    //found arg, get parameter if it has one
                    if (x + 1 < arguments.Count)
                    {
                        float result;
                        try
                        {
                            // Parsed with Convert.ToSingle, then checked against the same
                            // inclusive min/max rule as the integer lookup.
                            result = Convert.ToSingle(arguments[x + 1]);
                        }
                        catch(FormatException)
                        { throw new ArgumentException("Parameter not recognisable as floating point number."); }
                        if (result >= min && result <= max)
                        {
                            return result;
                        }
                        else throw new ArgumentException("Value out of range.");
                    }
                    else throw new ArgumentException("No float parameter found for "+argName);
                }
            }
            throw new ArgumentException("Argument not found: "+argName);
        }
    }
}
