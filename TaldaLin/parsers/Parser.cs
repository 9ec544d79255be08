/*
 * Creates the result object, a List<object> for ObjectType "List" or else an instance looked up by
 * type name, then runs the child processors in order on the whole Data.
 */
using System;
using System.Collections.Generic;
using TaldaLin;
using TaldaLin.reflection;

namespace TaldaLin.parsers
{
    public class Parser : AParser
    {
		public string ObjectType;

		public override void Parse(IContext context)
		{
			if(ObjectType == "List")
			{
				context.Object = new List<object>();
			}
			else
			{
				context.Object = ObjectFactory.GetInstance(ObjectType);
			}
			foreach(IProcessor processor in this.Processors)
			{
				if(processor is TaldaLin.transformers.ITransformer)
				{
					TaldaLin.transformers.ITransformer transformer = 
						(TaldaLin.transformers.ITransformer)processor;
					context.Data = transformer.Transform(context.Data);
				}
				if(processor is IParser)
				{
					
					// Child parsers get a fresh context with the current Data and the same Object,
					// so their Data edits stay local while changes to the object are shared.
					IContext ctx = new Context();
					ctx.Data = context.Data;
					ctx.Object = context.Object;

					IParser parser = (IParser)processor;
					parser.Parse(ctx);
				}
			}
		}
    }
}
