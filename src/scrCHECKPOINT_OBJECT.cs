/*
 * Trigger on a checkpoint platform: on entry it flags the checkpoint as reached for the player,
 * records which platform bunch ended and the time to award, and stops the main music.
 */
using UnityEngine;

public class scrCHECKPOINT_OBJECT : MonoBehaviour {
    public int whatPlatformBunchedJustEnded;
    public float timeToBeGivenAfterThisCheckPoint;

	void OnTriggerEnter() {
		scrPlayer_DoWhenCheckpointPlatformIsReached.instance.HasPlayerReachedCheckpoint = true ;
        scrPlayer_DoWhenCheckpointPlatformIsReached.instance.WhatPlatformBunchEnded_WhenCurrentCheckpointReached = whatPlatformBunchedJustEnded;
        scrRemainingTimeManager_OBJECT.instance.TimeToBeGivenAtCheckpoint = timeToBeGivenAfterThisCheckPoint;
		scrAUDIO_MANAGER.instance.StopPlayingMainMusic() ;
	}
}
