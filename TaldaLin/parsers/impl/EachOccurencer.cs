/*
 * Finds each section of Data between BeginToken and the next EndToken, with both tokens excluded,
 * and runs the child processors on it in order. Each section gets its own context, which shares
 * the parent's Object.
 */
using System;
using TaldaLin;

namespace TaldaLin.parsers.impl
{
    public class EachOccurencer : AParser
    {
        public string BeginToken;
        public string EndToken;

        public override void Parse(IContext context)
        {
            int indexOfOpeningToken = 0;
            int indexOfClosingToken = 0;
            // The search resumes just after the last end token, so the text between two sections
            // is never taken as a section.
            while ((indexOfOpeningToken = context.Data.IndexOf(BeginToken,indexOfOpeningToken)) > -1)
            {   
                // Example: for Data "a[x]b[y]" with tokens "[" and "]", the first section starts
                // at 2 and its end token is at 3, giving "x"; the search then resumes at 4 and
                // finds "y".
                indexOfOpeningToken = indexOfOpeningToken + BeginToken.Length;
				indexOfClosingToken = context.Data.IndexOf( EndToken, indexOfOpeningToken);
				if (indexOfClosingToken == -1)
				{
					// With no end token the section runs to the end of the data.
					indexOfClosingToken = context.Data.Length;
				}
                Context rc = new Context();
                rc.Object = context.Object;
                rc.Data = context.Data.Substring(indexOfOpeningToken,
                                                indexOfClosingToken - indexOfOpeningToken);
                // Capping at Length keeps the next IndexOf in range when a section ran to the end
                // of the data, so the loop then stops.
                indexOfOpeningToken = Math.Min(indexOfClosingToken + EndToken.Length, context.Data.Length);


                foreach(IProcessor processor in this.Processors)
                {
                    // A transformer changes rc.Data for the later processors of this section only.
                    if(processor is TaldaLin.transformers.ITransformer)
                    {
                        TaldaLin.transformers.ITransformer transformer = 
                                        (TaldaLin.transformers.ITransformer)processor;
                        rc.Data = transformer.Transform(rc.Data);
                    }
                    if(processor is IParser)
                    {
                        IParser parser = (IParser)processor;
                        parser.Parse(rc);
                    }
                }

            }
        }
    }
}
