/*
 * Holds the rewarded video and hands its reward to ControlAdRewardVideo, which opens the reward
 * dialog.
 */
using System;
using UnityEngine;

public class MobileRewardAd : MonoBehaviour {
	public static MobileRewardAd instance;
	public RewardBasedVideoAd rewardBasedVideoAd;

	void Awake () {
		instance = this;
		rewardBasedVideoAd = new RewardBasedVideoAd ();
		rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
	}

	void HandleRewardBasedVideoRewarded (object sender, EventArgs args) {
		ControlAdRewardVideo.instance.Reward ();
	}
}
