/*
 * A processor that holds child processors and parses a context.
 */
using System.Collections.Generic;
using TaldaLin;

namespace TaldaLin.parsers
{
    public interface IParser : IProcessor
    {
        IList<IProcessor> Processors
        {
            get;
        }
        void Parse(IContext context); 
    }
}
