/*
 * Finds candidate matches for one word among the top-level nodes of a tree. ExecuteSearch compares
 * each node's text with the word through cS_Data.CompareNormalizedPhrases and collects the
 * accepted nodes in tree order. Callers then take the matches one at a time with SendMatch, or all
 * at once with SendAllMatches.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DBImport.Classes;
using DBImport.Classes.StringUtil;
using DBImport.Data.Csharp;

namespace DBImport.Classes
{
    public class c_LovMatchingGuessProcess
    {
        private string word2bematched;
        private int sourceIndexinTree;
        private TreeNodeCollection destinationNodes;
        private System.Collections.ArrayList matchesFound;
        private int LastServedMatchIndex;
        private cS_Data.NormalizeFactor nf;
        private c_ComplexWord.c_ComplexWordCompareResults precision;

        public c_LovMatchingGuessProcess(string _word2bematched, int _sourceIndexinTree, TreeNodeCollection tnc, cS_Data.NormalizeFactor _nf, c_ComplexWord.c_ComplexWordCompareResults _precision)
        {
            word2bematched = _word2bematched;
            sourceIndexinTree = _sourceIndexinTree;
            matchesFound = new System.Collections.ArrayList();
            LastServedMatchIndex = -1;
            destinationNodes = tnc;
            nf = _nf;
            precision = _precision;
        }

        public void ExecuteSearch()
        {
            AutoMatchingWitnComplexWords(nf, precision);
        }

        private void AutoMatchingWitnComplexWords(cS_Data.NormalizeFactor nf, c_ComplexWord.c_ComplexWordCompareResults cwcr)
        {
             foreach (TreeNode destinationTreeNode in destinationNodes)
            {
                // Both sides are lowercased and trimmed first, so case and surrounding spaces
                // never affect the result. Only the direct nodes of the collection are visited;
                // their child nodes are never compared.
                c_ComplexWord.c_ComplexWordCompareResults result = cS_Data.CompareNormalizedPhrases(destinationTreeNode.Text.ToLower().Trim(), word2bematched.ToLower().Trim(), nf);

                // An exact match is always accepted. Any other result must equal the precision
                // passed in, so passing exactMatch accepts exact matches only.
                if (result == c_ComplexWord.c_ComplexWordCompareResults.exactMatch || result == cwcr )
                {
                    AcceptSolution(destinationTreeNode);
                }
            }
        }
          

        //Lo que sigue tiene que ver con la busqueda automatica de matches
        private void AcceptSolution(TreeNode tn)
        {
            matchesFound.Add(tn);
        }

        /// <summary>
        /// The index starts at -1, so the first call returns the first match. Once every match has
        /// been served, the next call throws from the list indexer.
        /// </summary>
        public TreeNode SendMatch()
        {
            LastServedMatchIndex++;
            return (TreeNode)matchesFound[LastServedMatchIndex];            
        }

        public System.Collections.ArrayList SendAllMatches()
        {
            // Returns the live list, not a copy. Running ExecuteSearch again appends to it, since
            // nothing clears it.
            return this.matchesFound;
        }
    }
}
