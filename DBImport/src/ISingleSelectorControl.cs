/*
 * Contract for a labelled, optionally read-only value picker hosted in a UserControl.
 */
using System.Windows.Forms;

public interface ISingleSelectorControl
{
	object Value
	{
		set;
		get;
	}

	string Label
	{
		set;
		get;
	}

	string Help
	{
		set;
		get;
	}

	bool ReadOnly
	{
		set;
		get;
	}

	UserControl SelectorControl
	{
		set;
		get;
	}

	DialogResult SelectNewValue();
}
