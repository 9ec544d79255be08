/*
 * Declares the shared context contract and IProcessor, whose Argument picks an index into
 * SplittedData, with -1 meaning the whole Data.
 */
using System;

namespace TaldaLin {
	public interface IContext
	{
		string Data
        {
            get;
            set;
        }
        string[] SplittedData
        {
            get;
            set;
        }
        object Object
        {
            get;
            set;
        }
	}

    public interface IProcessor
    {
        int Argument
        {
            get;
            set;
        }
    }
}
