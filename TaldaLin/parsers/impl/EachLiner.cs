/*
 * Splits Data into lines and runs the child processors on each line in order. Transformers change
 * that line's text for the processors after them, and each parser gets a new context with the line
 * and the shared Object but no SplittedData.
 */
using System;
using TaldaLin;

namespace TaldaLin.parsers.impl
{
    public class EachLiner : AParser
    {
        public override void Parse(IContext context)
        {
            // \n and \r are separate separators, so each \r\n leaves an empty line between two
            // lines, and empty lines are processed too.
            String[] vector = context.Data.Split("\n\r".ToCharArray());  
            foreach (string line in vector)
            {
                string contents = line;
				
                foreach (IProcessor processor in this.Processors)
                {
                    if (processor is TaldaLin.transformers.ITransformer)
                    {
                        TaldaLin.transformers.ITransformer transformer =
                                        (TaldaLin.transformers.ITransformer)processor;
                        contents = transformer.Transform(contents);
                    }
                    if (processor is IParser)
                    {
                        IContext rc = new Context();
                        rc.Data = contents;
                        rc.Object = context.Object;
                        IParser parser = (IParser)processor;
                        parser.Parse(rc);
                    }
                }
            }     
        }
    }
}
