/*
 * Runs its child processors only when the context's Data equals Value exactly. Each child is
 * routed like in Splitter: a child whose Argument is not -1 reads and writes that entry of the
 * shared SplittedData, and the others read and write Data.
 */
using System;
using TaldaLin;

namespace TaldaLin.parsers.impl
{
    public class Caser : AParser
    {
        public string Value;

        public override void Parse(IContext context)
        {
            if (context.Data == Value)
            {
                foreach (IProcessor processor in this.Processors)
                {  
                    IContext ctx = new Context();
                    ctx.Object = context.Object;
                    ctx.Data = context.Data;
                    ctx.SplittedData = context.SplittedData;

                    // SplittedData must hold that index; for example, Argument 1 on a line split
                    // into a single piece throws.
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

                    // Writing back into the shared array lets later children, and later Casers
                    // under the same Splitter, see the changed piece.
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
}
