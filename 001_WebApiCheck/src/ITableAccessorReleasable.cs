// A table reader that can drop its loaded table; TableAccessorCore.releaseAll calls release on every singleton that is one.
public interface ITableAccessorReleasable
{
	void release();
}
