/*
 * Replaces every occurrence of SearchString with ReplaceString. Argument defaults to -1, and
 * Splitter and Caser use it to choose a SplittedData piece.
 */
using System;

namespace TaldaLin.transformers.impl
{
    public class Replacer : ITransformer
    {
        public string SearchString;
        public string ReplaceString;
        public int argument = -1;
        public int Argument
        {
            get { return argument; }
            set { argument = value; }
        }

        public string Transform(string source)
        {
            return source.Replace(SearchString, ReplaceString);
        }
    }
}
