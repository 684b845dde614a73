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
