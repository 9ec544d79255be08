/*
 * Holds the state that one processing step works on: the text in Data, the pieces a Splitter
 * writes to SplittedData, and the Object that parsers fill.
 */
using System;
using TaldaLin;

namespace TaldaLin {
	public class Context : IContext
	{
        private string data;
        private string[] splittedData;
        private object _Object;

        public string[] SplittedData
        {
            get { return splittedData; }
            set { splittedData = value; }
        }
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        public object Object
        {
            get { return _Object; }
            set { _Object = value; }
        }

	}
}
