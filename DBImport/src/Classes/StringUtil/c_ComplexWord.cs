/*
 * Compares two words split around a wildcard by matching their leading and trailing parts, and
 * grades the result on a four-step scale. CompareMatch grades one pair of strings by equality or a
 * shared prefix. Compare chooses which pairs to grade from whether each word has a wildcard, and
 * DoResultOperation merges two grades into one. A word without a wildcard is judged by its leading
 * part alone.
 */
using System;
using System.CodeDom.Compiler;

namespace DBImport.Classes.StringUtil
{
    /// <summary>
    /// A class that helps when testing when one string includes another
    /// </summary>
    public class c_ComplexWord
    {
        /// <summary>
        /// pre and post are the parts CompareMatch grades; Compare also pairs them crosswise with
        /// the other word's parts.
        /// </summary>
        public string pre;
        /// <summary>
        /// Together with the other word's flag, this chooses the branch taken in Compare.
        /// </summary>
        public bool existsWildCard;
        public char wildCard;
        public string post;
        public string ext;

        /// <summary>
        /// CompareMatch only ever yields noMatch, similarMatch or exactMatch; possibleMatch arises
        /// only when DoResultOperation merges two grades.
        /// </summary>
        public enum c_ComplexWordCompareResults
        {
            noMatch = 0,
            possibleMatch = 2,
            similarMatch = 6,    // more generic than possibleMatch but less than exactMatch
            exactMatch = 10
        }


        public c_ComplexWord(string _pre, bool _existsWildCard, char _wildCard, string _post, string _ext)
        {
            pre = _pre;
            existsWildCard = _existsWildCard;
            wildCard = _wildCard;
            post = _post; ;
            ext = _ext;
        }


        /// <summary>
        /// Compares a (c_ComplexWord)detected with another one (c_ComplexWord)raw
        /// </summary>
        /// <param name="cw">An c_ComplexWord that casts  raw </param>
        /// <returns>The compare result as defined from the c_ComplexWordCompareResults enumerator</returns>
        public c_ComplexWordCompareResults Compare(c_ComplexWord cw)
        {
            // cw must not be null, since its fields are read at once. Without a wildcard the
            // result is preFix, except that noMatch becomes possibleMatch, because
            // DoResultOperation(noMatch, exactMatch) is possibleMatch. A wildcard word against a
            // plain one merges preFix with this post against cw.pre. For example, pre FOR with an
            // empty post, against pre FORMAT, gives similarMatch twice, since an empty string
            // prefixes any string, and so yields possibleMatch.
            c_ComplexWordCompareResults res = c_ComplexWordCompareResults.noMatch;

            // COMPARE PREFIXES
            c_ComplexWordCompareResults preFix = CompareMatch(pre, cw.pre);

            // COMPARE POSTFIXES
            c_ComplexWordCompareResults postFix = CompareMatch(post, cw.post);

            // Compare detected prefix with raw postfix  :: eg res[i] = "ΦΟΡΟΛΟΓΙΑ", word[j] = "ΦΟΡΟΛΟΓΙΑΣ"
            // used for specific only queries
            c_ComplexWordCompareResults dPrerPost = CompareMatch(pre, cw.post);

            // Compare detected postfix with raw prefix :: eg res[i] = "FE-2", word[j] = "2"
            // used for specific only queries
            c_ComplexWordCompareResults dPostRPre = CompareMatch(post, cw.pre);

            // COMBINE RESULTS OF PREFIXES & POSTFIXES
            // this is the process that decides on the final query type...
            if (!existsWildCard)     //  prefix + post => res[i] = "ΚΑΤΑ-ΜΕΤΑΝΑΣΤΗ", word[j]="ΚΑΤΑ", preFix ( "ΚΑΤΑ", cw ) == pmerfectmatch, postFix( ""; "") == exact, fnres == exact
                // eg also res[i] = "ΚΑΤΑ-ΜΕΤΑΝΑΣΤΗ", word[j]="ΚΑΤΑΜΕΤΑΝΑΣΤΕΥΤΕΩΝ"
                // EXACT \ RARE CASE
                res = DoResultOperation(preFix, c_ComplexWordCompareResults.exactMatch);
            else if (!cw.existsWildCard ) //  prefix + post => res[i] = "ΦΟΡ*ΟΛΟΓΙΑ", word[j]="ΦΟΡΟΛΟΓΙΑΣ",  preFix ( "ΦΟΡ*"; "ΦΟΡΟΛΟΓΙΑΣ") == perfectMatch, postFix( ""; "") == exact, fnres == perfect
                res = DoResultOperation(preFix, dPostRPre);
            else 
                res = DoResultOperation(preFix, postFix);

            return res;
        }

        /// <summary>
        /// Performs combinations between the results
        /// input combos are like the following:
        /// rs.exact + exact = exact
        /// rs.exact + perfect = perfect
        /// rs.exact + possible = posible
        /// rs.exact + rest = norm
        /// rs.perfect + rs.perfect = similar
        /// rs.perfect + rs.perfect = perfect
        /// rs.perfect + rs.posible = posible
        /// rs.perfect + rs.rest = norm
        /// rs.possible + rs.postfix = possible
        /// rs.possible + rs.prefix = possible
        /// rs.possible + rs.exact = posssible
        /// rs.possible + rs.rest = norm
        /// rs.rest + rs.exact = possible
        /// rs.rest + rs.rest = norm
        /// </summary>
        /// <param name="r1">Operator1.</param>
        /// <param name="r2">Operator2</param>
        /// <returns>the operation value</returns>
        public static c_ComplexWordCompareResults DoResultOperation(c_ComplexWordCompareResults r1 , c_ComplexWordCompareResults r2)
        {
            // SWITCH r1
            c_ComplexWordCompareResults ret = c_ComplexWordCompareResults.noMatch;
            // An r2 of noMatch always gives noMatch. Otherwise, with r1 exactMatch the result is
            // r2. With r1 similarMatch, exactMatch gives similarMatch and the rest give
            // possibleMatch. With r1 possibleMatch, every match gives possibleMatch. With r1
            // noMatch, exactMatch or similarMatch gives possibleMatch, but possibleMatch gives
            // noMatch. An r1 outside the four named values leaves ret at noMatch.
            switch ((c_ComplexWordCompareResults)r1)
            {
                // CASE EXACT
                case c_ComplexWordCompareResults.exactMatch :
                    // SWITCH r2
                    switch ((c_ComplexWordCompareResults)r2)
                    {
                        case c_ComplexWordCompareResults.similarMatch :
                            ret = c_ComplexWordCompareResults.similarMatch;
                            break;
                        case c_ComplexWordCompareResults.possibleMatch :
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        default:
                            // The default arm covers exactMatch and noMatch, plus any integer cast
                            // to the enum outside its values, which falls to noMatch.
                            if ((c_ComplexWordCompareResults)r2 == c_ComplexWordCompareResults.exactMatch)
                                ret = c_ComplexWordCompareResults.exactMatch;
                            else
                                ret = c_ComplexWordCompareResults.noMatch;

                            break;
                    } // END SWITCH r2
                    
                    break;
                // END EXACT

                // CASE PERFECT
                case c_ComplexWordCompareResults.similarMatch :
                    // SWITCH r2
                    switch ((c_ComplexWordCompareResults)r2)
                    {
                        case c_ComplexWordCompareResults.similarMatch :
                            // Two partial matches weaken to possibleMatch rather than staying
                            // similarMatch.
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        case c_ComplexWordCompareResults.possibleMatch :
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        default:
                            if ((c_ComplexWordCompareResults)r2 == c_ComplexWordCompareResults.exactMatch)
                                ret = c_ComplexWordCompareResults.similarMatch;
                            else
                                ret = c_ComplexWordCompareResults.noMatch;
                            break;
                    } // END SWITCH r2

                    break;
                // END PERFECT

                // CASE POSSIBLE
                case c_ComplexWordCompareResults.possibleMatch :
                    // SWITCH r2
                    switch ((c_ComplexWordCompareResults)r2)
                    {
                        case c_ComplexWordCompareResults.similarMatch:
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        case c_ComplexWordCompareResults.possibleMatch :
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        default:
                            if ((c_ComplexWordCompareResults)r2 == c_ComplexWordCompareResults.exactMatch)
                                ret = c_ComplexWordCompareResults.possibleMatch;
                            else
                                ret = c_ComplexWordCompareResults.noMatch;
                            break;
                    } // END SWITCH r2
                    
                    break;
                // END POSSIBLE

                // CASE NO
                case c_ComplexWordCompareResults.noMatch :
                    // SWITCH r2
                    switch ((c_ComplexWordCompareResults)r2)
                    {
                        case c_ComplexWordCompareResults.similarMatch:
                            ret = c_ComplexWordCompareResults.possibleMatch;
                            break;
                        case c_ComplexWordCompareResults.possibleMatch :
                            // A possibleMatch cannot lift a noMatch, unlike similarMatch and
                            // exactMatch in the arms around it.
                            ret = c_ComplexWordCompareResults.noMatch;
                            break;
                        default:
                            if ((c_ComplexWordCompareResults)r2 == c_ComplexWordCompareResults.exactMatch)
                                ret = c_ComplexWordCompareResults.possibleMatch;
                            else
                                ret = c_ComplexWordCompareResults.noMatch;
                            break;
                    } // END SWITCH r2
                    break;
                // END NO

            } // END SWITCH r1

            return ret;
        }

        /// <summary>
        /// The comparison algorithm between two words
        /// </summary>
        /// <param name="a">the detected word</param>
        /// <param name="b">the word to cross with</param>
        /// <returns>The result according to the c_ComplexWordCompareResults enumerator</returns>
        public static c_ComplexWordCompareResults CompareMatch(string a, string b)
        {
            // A null on either side gives noMatch.
            c_ComplexWordCompareResults ret = c_ComplexWordCompareResults.noMatch;
            if ((a != null) && (b != null))
            {
                // A match means equal strings, or one string starting with the other by the
                // culture-sensitive StartsWith. CompareMatch(FOR, FORMAT) is similarMatch and
                // CompareMatch(FOR, TAX) is noMatch. An empty string against a non-empty one is
                // similarMatch.
                if ((a == b) || a.StartsWith(b) || b.StartsWith(a))
                {
                    // one of the parameters is contained, all other cases should be 'no matches'
                    if (a == b)
                        ret = c_ComplexWordCompareResults.exactMatch;
                    else if (a.StartsWith(b) || b.StartsWith(a))
                    {
                        // Both remaining branches give similarMatch, so a one-character part
                        // grades the same as a longer shared prefix.
                        if (a.Length == b.Length)
                            ret = c_ComplexWordCompareResults.exactMatch;
                        else if ((a.Length == 1) || (b.Length == 1))           // generality cases
                            ret = c_ComplexWordCompareResults.similarMatch;
                        else
                            ret = c_ComplexWordCompareResults.similarMatch;
                    }
                }
            }
            return ret;
        }
    }
    //end of class c_ComplexWord
}
