/*
 * Base for the composite parsers: it holds the ordered child processors and an Argument that
 * defaults to -1, meaning no SplittedData index; Parse does nothing.
 */
using System.Collections.Generic;
using TaldaLin;

namespace TaldaLin.parsers
{
    public class AParser : IParser
    {
        private IList<IProcessor> processors = new List<IProcessor>();
        public int argument = -1;

        public IList<IProcessor> Processors
        {
            get { return processors; }
        }

        public virtual void Parse(IContext context){}

        public int Argument
        {
            get { return argument;}
            set { argument = value;}
        }
    }
}
