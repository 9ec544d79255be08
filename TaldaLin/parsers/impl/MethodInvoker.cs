/*
 * Calls the public method Name on the context's Object, passing Data as its single argument.
 */
using System;
using System.Reflection;

namespace TaldaLin.parsers.impl
{
    public class MethodInvoker : AParser
    {
        public string Name;

        public override void Parse(IContext context)
        {
            MethodInfo method = context.Object.GetType().GetMethod(Name);
            method.Invoke(context.Object, new object[1] { context.Data });

        }
    }
}
