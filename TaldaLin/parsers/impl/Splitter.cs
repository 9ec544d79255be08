/*
 * Splits Data on the characters in CharsString and runs each child on one piece: a child whose
 * Argument is not -1 gets the entry at that index, and the others get the whole Data. Each child's
 * resulting Data is written back to the same place, so later children see it.
 */
using System;
using System.Collections.Generic;
using TaldaLin;

namespace TaldaLin.parsers.impl
{
    public class Splitter : IParser
    {
        public string CharsString;
        private IList<IProcessor> processors = new List<IProcessor>();
        public int argument = -1;

        public IList<IProcessor> Processors
        {
            get { return processors; }
        }

        public int Argument
        {
            get { return argument;}
            set { argument = value;}
        }

        public void Parse(IContext context)
        {
            // Each character counts as a separator on its own; for example, CharsString ":" on
            // "Name:h1" gives ["Name","h1"]. The array is also left on the caller's context.
            context.SplittedData = context.Data.Split(CharsString.ToCharArray());

            foreach (IProcessor processor in this.Processors)
            {  
                IContext ctx = new Context();
                ctx.Object = context.Object;
                ctx.Data = context.Data;
                ctx.SplittedData = context.SplittedData;

                // An Argument past the last piece makes this lookup throw.
                if (processor.Argument != -1)
                {
                    ctx.Data = context.SplittedData[processor.Argument];
                }

                if (processor is TaldaLin.transformers.ITransformer)
                {
                    TaldaLin.transformers.ITransformer transformer = (TaldaLin.transformers.ITransformer)processor;
                    ctx.Data = transformer.Transform(ctx.Data);
                }

                 if (processor is IParser)
                 { 
                    IParser parser = (IParser)processor;
                    
					parser.Parse(ctx);
                
                 }

                if (processor.Argument != -1)
                {
                    context.SplittedData[processor.Argument] = ctx.Data;
                }
                else
                {
                    context.Data = ctx.Data;
                }

            }
        }
    }
}
