public enum state
{
	idle, busying, standingby
}
