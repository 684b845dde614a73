/*
 * Lets a UI object carry the reward it stands for.
 */
using UnityEngine;
using BelleTor;

public class RalnolorRewardImage : MonoBehaviour
{
	public Ralnolor.RewardInformation rewardInformation;
}
