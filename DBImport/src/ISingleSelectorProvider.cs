/// <summary>
/// Contract for any object that exposes a single settable value.
/// </summary>
public interface ISingleSelectorProvider
{
	object Value
	{
		set;
		get;
	}
}
