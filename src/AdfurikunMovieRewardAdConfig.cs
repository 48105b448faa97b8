/*
 * Serializable holder for two app ID strings, one per mobile platform.
 */
using System;

[Serializable]
public class AdfurikunMovieRewardAdConfig {
	public string iPhoneAppID;
	public string androidAppID;
}
