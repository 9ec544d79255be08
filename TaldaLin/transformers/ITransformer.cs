/*
 * A processor that maps one string to a new string.
 */
using TaldaLin;

namespace TaldaLin.transformers {
	public interface ITransformer : IProcessor
	{
		string Transform(string source);
	}
}
