// The states of the menu elements: State for TextUIelement, state for elementGUI.
using System;
[Serializable]
public enum State
{
	idle,
	expanding,
	shrinking
}
[Serializable]
public enum state
{
	busying,
	standingby,
	idle
}
