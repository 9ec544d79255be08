/*
 * Runs the factory parser named Name on a copy of the context. When PostbackMethodName is set, it
 * hands the object that parser built to that method on the original Object.
 */
using System;
using System.Reflection;
using TaldaLin.parsers;

namespace TaldaLin.parsers.impl
{
    public class CallParser : AParser
    {
        public string Name;
        public string PostbackMethodName;
        public override void Parse(IContext context)
        {
            Context ctx = new Context();
            ctx.Object = context.Object;
            ctx.Data = context.Data;
            ctx.SplittedData = context.SplittedData;

            Parser p = ParserFactory.GetInstance(Name);

            p.Parse(ctx);

            // At this point ctx.Object holds the newly built object, while context.Object is still
            // the caller's, such as the List.
            if (PostbackMethodName != null)
            {
                MethodInfo method = context.Object.GetType().GetMethod(PostbackMethodName);
                method.Invoke(context.Object, new object[1] { ctx.Object });
            }
        }
    }
}
