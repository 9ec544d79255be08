/*
 * Sets the public field, not a property, named Name on the context's Object to the Data string.
 */
using System;
using System.Reflection;

namespace TaldaLin.parsers.impl
{
    public class PropertyInvoker : AParser
    {
        public string Name;

        public override void Parse(IContext context)
        {
            FieldInfo field = context.Object.GetType().GetField(Name);
            field.SetValue(context.Object, context.Data);

        }
    }
}
